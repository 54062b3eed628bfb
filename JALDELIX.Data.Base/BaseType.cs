/*
 * Declares five serializable subclasses of BaseType, none adding members, so each differs only by
 * its type.
 */
using System;

namespace JALDELIX.Data.Base {
	/// <summary>
	/// SerializableAttribute is not inherited, so each subclass needs its own to be serializable.
	/// </summary>
	[Serializable]
	public class BaseStudyState : BaseType {
	}

	[Serializable]
	public class BaseGSLevel : BaseType {
	}

	[Serializable]
	public class BaseConsumeType : BaseType {
	}

	[Serializable]
	public class BaseEduLevel : BaseType {
	}

	[Serializable]
	public class JALDELIX_Base_TopicType : BaseType {
	}
}
