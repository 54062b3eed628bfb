using System;

namespace JALDELIX.Data.Base {
    /// <summary>
    /// Base of the category classes: an ID and the name shown for it.
    /// </summary>
    [Serializable]
    public class BaseType {
        public string ID = "";
        public string Name = "";
    }
}
