using System;
using System.Collections;
using System.Collections.Generic;


using JALDELIX.Data.Base;
using NTools.Services;
using JALDELIX.Server.Data.Core;
using ServerFuncation.Data;
using Studio.Data.ToFile;
namespace JALDELIX.Server.Remoting
{
	public class ServerProvider: MarshalByRefObject, IServerProvider
	{
		/// <summary>
		/// The server's own records, in ServerData\Localdata beside where it runs: apart from the
		/// client's store (SaveDataToFile.getInstance()), also in one process.
		/// </summary>
		public static SaveDataToFile store = new SaveDataToFile() { SystemPath = System.IO.Path.GetFullPath("ServerData") + @"\" };

		private static int IndexOf(IList lst, string id)
		{
			for (int i = 0; i < lst.Count; i++)
			{
				if (((JALDELIXRecord)lst[i]).ID == id)
					return i;
			}
			return -1;
		}

		#region "接口实现"
        public ServerProvider()
        {
        }

		public DateTime Now {
			get { return DateTime.Now;}
		}
		public bool UpdateData(IList _lstData)
		{
			return false;
		}
		public IList SaveData(IList _lstData)
		{
			// Each record comes back with the ID it was sent with, flags cleared and UpLoadFlag set;
			// a new one is stored under a server ID, which it carries back in saveOverid.
			lock (store)
			{
				foreach (JALDELIXRecord record in _lstData)
				{
					string type = record.GetType().ToString(), sentID = record.ID;
					bool dele = record.DeleFlag, isNew = record.NewFlag;
					IList lst = store.GetData(type);
					int at = IndexOf(lst, sentID);
					record.NewFlag = record.UpdateFlag = record.DeleFlag = false;
					record.UpLoadFlag = true;
					if (dele)
					{
						if (at >= 0) lst.RemoveAt(at);
					}
					else if (isNew)
					{
						record.ID = Guid.NewGuid().ToString();
						lst.Add(record);
					}
					else if (at >= 0)
						lst[at] = record;
					else
						lst.Add(record);
					store.UpdateData(type, lst);
					if (isNew && !dele)
					{
						record.saveOverid = record.ID;
						record.ID = sentID;
					}
				}
			}
			return _lstData;
		}
		public string  AddSignup(JALDELIXUserInfo  _si,JALDELIXTrainPlan _plan ,int Signupid)
		{
			return "";
		}
        public IList getDataFromIAI(int dataType, string cardno, int qualiType)
        {
            return new ArrayList();
        }
		public bool ModifyLoginPassword(string password,string userid)
		{
			return false;
		}
		public bool ModifyUserInfo(JALDELIXUserInfo _ui)
		{
			return false;
		}
		public string SaveListData(IList lst,string strTempPath)
		{
			return "";
		}

		public byte[] getFile4Download(string rarFileName)
		{
			return null; 
		}
		public IList GetFlashList()
		{
			return new ArrayList();
		}
		public byte[] GetFlashData(JALDELIXCourseWare _cw)
		{
			return null;
		}
		public IList GetData(string _userid)
		{
			return new ArrayList();
		}
		public System.Collections.Generic.List<JALDELIXTrainPlan> GetDataTrainPlan(string _userid)
		{
            return new System.Collections.Generic.List<JALDELIXTrainPlan>();
		}
		public System.Collections.Generic.List<JALDELIXConsumeRecord> GetDataConsumeRecord(string _userid)
		{
            return new System.Collections.Generic.List<JALDELIXConsumeRecord>();
		}
		public int GetInquisitionRecord(string _userid,string _courseWareId)
		{
			return 0;
		}

		public System.Collections.Generic.List<IAPersonInfo> GetDataPersonInfo(string cardno)
		{
            return new System.Collections.Generic.List<IAPersonInfo>();
		}
		public System.Collections.Generic.List<JALDELIXRechargeCard> GetDataRechargeCard(string _userid)
		{
            return new System.Collections.Generic.List<JALDELIXRechargeCard>();
		}

		public System.Collections.Generic.List<JALDELIXRechargeRecord> GetDataRechargeRecord(string _userid)
		{
            return new System.Collections.Generic.List<JALDELIXRechargeRecord>();
		}
		public System.Collections.Generic.List<JALDELIXSignup> GetDataSignup(string _userid)
		{
            return new System.Collections.Generic.List<JALDELIXSignup>();
		}
		public System.Collections.Generic.List<JALDELIXStudyRecord> GetDataStudyRecord(string _userid,string querystr)
		{
            return new System.Collections.Generic.List<JALDELIXStudyRecord>();
		}
		public System.Collections.Generic.List<string> getBAKServer()
		{
			return new System.Collections.Generic.List<string>();
		}
        public string GetDataState()
        {
            return "";
        }
        public JALDELIXUserInfo CheckUserLogin(string _LoginName,string _LoginPsd)
        {
            return null;
        }
        public bool ReSetData(int DataType)
        {
            return false;
        }
        public IList GetBaseTypeData()
        {
            return new ArrayList();
        }
        public string CheckLoginOnline(string userid)
        {
            return "";
        }
        public int GetOnlineCount()
        {
            return 0;
        }
        public void CheckLogOut(String userid)
        {
        }
        public IList getPlan()
        {
            return new ArrayList();
        }
        public IList getTestFromPlan(string _trainplanID)
        {
            return new ArrayList();
        }
        public IList getTestQuestionsOption(string paperid)
        {
            return new ArrayList();
        }
        public IList getTestDetail(string paperid)
        {
            return new ArrayList();
        }
        public JALDELIXRechargeRecord
            getPersonReckoning(String userid, string cardno)
        {
            return null;
        }
        public IList getPersonRechargeList(string userid, string cardno)
        {
            return new ArrayList();
        }
        public IList GetPersonConsumeList(string userid, string cardno)
        {
            return new ArrayList();
        }
        public string Consume(string userid, string cardno, decimal amount, string signupid,string studentno)
        {
            return "";
        }
        public string AddMoneyToAccount(string userid, string cardno, string RechargeCardNO, string RechargeCardPwd)
        {
            return "";
        }
        public IList getUpdateFileList()
        {
            return new ArrayList();
        }
		public byte[] GetUpdateDetail(string filename)
		{
			return null;
		}
        public bool ClearUpdateFileList()
        {
            return false;
        }
        public byte[] getBBUpdateFiles()
        {
            return null;
        }
        public override object InitializeLifetimeService()
        {
            return null;
        }

		public IList getPersonReceiptInfo(string cardno)
		{
			IList lst = new ArrayList();
			foreach (JALDELIX_TopicInfo ti in store.GetData(typeof(JALDELIX_TopicInfo).ToString()))
			{
				if (ti.CreaterID != cardno)
					lst.Add(ti);
			}
			return lst;
		}

		public IList getPersonTopic(string cardno)
		{
			return new ArrayList();
		}

		public JALDELIX_TopicInfo getTopticRevertInfo(JALDELIX_TopicInfo _ti)
		{
			IList lst = store.GetData(typeof(JALDELIX_TopicInfo).ToString());
			int at = IndexOf(lst, _ti.ID);
			return at < 0 ? null : (JALDELIX_TopicInfo)lst[at];
		}

		public JALDELIX_TopicInfo CreatePersonTopic(JALDELIX_TopicInfo _ti)
		{
			lock (store)
			{
				IList lst = store.GetData(typeof(JALDELIX_TopicInfo).ToString());
				_ti.ID = Guid.NewGuid().ToString();
				_ti.SendFlag = 1;
				_ti.SendTime = DateTime.Now;
				_ti.NewFlag = false;
				lst.Add(_ti);
				store.UpdateData(typeof(JALDELIX_TopicInfo).ToString(), lst);
				return _ti;
			}
		}

		/// <summary>
		/// Files the reply under the stored topic whose ID it carries; null when there is none.
		/// </summary>
		public JALDELIX_RevertInfo CreatePersonRevertInfo(JALDELIX_RevertInfo _ri)
		{
			lock (store)
			{
				IList lst = store.GetData(typeof(JALDELIX_TopicInfo).ToString());
				int at = IndexOf(lst, _ri.TopicID);
				if (at < 0)
					return null;
				_ri.ID = Guid.NewGuid().ToString();
				_ri.SendFlag = 1;
				_ri.SendTime = DateTime.Now;
				_ri.NewFlag = false;
				JALDELIX_TopicInfo ti = (JALDELIX_TopicInfo)lst[at];
				ti.RevertInfo.Add(_ri);
				ti.RevertFlag = 1;
				store.UpdateData(typeof(JALDELIX_TopicInfo).ToString(), lst);
				return _ri;
			}
		}

        public byte[] GetCompressedFlashData(JALDELIXCourseWare _cw)
        {
            return null;
        }
        public byte[] GetCompressedBaseTypeData()
        {
            return null;
        }
		public byte[] GetCompressdData(string _userid)
		{
			return null;
		}
        public void getClientIP(string ipInfo)
        {
        }
        public void getClientMachineInfo(string strClientMachineInfo)
        {
        }
        public void ReportingExceptionLog(string cardno, string ErrMsg)
        {
        }
        public bool showCarInfo(string orgno) {
            return false;
        }
        public string getQuestionnaire(string cardno) {
            return "";
        }
        public bool AddMM(JALDELIXUserInfo _user, decimal _count)
        {
            return false;
        }
        public bool SendMessage(JALDELIXUserInfo _user, string _msg, string[] _mobile, string _signup, DateTime _dt)
        {
            return false;
        }
        public IList GetUnReadMessage(JALDELIXUserInfo _user)
        {
            return new ArrayList();
        }
        public IList GetPackageInfo()
        {
            return new ArrayList();
        }
        public bool CreatePackage(JALDELIXUserInfo _user, PackagesIn _pi, DateTime _dt)
        {
            return false;
        }
        public IList AccountList(JALDELIXUserInfo _user, string _date)
        {
            return new ArrayList();
        }
        public string AddAccount(JALDELIXUserInfo _user, string accountinfo)
        {
            return "";
        }
        public decimal getAccountLast(JALDELIXUserInfo _user)
        {
            return 0;
        }

        public JALDELIXStudyRecord AddSingleStudyRecord(JALDELIXStudyRecord _record)
        {
            return null;
        }
        public System.Collections.IList getPartStudyRecord(string _studentno, string[] _existRecord)
        {
            return new ArrayList();
        }

        public System.Collections.Hashtable getServerStudyTimeSum(string _userid)
        {
            return new Hashtable();
        }

        public string GetBaseDataTime()
        {
            return "";
        }

        public Hashtable getFilesVersionNo()
        {
            return new Hashtable();
        }

        public IList AddMutiStudyRecord(JALDELIXStudyRecord[] _record)
        {
            return new ArrayList();
        }
        public IList GetSignUpDataEx(string _userid, string _cardno, IList lstExistPlan, bool fullplan, string _localSign, bool plansamebase, bool userinfoexist, bool maxBaseData)
        {
            return new ArrayList();
        }
        #endregion
        public IList getCompany(string _ZoneNo) {
            return new ArrayList();
        }
        public Hashtable getZoneNo() {
            return new Hashtable();
        }
        public bool ClientPause(string endTime) {
            return false;
        }
    public byte[] getFlashElement(string strpath, string strfile)
    {
      return null; 
    }
    public byte[] getCWPropertyValue(string cwid) {
      return null;
    }

    public bool CanStudy(string _studentno, string courseid, out int[] result)
    {
      result = null;
      return false;
    }

    /// <summary>
    /// Action 0, {userid, List of the IDs the client holds}: that user's stored course-ware study
    /// records that the client lacks.
    /// </summary>
    public object DEReturnObject(int actionType,object[] o){ 
      if (actionType == 0)
      {
        List<JALDELIXStudyCourseWareRecord> lst = new List<JALDELIXStudyCourseWareRecord>();
        List<string> have = (List<string>)o[1];
        foreach (JALDELIXStudyCourseWareRecord r in store.GetData(typeof(JALDELIXStudyCourseWareRecord).ToString()))
        {
          if (r.UserID == (string)o[0] && !have.Contains(r.ID))
            lst.Add(r);
        }
        return lst;
      }
      return null; 
    }

	}
}
