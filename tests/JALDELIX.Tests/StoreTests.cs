using System.Collections;
using System.IO;
using System.Runtime.Serialization;
using JALDELIX.Data.Base;
using JALDELIX.Data.Exchange;
using Studio.Data.ToFile;
using Xunit;

namespace JALDELIX.Tests
{
    public class StoreTests
    {
        class Unwritable { }

        static JALDELIX_VisitRecord Visit(string id, bool isNew = false) => new JALDELIX_VisitRecord { ID = id, NewFlag = isNew };

        [Fact]
        public void ListStoredByNameReadsBackInANewStore()
        {
            string dir = Temp.Folder();
            new SaveDataToFile { SystemPath = dir }.UpdateData("visits", new ArrayList { Visit("a"), Visit("b", true) });

            var again = new SaveDataToFile { SystemPath = dir };
            IList back = again.GetData("visits");
            Assert.Equal(new[] { "a", "b" }, new[] { ((JALDELIX_VisitRecord)back[0]).ID, ((JALDELIX_VisitRecord)back[1]).ID });
            Assert.True(((JALDELIX_VisitRecord)back[1]).NewFlag);
            Assert.True(again.FileExist("visits"));

            // A list that cannot be written fails the save and leaves the stored one whole.
            Assert.Throws<SerializationException>(() => again.UpdateData("visits", new ArrayList { new Unwritable() }));
            Assert.Equal(2, again.GetData("visits").Count);

            again.UpdateData("visits", new ArrayList());
            Assert.False(again.FileExist("visits"));
            Assert.Empty(again.GetData("visits"));
        }

        [Fact]
        public void ListStoredByPathReadsBack()
        {
            string file = Path.Combine(Temp.Folder(), "export.dat");
            var store = new SaveDataToFile();
            store.UpdateExData(file, new ArrayList { "x", Visit("y") });
            IList back = store.GetExData(file);
            Assert.Equal("x", back[0]);
            Assert.Equal("y", ((JALDELIX_VisitRecord)back[1]).ID);
            Assert.Empty(store.GetExData(file + ".missing"));

            // Only plain values, lists and the application's own types are read from such a file.
            store.UpdateExData(file, new ArrayList { new System.Version(1, 2) });
            Assert.Throws<SerializationException>(() => store.GetExData(file));
        }

        [Fact]
        public void SaveObjectReplacesAddsAndDropsNeverSentDeletes()
        {
            Temp.ClientStore();
            string type = typeof(JALDELIX_VisitRecord).ToString();
            SaveData.getInstance().Save(new ArrayList { Visit("a"), Visit("b") });

            var changed = Visit("a");
            changed.UpdateFlag = true;
            SaveData.getInstance().Save(changed);
            SaveData.getInstance().Save(Visit("c", true));
            IList lst = SaveData.getInstance().getData(type);
            Assert.Equal(3, lst.Count);
            Assert.True(((JALDELIX_VisitRecord)lst[0]).UpdateFlag);

            var unsent = Visit("c", true);
            unsent.DeleFlag = true;
            SaveData.getInstance().Save(unsent);
            var sentDelete = Visit("b");
            sentDelete.DeleFlag = true;
            SaveData.getInstance().Save(sentDelete);
            lst = SaveData.getInstance().getData(type);
            Assert.Equal(2, lst.Count);
            Assert.True(((JALDELIX_VisitRecord)lst[1]).DeleFlag);
        }
    
        [Fact]
        public void ListsTheApplicationsAssembliesAndTheUserControlsInOne()
        {
            string dir = Temp.Folder();
            Directory.CreateDirectory(dir + "Localdata");
            File.Copy(typeof(JALDELIX.DataControl.PanelControl).Assembly.Location, dir + "JALDELIX.DataControl.dll");
            foreach (string name in new[] { "log4net.dll", "client.exe", "notes.txt" })
                File.WriteAllText(dir + name, "");
            var store = new SaveDataToFile { SystemPath = dir };

            var found = store.GetAppExeorDll();
            Assert.Equal(2, found.Count);
            Assert.Contains("client.exe", found);
            Assert.Contains("JALDELIX.DataControl.dll", found);
            Assert.Equal(new[] { "JALDELIX.DataControl.PanelControl" }, store.getAssemblyAtt("JALDELIX.DataControl.dll"));
        }
    }
}
