/*
 * Declares the contract a client uses to reach the server: per-user queries, login and online
 * tracking, card recharge and spending, study-record upload, messages, and courseware and
 * update-file downloads. Many members return a non-generic IList or Hashtable, so callers must
 * know the element types and cast them. Several data sets come in two forms, a plain one and a
 * compressed byte array, such as GetFlashData and GetCompressedFlashData.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using JALDELIX.Data.Base;

using ServerFuncation.Data;

namespace JALDELIX.Server.Data.Core
{
    public interface IServerProvider
    {

        /// <summary>
        /// Read-only, so callers can get the implementation's time through this interface but can
        /// never set it.
        /// </summary>
        DateTime Now
        {
            get;
        }

        bool UpdateData(IList _lstData);
        /// <summary>
        /// UpdateData reports only success as a bool, while SaveData returns a list, so callers get
        /// items back from the implementation after saving.
        /// </summary>
        IList SaveData(IList _lstData);
        IList GetFlashList();
        byte[] GetFlashData(JALDELIXCourseWare _cw);

        IList GetData(string _userid);
        List<JALDELIXTrainPlan> GetDataTrainPlan(string _userid);
        List<JALDELIXConsumeRecord> GetDataConsumeRecord(string _userid);
        /// <summary>
        /// Returns one int for a user and courseware pair, not a list of records.
        /// </summary>
        int GetInquisitionRecord(string _userid,string _courseWareId);
        /// <summary>
        /// Keyed by card number, unlike the neighbouring queries, which take a user id.
        /// </summary>
        List<IAPersonInfo> GetDataPersonInfo(string cardno);
        List<JALDELIXRechargeCard> GetDataRechargeCard(string _userid);
        List<JALDELIXRechargeRecord> GetDataRechargeRecord(string _userid);
        List<JALDELIXSignup> GetDataSignup(string _userid);
        /// <summary>
        /// Takes a querystr argument beside the user id, which the other per-user queries do not.
        /// </summary>
        List<JALDELIXStudyRecord> GetDataStudyRecord(string _userid, string querystr);
        List<string> getBAKServer();
        string GetDataState();


        JALDELIXUserInfo CheckUserLogin(string _LoginName, string _LoginPsd);


        bool ReSetData(int DataType);
        IList GetBaseTypeData();
        IList getPlan();
        IList getTestFromPlan(string _trainplanID);
        IList getTestQuestionsOption(string paperid);
        IList getTestDetail(string paperid);

        JALDELIXRechargeRecord getPersonReckoning(string userid,string cardno);
        IList getPersonRechargeList(string userid,string cardno);
        IList GetPersonConsumeList(string userid,string cardno);
        /// <summary>
        /// Money goes in as a decimal, and the outcome comes back as a string rather than a bool,
        /// so callers must read the text to tell success from failure.
        /// </summary>
        string Consume(string userid, string cardno, decimal amount, string signupid, string studentno);
        string AddMoneyToAccount(string userid, string cardno, string RechargeCardNO, string RechargeCardPwd);
        string AddSignup(JALDELIXUserInfo _si, JALDELIXTrainPlan _plan, int Signupid);
        IList getUpdateFileList();
        byte[] GetUpdateDetail(string filename);
        bool ClearUpdateFileList();
        byte[] getBBUpdateFiles();

        /// <summary>
        /// The ints dataType and qualiType choose what is fetched; the allowed values are set by
        /// the implementation.
        /// </summary>
        IList getDataFromIAI(int dataType,string cardno,int qualiType);

        bool ModifyLoginPassword(string password,string userid);

        bool ModifyUserInfo(JALDELIXUserInfo _ui);

        string getQuestionnaire(string cardno);

        bool showCarInfo(string orgno);

        void ReportingExceptionLog(string cardno, string ErrMsg);

        /// <summary>
        /// Despite the get prefix, this and the next member return void and take a string, so the
        /// client sends information to the server.
        /// </summary>
        void getClientIP(string ipInfo);
        void getClientMachineInfo(string strClientMachineInfo);

        System.Collections.Hashtable getFilesVersionNo();

        string SaveListData(IList lst, string strTempPath);

        byte[] getFile4Download(string rarFileName);

        IList getPersonReceiptInfo(string cardno);

        IList getPersonTopic(string cardno);
        JALDELIX_TopicInfo getTopticRevertInfo(JALDELIX_TopicInfo _ti);
        JALDELIX_TopicInfo CreatePersonTopic(JALDELIX_TopicInfo _ti);
        JALDELIX_RevertInfo CreatePersonRevertInfo(JALDELIX_RevertInfo _ri);

        /// <summary>
        /// Returns a string, while its partner CheckLogOut returns nothing.
        /// </summary>
        string CheckLoginOnline(string userid);
        void CheckLogOut(string userid);

        int GetOnlineCount();

        byte[] GetCompressedFlashData(JALDELIXCourseWare _cw);
        byte[] GetCompressedBaseTypeData();

        byte[] GetCompressdData(string _userid);

        #region 消息和帐户
        // 消息
        bool AddMM(JALDELIXUserInfo _user, decimal _count);
        /// <summary>
        /// Sends to an array of mobile numbers, with a signup string and a DateTime passed
        /// alongside.
        /// </summary>
        bool SendMessage(JALDELIXUserInfo _user, string _msg, string[] _mobile, string _signup, DateTime _dt);

        IList GetUnReadMessage(JALDELIXUserInfo _user);
        IList GetPackageInfo();
        bool CreatePackage(JALDELIXUserInfo _user, PackagesIn _pi, DateTime _dt);

        // 帐户
        IList AccountList(JALDELIXUserInfo _user, string _date);
        string AddAccount(JALDELIXUserInfo _user, string accountinfo);
        Decimal getAccountLast(JALDELIXUserInfo _user);

        #endregion
        /// <summary>
        /// The end time is passed as a string, so both sides must agree on its format.
        /// </summary>
        bool ClientPause(string endTime);


        #region 监播学时
        /// <summary>
        /// 监播学时添加单个
        /// </summary>
        JALDELIXStudyRecord AddSingleStudyRecord(JALDELIXStudyRecord _record);

        /// <summary>
        /// 获取指定的监播学时
        /// </summary>
        IList getPartStudyRecord(string _studentno, string[] _existRecord);
        /// <summary>
        /// 取得服务器是上各课程的学时总和
        /// </summary>
        Hashtable getServerStudyTimeSum(string _userid);
        #endregion


        string GetBaseDataTime();
        /// <summary>
        /// The batch form of study-record upload takes an array and returns an IList, while the
        /// single form returns one record.
        /// </summary>
        IList AddMutiStudyRecord(JALDELIXStudyRecord[] _record);


        /// <summary>
        /// The result depends on a list of plans plus five bool flags and a local sign string; none
        /// of them has a default, so every argument must be given on purpose.
        /// </summary>
        IList GetSignUpDataEx(string _userid, string _cardno, IList lstExistPlan, bool fullplan, string _localSign, bool plansamebase, bool userinfoexist, bool maxBaseData);

        IList getCompany(string _ZoneNo);
        Hashtable getZoneNo();

        byte[] getFlashElement(string strpath, string strfile);


        byte[] getCWPropertyValue(string cwid);

        /// <summary>
        /// 计算学时是否完成
        /// </summary>
        bool CanStudy(string _studentno, string courseid, out int[] result);

        #region 远程控制接口

        /// <summary>
        /// A general dispatch: the int actionType picks the operation and object[] carries its
        /// arguments, so caller and server must agree on the codes, the order of the arguments and
        /// the cast of the returned object, with no compile-time check.
        /// </summary>
        object DEReturnObject(int actionType, object[] o);
        #endregion
    }

}
