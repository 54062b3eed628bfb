/*
 * Inherits all members from BaseType and is marked serializable in its own right.
 */
using System;

namespace JALDELIX.Data.Base
{
    [Serializable]
    public class BaseUserStateType : BaseType
    {
    }
}
