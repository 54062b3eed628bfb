using System;
using System.Collections;
using System.Collections.Generic;

using System.Runtime.CompilerServices;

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
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ServerProvider()
        {
        }

		public DateTime Now {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DateTime.Now;}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public bool UpdateData(IList _lstData)
		{
			return false;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public IList SaveData(IList _lstData)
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
		[MethodImpl(MethodImplOptions.NoInlining)]public string  AddSignup(JALDELIXUserInfo  _si,JALDELIXTrainPlan _plan ,int Signupid)
		{
			return "";
		}
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IList getDataFromIAI(int dataType, string cardno, int qualiType)
        {
            return new ArrayList();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]public bool ModifyLoginPassword(string password,string userid)
		{
			return false;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public bool ModifyUserInfo(JALDELIXUserInfo _ui)
		{
			return false;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public string SaveListData(IList lst,string strTempPath)
		{
			return "";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]public byte[] getFile4Download(string rarFileName)
		{
			return null; 
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public IList GetFlashList()
		{
			return new ArrayList();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public byte[] GetFlashData(JALDELIXCourseWare _cw)
		{
			return null;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public IList GetData(string _userid)
		{
			return new ArrayList();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public System.Collections.Generic.List<JALDELIXTrainPlan> GetDataTrainPlan(string _userid)
		{
            return new System.Collections.Generic.List<JALDELIXTrainPlan>();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public System.Collections.Generic.List<JALDELIXConsumeRecord> GetDataConsumeRecord(string _userid)
		{
            return new System.Collections.Generic.List<JALDELIXConsumeRecord>();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public int GetInquisitionRecord(string _userid,string _courseWareId)
		{
			return 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]public System.Collections.Generic.List<IAPersonInfo> GetDataPersonInfo(string cardno)
		{
            return new System.Collections.Generic.List<IAPersonInfo>();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public System.Collections.Generic.List<JALDELIXRechargeCard> GetDataRechargeCard(string _userid)
		{
            return new System.Collections.Generic.List<JALDELIXRechargeCard>();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]public System.Collections.Generic.List<JALDELIXRechargeRecord> GetDataRechargeRecord(string _userid)
		{
            return new System.Collections.Generic.List<JALDELIXRechargeRecord>();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public System.Collections.Generic.List<JALDELIXSignup> GetDataSignup(string _userid)
		{
            return new System.Collections.Generic.List<JALDELIXSignup>();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public System.Collections.Generic.List<JALDELIXStudyRecord> GetDataStudyRecord(string _userid,string querystr)
		{
            return new System.Collections.Generic.List<JALDELIXStudyRecord>();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public System.Collections.Generic.List<string> getBAKServer()
		{
			return new System.Collections.Generic.List<string>();
		}
        [MethodImpl(MethodImplOptions.NoInlining)]public string GetDataState()
        {
            return "";
        }
        [MethodImpl(MethodImplOptions.NoInlining)]public JALDELIXUserInfo CheckUserLogin(string _LoginName,string _LoginPsd)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]public bool ReSetData(int DataType)
        {
            return false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]public IList GetBaseTypeData()
        {
            return new ArrayList();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]public string CheckLoginOnline(string userid)
        {
            return "";
        }
        [MethodImpl(MethodImplOptions.NoInlining)]public int GetOnlineCount()
        {
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]public void CheckLogOut(String userid)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]public IList getPlan()
        {
            return new ArrayList();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]public IList getTestFromPlan(string _trainplanID)
        {
            return new ArrayList();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]public IList getTestQuestionsOption(string paperid)
        {
            return new ArrayList();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]public IList getTestDetail(string paperid)
        {
            return new ArrayList();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]public JALDELIXRechargeRecord
            getPersonReckoning(String userid, string cardno)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]public IList getPersonRechargeList(string userid, string cardno)
        {
            return new ArrayList();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]public IList GetPersonConsumeList(string userid, string cardno)
        {
            return new ArrayList();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]public string Consume(string userid, string cardno, decimal amount, string signupid,string studentno)
        {
            return "";
        }
        [MethodImpl(MethodImplOptions.NoInlining)]public string AddMoneyToAccount(string userid, string cardno, string RechargeCardNO, string RechargeCardPwd)
        {
            return "";
        }
        [MethodImpl(MethodImplOptions.NoInlining)]public IList getUpdateFileList()
        {
            return new ArrayList();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]public byte[] GetUpdateDetail(string filename)
		{
			return null;
		}
        [MethodImpl(MethodImplOptions.NoInlining)]public bool ClearUpdateFileList()
        {
            return false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] getBBUpdateFiles()
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]public override object InitializeLifetimeService()
        {
            return null;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]public IList getPersonReceiptInfo(string cardno)
		{
			IList lst = new ArrayList();
			foreach (JALDELIX_TopicInfo ti in store.GetData(typeof(JALDELIX_TopicInfo).ToString()))
			{
				if (ti.CreaterID != cardno)
					lst.Add(ti);
			}
			return lst;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]public IList getPersonTopic(string cardno)
		{
			return new ArrayList();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]public JALDELIX_TopicInfo getTopticRevertInfo(JALDELIX_TopicInfo _ti)
		{
			IList lst = store.GetData(typeof(JALDELIX_TopicInfo).ToString());
			int at = IndexOf(lst, _ti.ID);
			return at < 0 ? null : (JALDELIX_TopicInfo)lst[at];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]public JALDELIX_TopicInfo CreatePersonTopic(JALDELIX_TopicInfo _ti)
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
		[MethodImpl(MethodImplOptions.NoInlining)]public JALDELIX_RevertInfo CreatePersonRevertInfo(JALDELIX_RevertInfo _ri)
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] GetCompressedFlashData(JALDELIXCourseWare _cw)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] GetCompressedBaseTypeData()
        {
            return null;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]public byte[] GetCompressdData(string _userid)
		{
			return null;
		}
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void getClientIP(string ipInfo)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void getClientMachineInfo(string strClientMachineInfo)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReportingExceptionLog(string cardno, string ErrMsg)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool showCarInfo(string orgno) {
            return false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string getQuestionnaire(string cardno) {
            return "";
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AddMM(JALDELIXUserInfo _user, decimal _count)
        {
            return false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SendMessage(JALDELIXUserInfo _user, string _msg, string[] _mobile, string _signup, DateTime _dt)
        {
            return false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IList GetUnReadMessage(JALDELIXUserInfo _user)
        {
            return new ArrayList();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IList GetPackageInfo()
        {
            return new ArrayList();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CreatePackage(JALDELIXUserInfo _user, PackagesIn _pi, DateTime _dt)
        {
            return false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IList AccountList(JALDELIXUserInfo _user, string _date)
        {
            return new ArrayList();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string AddAccount(JALDELIXUserInfo _user, string accountinfo)
        {
            return "";
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public decimal getAccountLast(JALDELIXUserInfo _user)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public JALDELIXStudyRecord AddSingleStudyRecord(JALDELIXStudyRecord _record)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Collections.IList getPartStudyRecord(string _studentno, string[] _existRecord)
        {
            return new ArrayList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Collections.Hashtable getServerStudyTimeSum(string _userid)
        {
            return new Hashtable();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetBaseDataTime()
        {
            return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Hashtable getFilesVersionNo()
        {
            return new Hashtable();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IList AddMutiStudyRecord(JALDELIXStudyRecord[] _record)
        {
            return new ArrayList();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IList GetSignUpDataEx(string _userid, string _cardno, IList lstExistPlan, bool fullplan, string _localSign, bool plansamebase, bool userinfoexist, bool maxBaseData)
        {
            return new ArrayList();
        }
        #endregion
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IList getCompany(string _ZoneNo) {
            return new ArrayList();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Hashtable getZoneNo() {
            return new Hashtable();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ClientPause(string endTime) {
            return false;
        }
    [MethodImpl(MethodImplOptions.NoInlining)]public byte[] getFlashElement(string strpath, string strfile)
    {
      return null; 
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public byte[] getCWPropertyValue(string cwid) {
      return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public bool CanStudy(string _studentno, string courseid, out int[] result)
    {
      result = null;
      return false;
    }

    /// <summary>
    /// Action 0, {userid, List of the IDs the client holds}: that user's stored course-ware study
    /// records that the client lacks.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public object DEReturnObject(int actionType,object[] o){ 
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
