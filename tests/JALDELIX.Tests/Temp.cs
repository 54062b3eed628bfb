using System;
using System.IO;
using Studio.Data.ToFile;
using Xunit;

// The client's singletons (Global, SaveDataToFile.getInstance) are shared by every test.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JALDELIX.Tests
{
    /// <summary>A new temporary folder that the client's local store points at.</summary>
    static class Temp
    {
        static readonly string Root = Path.Combine(Path.GetTempPath(), "jaldelix-tests");

        /// <summary>The folders of the last run are removed at the start of the next.</summary>
        static Temp()
        {
            if (Directory.Exists(Root))
                Directory.Delete(Root, true);
            Directory.CreateDirectory(Root);
        }

        /// <summary>A file to choose in a file dialog, in the folder that every run makes again.</summary>
        public static string DialogFile(string name) => Path.Combine(Root, name);

        public static string Folder()
        {
            string dir = Path.Combine(Root, Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static string ClientStore()
        {
            string dir = Folder();
            SaveDataToFile.getInstance().SystemPath = dir;
            return dir;
        }
    }
}
