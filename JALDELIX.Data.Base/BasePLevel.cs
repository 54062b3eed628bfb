/*
 * Adds no members, so its state and behaviour come entirely from BaseType.
 */
using System;

namespace JALDELIX.Data.Base {
    [Serializable]
    public class BasePLevel : BaseType {        
    }
}
