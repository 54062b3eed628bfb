/*
 * An empty subclass of BaseType that declares no members of its own.
 */
using System;

namespace JALDELIX.Data.Base
{
    [Serializable]
    public class BaseQuestionType : BaseType
    {
    }
}
