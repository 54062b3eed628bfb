using System.Collections;
using JALDELIX.Data.Base;
using Studio.Data.ToFile;

namespace JALDELIX.Data.Exchange
{
    /// <summary>
    /// The client's local records, one stored list per record type, kept with SaveDataToFile.
    /// </summary>
    public class SaveData
    {
        private static SaveData instance;
        public static SaveData getInstance()
        {
            if (instance == null)
                instance = new SaveData();
            return instance;
        }

        public IList getData(string typeName)
        {
            return SaveDataToFile.getInstance().GetData(typeName);
        }

        /// <summary>
        /// Replaces the stored list of the records' type; an empty list names no type and is not
        /// stored.
        /// </summary>
        public void Save(IList lstData)
        {
            if (lstData.Count > 0)
                SaveDataToFile.getInstance().UpdateData(lstData[0].GetType().ToString(), lstData);
        }

        /// <summary>
        /// Replaces the stored record with the same ID or adds it; a record that is both deleted
        /// and new never reached the server and is dropped.
        /// </summary>
        public void Save(object data)
        {
            JALDELIXRecord record = (JALDELIXRecord)data;
            string typeName = data.GetType().ToString();
            IList lst = getData(typeName);
            int at = lst.Count;
            for (int i = 0; i < lst.Count; i++)
            {
                if (((JALDELIXRecord)lst[i]).ID == record.ID)
                    at = i;
            }
            if (at < lst.Count)
                lst.RemoveAt(at);
            if (!(record.DeleFlag && record.NewFlag))
                lst.Insert(at, record);
            SaveDataToFile.getInstance().UpdateData(typeName, lst);
        }
    }
}
