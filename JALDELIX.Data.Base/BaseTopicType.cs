/*
 * The attribute is repeated because SerializableAttribute is not inherited from BaseType.
 */
using System;

namespace JALDELIX.Data.Base {
    [Serializable]
    public class BaseTopicType : BaseType {
    }
}
