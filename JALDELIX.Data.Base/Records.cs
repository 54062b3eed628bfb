using System;
using System.Collections;

namespace JALDELIX.Data.Base {
    /// <summary>
    /// What every synced record carries: its ID, what changed locally since the last upload, and
    /// the ID the server gave a new record (saveOverid, empty until then).
    /// </summary>
    [Serializable]
    public class JALDELIXRecord {
        public string ID = "";
        public bool NewFlag;
        public bool UpdateFlag;
        public bool DeleFlag;
        public bool UpLoadFlag;
        public string saveOverid = "";
    }

    [Serializable]
    public class JALDELIXStudyCourseWareRecord : JALDELIXRecord {
        public string UserID = "";
    }

    [Serializable] public class JALDELIXStudyRecord : JALDELIXRecord { }
    [Serializable] public class JALDELIXTestQuestions : JALDELIXRecord { }
    [Serializable] public class JALDELIXSignup : JALDELIXRecord { }
    [Serializable] public class JALDELIX_ClientPersonInfo : JALDELIXRecord { }
    [Serializable] public class JALDELIX_FamilyInfo : JALDELIXRecord { }
    [Serializable] public class JALDELIX_GSInfo : JALDELIXRecord { }
    [Serializable] public class JALDELIX_PersonPlan : JALDELIXRecord { }
    [Serializable] public class JALDELIX_UnitClientInfo : JALDELIXRecord { }
    [Serializable] public class JALDELIX_VisitRecord : JALDELIXRecord { }

    [Serializable]
    public class JALDELIXUserInfo {
        public string CardNO = "";
        public string Name = "";
    }

    /// <summary>
    /// A message: SendFlag 0 until the server has it, RevertFlag 1 once it has replies,
    /// LevelType 0 normal or 1 urgent, AccessoriesFlag 1 with attachments.
    /// </summary>
    [Serializable]
    public class JALDELIX_TopicInfo : JALDELIXRecord {
        public string TitleInfo = "";
        public string IMContent = "";
        public string TopicType = "";
        public string CreaterID = "";
        public DateTime CreatTime;
        public DateTime SendTime;
        public int SendFlag;
        public int RevertFlag;
        public int LevelType;
        public int AccessoriesFlag;
        public IList RevertInfo = new ArrayList();
        public IList Accessories = new ArrayList();
    }

    /// <summary>
    /// A reply; TopicID is the ID of the topic it answers.
    /// </summary>
    [Serializable]
    public class JALDELIX_RevertInfo : JALDELIXRecord {
        public string TopicID = "";
        public string TitleInfo = "";
        public string IMContent = "";
        public string RevertID = "";
        public DateTime RevertTime;
        public DateTime SendTime;
        public int SendFlag;
        public int AccessoriesFlag;
        public IList Accessories = new ArrayList();
    }

    [Serializable]
    public class JALDELIX_Accessories {
        public string FileName = "";
        public byte[] AcceContent = new byte[0];
    }

    [Serializable] public class JALDELIXCourseWare { }
    [Serializable] public class JALDELIXTrainPlan { }
    [Serializable] public class JALDELIXConsumeRecord { }
    [Serializable] public class JALDELIXRechargeCard { }
    [Serializable] public class JALDELIXRechargeRecord { }
}
