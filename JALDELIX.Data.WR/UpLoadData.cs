/*
 * Pushes locally cached records of several entity types to a remote data provider, then rewrites
 * the local cache from what the provider returns. Each upload method reads its type's list from
 * the SaveData singleton, keyed by the type's full name, and indexes it by ID in a Hashtable. It
 * sends the records through Global.Dataprovider.SaveData and matches each returned record back to
 * its cached entry by ID. New entries take the server ID from saveOverid, updated entries are
 * replaced, and deletions confirmed by UpLoadFlag are dropped; the table's values are then saved
 * back. Each method returns true on success; exceptions raised inside its try block are logged and
 * it returns false.
 */
namespace JALDELIX.Data.WR{using JALDELIX.Data.Base;using JALDELIX.Data.Exchange;using log4net;using NTools.Services;using System;using System.Collections;using System.Collections.Generic;public   class UpLoadData
{public UpLoadData()
{
}public bool UpLoadStudyCourseWareRecord()
{
// The first record seen for an ID wins; later duplicates are left out of both the table and the
// upload. Only records carrying a new, update or delete flag are sent, but unflagged ones stay in
// the table and are saved back with the rest. A new record adopts saveOverid only when that is
// non-empty. Example: A is new and comes back with saveOverid "S1", and B is unflagged; the cache
// ends as {S1: returned A, B: B}. The cache is written only if something was uploaded. The
// download step then sends Global.Userid and the trimmed cached IDs to DEReturnObject(0, ...),
// marks each returned record as already uploaded with saveOverid set to its ID, and appends it;
// failures there go to the update log, not to the caller.
IList list1 = SaveData.getInstance().getData(typeof(JALDELIXStudyCourseWareRecord).ToString());IList saveList = new ArrayList();Hashtable htable = new Hashtable();JALDELIXStudyCourseWareRecord load;for (int i = 0; i < list1.Count; i++)
{load = list1[i] as JALDELIXStudyCourseWareRecord;if (!htable.ContainsKey(load.ID))
{htable.Add(load.ID, load);if (load.NewFlag||load.UpdateFlag||load.DeleFlag)
{saveList.Add(load);}}}try
{if (saveList.Count > 0)
{IList list = Global.Dataprovider.SaveData(saveList);for (int i = 0; i < list.Count; i++)
{JALDELIXStudyCourseWareRecord ivm = (JALDELIXStudyCourseWareRecord)htable[((JALDELIXStudyCourseWareRecord)list[i]).ID];if (ivm != null)
{if (ivm.NewFlag)
{if (((JALDELIXStudyCourseWareRecord)list[i]).saveOverid != "")
{((JALDELIXStudyCourseWareRecord)list[i]).ID =((JALDELIXStudyCourseWareRecord)list[i]).saveOverid;}if (htable.ContainsKey(ivm.ID))
{htable.Remove(ivm.ID);}htable.Add(((JALDELIXStudyCourseWareRecord)list[i]).ID, list[i]);}else if (ivm.UpdateFlag)
{if (htable.ContainsKey(ivm.ID))
{htable.Remove(ivm.ID);}htable.Add(((JALDELIXStudyCourseWareRecord)list[i]).ID, list[i]);}if (ivm.DeleFlag&&((JALDELIXStudyCourseWareRecord)list[i]).UpLoadFlag)
{htable.Remove(ivm.ID);}}}IList list2 = new ArrayList();foreach (object key in htable.Keys)
{list2.Add(htable[key]);}if (list2.Count > 0)
{SaveData.getInstance().Save(list2);}}DownLoadStudyCourseWareRecord();return true;}catch (Exception ex)
{LogService.log.Error(ex.Message);}return false;}private void DownLoadStudyCourseWareRecord()
{try
{IList list2 = SaveData.getInstance().getData(typeof(JALDELIXStudyCourseWareRecord).ToString());List<string> list = new List<string>();for (int i = 0; i < list2.Count;i++)
{list.Add(((JALDELIXStudyCourseWareRecord)list2[i]).ID.Trim());}object[] passparms ={Global.Userid,list};object obj = Global.Dataprovider.DEReturnObject(0, passparms);if (obj != null)
{List<JALDELIXStudyCourseWareRecord> List = (List<JALDELIXStudyCourseWareRecord>)obj;if (List.Count > 0)
{for (int i = 0; i < List.Count;i++)
{List[i].saveOverid = List[i].ID;List[i].NewFlag = false;List[i].UpdateFlag = false;List[i].DeleFlag = false;List[i].UpLoadFlag = true;list2.Add(List[i]);}SaveData.getInstance().Save(list2);}}}catch (Exception ex)
{ShowUpdateInfo.getInstance().writelog("下载报表时出错" + ex.Message);}}private string getIDstring()
{
// An empty format string gives the default hyphenated 36-character GUID text, used here only to
// rename duplicate IDs.
return Guid.NewGuid().ToString("");}public bool UpLoadJALDELIXStudyRecord()
{
// Every cached record is sent, flagged or not. When an ID repeats, the later record's ID is
// replaced in place with fresh GUIDs until it is unique, so both copies survive and upload
// separately. Reading the cache happens before the try, so a failure there reaches the caller
// instead of returning false.
IList list1 = SaveData.getInstance().getData(typeof(JALDELIXStudyRecord).ToString());IList saveList = new ArrayList();Hashtable htable = new Hashtable();JALDELIXStudyRecord load;for (int i = 0; i < list1.Count; i++)
{load = list1[i] as JALDELIXStudyRecord;while (htable.Contains(load.ID))
{load.ID = getIDstring();}htable.Add(load.ID, load);saveList.Add(load);}try
{if (saveList.Count > 0)
{
// The local list is replaced by the provider's returned list, and every later lookup uses the IDs
// of the returned records. A new record takes saveOverid unconditionally, even when it is empty,
// and saveOverid is then cleared so it is not reused. The whole table is saved even when nothing
// was uploaded, so an empty cache is written back as an empty list.
saveList = Global.Dataprovider.SaveData(saveList);}for (int i = 0; i < saveList.Count; i++)
{JALDELIXStudyRecord ivm = (JALDELIXStudyRecord)htable[((JALDELIXStudyRecord)saveList[i]).ID];if (ivm.NewFlag)
{((JALDELIXStudyRecord)saveList[i]).ID = ((JALDELIXStudyRecord)saveList[i]).saveOverid;((JALDELIXStudyRecord)saveList[i]).saveOverid = "";htable[ivm.ID] = saveList[i];}if (ivm.UpdateFlag)
{htable[ivm.ID] = saveList[i];}if (ivm.DeleFlag&&((JALDELIXStudyRecord)saveList[i]).UpLoadFlag)
{htable.Remove(ivm.ID);}}IList list = new ArrayList();foreach (object key in htable.Keys)
{list.Add(htable[key]);}SaveData.getInstance().Save(list);return true;}catch (Exception ex)
{LogService.log.Error(ex.Message);}return false;}public bool UpLoadJALDELIXTestQuestionsOption()
{
// Only flagged questions are uploaded. Hashtable.Add throws on a repeated ID, and because this
// loop sits outside the try, that exception propagates.
IList list1 = SaveData.getInstance().getData(typeof(JALDELIXTestQuestions).ToString());IList saveList = new ArrayList();Hashtable htable = new Hashtable();JALDELIXTestQuestions load;for (int i = 0; i < list1.Count; i++)
{load = list1[i] as JALDELIXTestQuestions;htable.Add(load.ID, load);if (load.NewFlag||load.UpdateFlag||load.DeleFlag)
{saveList.Add(load);}}try
{if (saveList.Count > 0)
{
// Unflagged questions are not in saveList, so they skip reconciliation and are saved back
// unchanged from the table.
saveList = Global.Dataprovider.SaveData(saveList);}for (int i = 0; i < saveList.Count; i++)
{JALDELIXTestQuestions ivm = (JALDELIXTestQuestions)htable[((JALDELIXTestQuestions)saveList[i]).ID];if (ivm.NewFlag)
{((JALDELIXTestQuestions)saveList[i]).ID = ((JALDELIXTestQuestions)saveList[i]).saveOverid;((JALDELIXTestQuestions)saveList[i]).saveOverid = "";htable[ivm.ID] = saveList[i];}if (ivm.UpdateFlag)
{htable[ivm.ID] = saveList[i];}if (ivm.DeleFlag&&((JALDELIXTestQuestions)saveList[i]).UpLoadFlag)
{htable.Remove(ivm.ID);}}IList list = new ArrayList();foreach (object key in htable.Keys)
{list.Add(htable[key]);}SaveData.getInstance().Save(list);return true;}catch (Exception ex)
{LogService.log.Error(ex.Message);}return false;}public bool UpLoadJALDELIXSignup()
{
// Every signup is sent, whatever its flags. A repeated ID throws from Add before the try is
// reached.
IList list1 = SaveData.getInstance().getData(typeof(JALDELIXSignup).ToString());IList saveList = new ArrayList();Hashtable htable = new Hashtable();JALDELIXSignup load;for (int i = 0; i < list1.Count; i++)
{load = list1[i] as JALDELIXSignup;htable.Add(load.ID, load);saveList.Add(load);}try
{if (saveList.Count > 0)
{
// A record with DeleFlag is removed from the cache only if the provider returns it with UpLoadFlag
// set. Otherwise it stays, is saved back, and is sent again on the next run.
saveList = Global.Dataprovider.SaveData(saveList);}for (int i = 0; i < saveList.Count; i++)
{JALDELIXSignup ivm = (JALDELIXSignup)htable[((JALDELIXSignup)saveList[i]).ID];if (ivm.NewFlag)
{((JALDELIXSignup)saveList[i]).ID = ((JALDELIXSignup)saveList[i]).saveOverid;((JALDELIXSignup)saveList[i]).saveOverid = "";htable[ivm.ID] = saveList[i];}if (ivm.UpdateFlag)
{htable[ivm.ID] = saveList[i];}if (ivm.DeleFlag&&((JALDELIXSignup)saveList[i]).UpLoadFlag)
{htable.Remove(ivm.ID);}}IList list = new ArrayList();foreach (object key in htable.Keys)
{list.Add(htable[key]);}SaveData.getInstance().Save(list);return true;}catch (Exception ex)
{LogService.log.Error(ex.Message);}return false;}public bool UpLoadClientPersonInfo()
{
// Same read-and-index step as the signups: every person record is sent, and duplicate IDs throw
// outside the try.
IList list1 = SaveData.getInstance().getData(typeof(JALDELIX_ClientPersonInfo).ToString());IList saveList = new ArrayList();Hashtable htable = new Hashtable();JALDELIX_ClientPersonInfo load;for (int i = 0; i < list1.Count; i++)
{load = list1[i] as JALDELIX_ClientPersonInfo;htable.Add(load.ID, load);saveList.Add(load);}try
{if (saveList.Count > 0)
{
// A record with both NewFlag and UpdateFlag passes both branches; the second only reassigns the
// same returned object.
saveList = Global.Dataprovider.SaveData(saveList);}for (int i = 0; i < saveList.Count; i++)
{JALDELIX_ClientPersonInfo ivm = (JALDELIX_ClientPersonInfo)htable[((JALDELIX_ClientPersonInfo)saveList[i]).ID];if (ivm.NewFlag)
{((JALDELIX_ClientPersonInfo)saveList[i]).ID = ((JALDELIX_ClientPersonInfo)saveList[i]).saveOverid;((JALDELIX_ClientPersonInfo)saveList[i]).saveOverid = "";htable[ivm.ID] = saveList[i];}if (ivm.UpdateFlag)
{htable[ivm.ID] = saveList[i];}if (ivm.DeleFlag&&((JALDELIX_ClientPersonInfo)saveList[i]).UpLoadFlag)
{htable.Remove(ivm.ID);}}IList list = new ArrayList();foreach (object key in htable.Keys)
{list.Add(htable[key]);}SaveData.getInstance().Save(list);return true;}catch (Exception ex)
{LogService.log.Error(ex.Message);}return false;}public bool UpLoadFamilyInfo()
{
// Family records follow the unconditional-upload pattern; the cache order is not kept, because
// Hashtable enumeration order decides what is saved.
IList list1 = SaveData.getInstance().getData(typeof(JALDELIX_FamilyInfo).ToString());IList saveList = new ArrayList();Hashtable htable = new Hashtable();JALDELIX_FamilyInfo load;for (int i = 0; i < list1.Count; i++)
{load = list1[i] as JALDELIX_FamilyInfo;htable.Add(load.ID, load);saveList.Add(load);}try
{if (saveList.Count > 0)
{
// Returned records must carry the IDs that were sent, since each is matched to its cached entry
// through the table.
saveList = Global.Dataprovider.SaveData(saveList);}for (int i = 0; i < saveList.Count; i++)
{JALDELIX_FamilyInfo ivm = (JALDELIX_FamilyInfo)htable[((JALDELIX_FamilyInfo)saveList[i]).ID];if (ivm.NewFlag)
{((JALDELIX_FamilyInfo)saveList[i]).ID = ((JALDELIX_FamilyInfo)saveList[i]).saveOverid;((JALDELIX_FamilyInfo)saveList[i]).saveOverid = "";htable[ivm.ID] = saveList[i];}if (ivm.UpdateFlag)
{htable[ivm.ID] = saveList[i];}if (ivm.DeleFlag&&((JALDELIX_FamilyInfo)saveList[i]).UpLoadFlag)
{htable.Remove(ivm.ID);}}IList list = new ArrayList();foreach (object key in htable.Keys)
{list.Add(htable[key]);}SaveData.getInstance().Save(list);return true;}catch (Exception ex)
{LogService.log.Error(ex.Message);}return false;}public bool UpLoadGSInfo()
{
// All cached entries of this type are uploaded each time, including ones with no pending change.
IList list1 = SaveData.getInstance().getData(typeof(JALDELIX_GSInfo).ToString());IList saveList = new ArrayList();Hashtable htable = new Hashtable();JALDELIX_GSInfo load;for (int i = 0; i < list1.Count; i++)
{load = list1[i] as JALDELIX_GSInfo;htable.Add(load.ID, load);saveList.Add(load);}try
{if (saveList.Count > 0)
{
// The same new, update and delete reconciliation as the other unconditional uploads.
saveList = Global.Dataprovider.SaveData(saveList);}for (int i = 0; i < saveList.Count; i++)
{JALDELIX_GSInfo ivm = (JALDELIX_GSInfo)htable[((JALDELIX_GSInfo)saveList[i]).ID];if (ivm.NewFlag)
{((JALDELIX_GSInfo)saveList[i]).ID = ((JALDELIX_GSInfo)saveList[i]).saveOverid;((JALDELIX_GSInfo)saveList[i]).saveOverid = "";htable[ivm.ID] = saveList[i];}if (ivm.UpdateFlag)
{htable[ivm.ID] = saveList[i];}if (ivm.DeleFlag&&((JALDELIX_GSInfo)saveList[i]).UpLoadFlag)
{htable.Remove(ivm.ID);}}IList list = new ArrayList();foreach (object key in htable.Keys)
{list.Add(htable[key]);}SaveData.getInstance().Save(list);return true;}catch (Exception ex)
{LogService.log.Error(ex.Message);}return false;}public bool UpLoadPersonPlan()
{
// Plans are read, indexed by ID and all queued for upload.
IList list1 = SaveData.getInstance().getData(typeof(JALDELIX_PersonPlan).ToString());IList saveList = new ArrayList();Hashtable htable = new Hashtable();JALDELIX_PersonPlan load;for (int i = 0; i < list1.Count; i++)
{load = list1[i] as JALDELIX_PersonPlan;htable.Add(load.ID, load);saveList.Add(load);}try
{if (saveList.Count > 0)
{
// After reconciliation the table's values replace the whole cached plan list.
saveList = Global.Dataprovider.SaveData(saveList);}for (int i = 0; i < saveList.Count; i++)
{JALDELIX_PersonPlan ivm = (JALDELIX_PersonPlan)htable[((JALDELIX_PersonPlan)saveList[i]).ID];if (ivm.NewFlag)
{((JALDELIX_PersonPlan)saveList[i]).ID = ((JALDELIX_PersonPlan)saveList[i]).saveOverid;((JALDELIX_PersonPlan)saveList[i]).saveOverid = "";htable[ivm.ID] = saveList[i];}if (ivm.UpdateFlag)
{htable[ivm.ID] = saveList[i];}if (ivm.DeleFlag&&((JALDELIX_PersonPlan)saveList[i]).UpLoadFlag)
{htable.Remove(ivm.ID);}}IList list = new ArrayList();foreach (object key in htable.Keys)
{list.Add(htable[key]);}SaveData.getInstance().Save(list);return true;}catch (Exception ex)
{LogService.log.Error(ex.Message);}return false;}public bool UpLoadUnitClientInfo()
{
// Unit client records use the same read-index-upload sequence.
IList list1 = SaveData.getInstance().getData(typeof(JALDELIX_UnitClientInfo).ToString());IList saveList = new ArrayList();Hashtable htable = new Hashtable();JALDELIX_UnitClientInfo load;for (int i = 0; i < list1.Count; i++)
{load = list1[i] as JALDELIX_UnitClientInfo;htable.Add(load.ID, load);saveList.Add(load);}try
{if (saveList.Count > 0)
{
// Returned records replace the cached ones, so fields the provider changes are kept locally.
saveList = Global.Dataprovider.SaveData(saveList);}for (int i = 0; i < saveList.Count; i++)
{JALDELIX_UnitClientInfo ivm = (JALDELIX_UnitClientInfo)htable[((JALDELIX_UnitClientInfo)saveList[i]).ID];if (ivm.NewFlag)
{((JALDELIX_UnitClientInfo)saveList[i]).ID = ((JALDELIX_UnitClientInfo)saveList[i]).saveOverid;((JALDELIX_UnitClientInfo)saveList[i]).saveOverid = "";htable[ivm.ID] = saveList[i];}if (ivm.UpdateFlag)
{htable[ivm.ID] = saveList[i];}if (ivm.DeleFlag&&((JALDELIX_UnitClientInfo)saveList[i]).UpLoadFlag)
{htable.Remove(ivm.ID);}}IList list = new ArrayList();foreach (object key in htable.Keys)
{list.Add(htable[key]);}SaveData.getInstance().Save(list);return true;}catch (Exception ex)
{LogService.log.Error(ex.Message);}return false;}public bool UpLoadVisitRecord()
{
// Visit records are read from the cache and all sent.
IList list1 = SaveData.getInstance().getData(typeof(JALDELIX_VisitRecord).ToString());IList saveList = new ArrayList();Hashtable htable = new Hashtable();JALDELIX_VisitRecord load;for (int i = 0; i < list1.Count; i++)
{load = list1[i] as JALDELIX_VisitRecord;htable.Add(load.ID, load);saveList.Add(load);}try
{if (saveList.Count > 0)
{
// The same reconcile-and-save step ends the visit upload; a provider failure leaves the cache
// untouched and returns false.
saveList = Global.Dataprovider.SaveData(saveList);}for (int i = 0; i < saveList.Count; i++)
{JALDELIX_VisitRecord ivm = (JALDELIX_VisitRecord)htable[((JALDELIX_VisitRecord)saveList[i]).ID];if (ivm.NewFlag)
{((JALDELIX_VisitRecord)saveList[i]).ID = ((JALDELIX_VisitRecord)saveList[i]).saveOverid;((JALDELIX_VisitRecord)saveList[i]).saveOverid = "";htable[ivm.ID] = saveList[i];}if (ivm.UpdateFlag)
{htable[ivm.ID] = saveList[i];}if (ivm.DeleFlag&&((JALDELIX_VisitRecord)saveList[i]).UpLoadFlag)
{htable.Remove(ivm.ID);}}IList list = new ArrayList();foreach (object key in htable.Keys)
{list.Add(htable[key]);}SaveData.getInstance().Save(list);return true;}catch (Exception ex)
{LogService.log.Error(ex.Message);}return false;}}}
