/*
 * Stores application data as files under a Localdata folder beside the program, and inspects the
 * program's own assemblies. Every save takes the same path: the value is serialized with
 * BinaryFormatter through a Deflate stream into a byte array, that array is serialized again into
 * name.dat.new, and ReplaceFile then swaps the finished file in. Reads undo the two layers in
 * reverse order. The Update methods choose between deleting and saving, and the Get methods return
 * an empty list or null for a missing file. SystemPath is shared state: GetFileString fills it
 * from the executable's folder when it is empty, and the assembly helpers resolve names against
 * that same folder.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections;
using System.IO.Compression;

namespace Studio.Data.ToFile
{
    public class SaveDataToFile
    {
        /// <summary>
        /// The shared instance, built on the first getInstance call. The constructor is public, so
        /// other instances can still exist, each with its own SystemPath and assembly cache.
        /// </summary>
        private static SaveDataToFile instance;
        public static SaveDataToFile getInstance()
        {
            if (instance == null)
                instance = new SaveDataToFile();
            return instance;
        }
        /// <summary>
        /// Paths are built by plain concatenation, so a value set from outside must end with a
        /// backslash. For example, "D:\App\" gives "D:\App\Localdata\orders.dat". While it is
        /// empty, the path helpers that don't call CreateSystemPath resolve "Localdata\" against
        /// the process's current directory.
        /// </summary>
        public string SystemPath = "";
        /// <summary>
        /// Caches loaded assemblies keyed by full file path, so each file is passed to
        /// Assembly.LoadFile at most once per instance.
        /// </summary>
        Hashtable _htAssembly = new Hashtable();
        public SaveDataToFile()
        {
        }
        /// <summary>
        /// Walks the folder tree depth first, adding each folder's files before descending, and
        /// returns the same list it was given. If any level throws, that call returns a fresh empty
        /// list. The parent then carries on with that new list, so the returned list holds only
        /// files added after the failure, while the list passed in keeps the earlier ones.
        /// </summary>
        List<FileInfo> GetpathAllFiles(DirectoryInfo PriPath, List<FileInfo> lstFile)
        {
            try
            {
                FileInfo[] files = PriPath.GetFiles();
                foreach (FileInfo tmpFile in files)
                {
                    lstFile.Add(tmpFile);
                }
                if (PriPath.GetDirectories().Length > 0)
                {
                    DirectoryInfo[] dirs = PriPath.GetDirectories();
                    foreach (DirectoryInfo tmpdir in dirs)
                    {
                        lstFile = GetpathAllFiles(tmpdir, lstFile);
                    }
                }
                return lstFile;
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
                return new List<FileInfo>();
            }
        }
        /// <summary>
        /// Gives the full form of SystemPath only when that folder exists. A missing folder, or a
        /// path that DirectoryInfo rejects (which includes the empty string), yields "".
        /// </summary>
        public string GetAppPath()
        {
            try
            {
                DirectoryInfo info = new DirectoryInfo(SystemPath);
                if (info.Exists)
                {
                    return info.FullName;
                }
            }
            catch (Exception)
            {
            }
            return "";
        }
        /// <summary>
        /// An empty name means the running executable. Any other name must match a file in
        /// SystemPath's folder, either by bare name or by full path, otherwise GetFilefullname
        /// returns "" and the method returns null.
        /// </summary>
        public Assembly getAssembly(string _filename)
        {
            Assembly _assemble;
            if (!_filename.Equals(""))
                _filename = GetFilefullname(_filename);
            else
                _filename = Application.ExecutablePath;
            if (_filename.Equals(""))
                return null;
            // The cache is keyed by the resolved full path, so "a.dll" and its full path share one
            // entry.
            if (_htAssembly.ContainsKey(_filename))
                return (Assembly)_htAssembly[_filename];
            else
            {
                _assemble = Assembly.LoadFile(_filename);
                _htAssembly.Add(_filename, _assemble);
                return _assemble;
            }
        }
        /// <summary>
        /// Lists only types whose direct base class is UserControl. A class deriving from another
        /// UserControl subclass is skipped. Errors from loading the assembly or reading its types
        /// are not caught here.
        /// </summary>
        public List<string> getAssemblyAtt(string _filename)
        {
            List<string> ControlNames = new List<string>();
            Assembly _assemble = getAssembly(_filename);
            if (_assemble != null)
            {
                foreach (Type _type in _assemble.GetTypes())
                {
                    if (_type.BaseType != null && _type.BaseType.Equals(typeof(UserControl)))
                    {
                        ControlNames.Add(_type.FullName);
                    }
                }
            }

            return ControlNames;
        }
        /// <summary>
        /// Returns the bare names of .exe and .dll files in SystemPath's folder, and only when its
        /// Localdata subfolder exists. Extensions are matched case-insensitively, while the
        /// exclusion names must match exactly, case included.
        /// </summary>
        public List<string> GetAppExeorDll()
        {
            List<string> AppName = new List<string>();
            try
            {
                DirectoryInfo dir = new DirectoryInfo(SystemPath + @"Localdata\");
                if (dir.Exists)
                {
                    // Localdata only proves the folder layout; the files themselves are listed
                    // from its parent, the SystemPath folder.
                    dir = dir.Parent;
                    FileInfo[] AppFile = dir.GetFiles();
                    foreach (FileInfo genfile in AppFile)
                    {
                        if (genfile.Extension.ToLower().Equals(".exe") || genfile.Extension.ToLower().Equals(".dll"))
                        {
                            if (!(genfile.Name.Equals("log4net.dll") || genfile.Name.Equals("NTools.dll") || genfile.Name.Equals("AxInterop.ShockwaveFlashObjects.dll") || genfile.Name.Equals("Interop.ShockwaveFlashObjects.dll") || genfile.Name.Equals("SourceGrid.Extensions.dll") || genfile.Name.Equals("Newtonsoft.Json.dll") || genfile.Name.Equals("CrystalUI.dll") || genfile.Name.Equals("DevAge.Core.dll") || genfile.Name.Equals("DevAge.Windows.Forms.dll") || genfile.Name.Equals("SourceGrid.dll") || genfile.Name.Equals("Studio.Data.bo.dll") || genfile.Name.Equals("Studio.Data.ToFile.dll") || genfile.Name.Equals("FastReport.dll") || genfile.Name.Equals("FastReport.bat") || genfile.Name.Equals("FastReport.Bars.dll") || genfile.Name.Equals("FastReport.Data.dll") || genfile.Name.Equals("FastReport.Design.dll") || genfile.Name.Equals("FastReport.Editor.dll") || genfile.Name.Equals("FastReport.MSChart.dll") || genfile.Name.Equals("FastReport.TypeEditors.dll") || genfile.Name.Equals("FastReport.Utils.dll") || genfile.Name.Equals("ZXing") || genfile.Name.Equals("ZXing.dll") || genfile.Name.Equals("ZXing.Net.dll")))
                                AppName.Add(genfile.Name);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return AppName;
        }
        /// <summary>
        /// Creates Localdata when missing, then searches its parent, the SystemPath folder, without
        /// descending into subfolders. Any error, like no match, gives "".
        /// </summary>
        private string GetFilefullname(string filename)
        {
            try
            {
                DirectoryInfo dir = new DirectoryInfo(SystemPath + @"Localdata\");
                FileInfo file;
                if (!dir.Exists)
                {
                    dir.Create();
                }
                dir = dir.Parent;
                FileInfo[] files = dir.GetFiles();
                for (int i = 0; i < files.Length; i++)
                {
                    file = files[i];
                    if (file.Name.Equals(filename) || file.FullName.Equals(filename))
                    {
                        return file.FullName;
                    }
                }
            }
            catch (Exception)
            {
            }
            return "";
        }
        /// <summary>
        /// Fills SystemPath only while it is empty, using the executable's folder plus a trailing
        /// backslash, so a path set from outside is never overwritten.
        /// </summary>
        void CreateSystemPath()
        {
            if (SystemPath.Equals(""))
            {
                try
                {
                    FileInfo info = new FileInfo(Application.ExecutablePath);
                    SystemPath = info.DirectoryName + @"\";

                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Maps a logical name to its data file: "orders" becomes SystemPath +
        /// "Localdata\orders.dat". As a side effect it creates Localdata, so even FileExist and the
        /// read methods create the folder. A failure there is ignored and the path is still
        /// returned.
        /// </summary>
        string GetFileString(string filename)
        {
            try
            {
                CreateSystemPath();
                DirectoryInfo dir = new DirectoryInfo(SystemPath + @"Localdata\");
                if (!dir.Exists)
                {
                    dir.Create();
                }
            }
            catch (Exception)
            {
            }
            return SystemPath + @"Localdata\" + filename + ".dat";
        }
        /// <summary>
        /// Any error while checking is reported as false rather than thrown.
        /// </summary>
        public bool FileExist(string filename)
        {
            string error = "";
            try
            {
                FileInfo fileinfo = new FileInfo(GetFileString(filename));
                if (fileinfo.Exists)
                {
                    return true;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                error = ex.ToString();
                return false;
            }
        }
        /// <summary>
        /// A missing file reads as an empty ArrayList, matching the way UpdateData deletes the file
        /// for an empty list. Other errors are rethrown after the stream is closed.
        /// </summary>
        public IList GetData(string filename)
        {
            Stream stream = null;
            string error = "";
            try
            {
                FileInfo fileinfo = new FileInfo(GetFileString(filename));
                if (fileinfo.Exists)
                {
                    stream = fileinfo.OpenRead();
                    BinaryFormatter bFormat = new BinaryFormatter();
                    // The outer layer is a serialized byte array; its contents are the compressed
                    // object graph that DecompressToObject unpacks.
                    byte[] compbyte = (byte[])bFormat.Deserialize(stream);
                    return (IList)DecompressToObject(compbyte);
                }
                else
                    return new ArrayList();
            }
            catch (Exception ex)
            {
                error = ex.ToString();
                throw;
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }

        }
        /// <summary>
        /// Same two-layer read as GetData, but a missing file gives null and the result is not
        /// cast, so any stored object can come back.
        /// </summary>
        public object GetobjectData(string filename)
        {
            Stream stream = null;
            string error = "";
            try
            {
                FileInfo fileinfo = new FileInfo(GetFileString(filename));
                if (fileinfo.Exists)
                {
                    stream = fileinfo.OpenRead();
                    BinaryFormatter bFormat = new BinaryFormatter();
                    byte[] compbyte = (byte[])bFormat.Deserialize(stream);
                    return DecompressToObject(compbyte);
                }
                else
                    return null;
            }
            catch (Exception ex)
            {
                error = ex.ToString();
                throw;
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }

        }
        /// <summary>
        /// Takes a full path as given, not a name under Localdata. The same ExDataBinder checks
        /// both the outer array and the inner object graph, so each type named in either layer must
        /// pass Allowed.
        /// </summary>
        public IList GetExData(string filename)
        {
            Stream stream = null;
            string error = "";
            try
            {
                FileInfo fileinfo = new FileInfo(filename);
                if (fileinfo.Exists)
                {
                    stream = fileinfo.OpenRead();
                    BinaryFormatter bFormat = new BinaryFormatter();
                    bFormat.Binder = new ExDataBinder();
                    byte[] compbyte = (byte[])bFormat.Deserialize(stream);
                    return (IList)DecompressToObject(compbyte, bFormat.Binder);
                }
                else
                    return new ArrayList();
            }
            catch (Exception ex)
            {
                error = ex.ToString();
                throw;
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }
        }
        /// <summary>
        /// Unlike the other overloads, an empty list deletes the file instead of saving it, so
        /// GetData later returns an empty ArrayList. A null list fails on Count and the exception
        /// is rethrown.
        /// </summary>
        public void UpdateData(string filename, IList lstData)
        {
            string error = "";
            try
            {
                FileInfo fileinfo = new FileInfo(GetFileString(filename));
                // A list to save replaces the old file only once it is written whole.
                if (fileinfo.Exists && lstData.Count == 0)
                {
                    fileinfo.Delete();
                }
                if (lstData.Count > 0)
                {
                    SaveData(filename, lstData);
                }
            }
            catch (Exception ex)
            {
                error = ex.ToString();
                throw;
            }
        }
        /// <summary>
        /// A null value deletes the file, and anything else is saved compressed. An argument whose
        /// static type is byte[] or IList binds to those more specific overloads instead.
        /// </summary>
        public void UpdateData(string filename, object lstData)
        {
            string error = "";
            try
            {
                FileInfo fileinfo = new FileInfo(GetFileString(filename));
                if (fileinfo.Exists && lstData == null)
                {
                    fileinfo.Delete();
                }
                if (lstData != null)
                {
                    SaveData(filename, lstData);
                }
            }
            catch (Exception ex)
            {
                error = ex.ToString();
                throw;
            }
        }
        /// <summary>
        /// Unlike the other overloads, the array is stored without the Deflate layer, so the file
        /// holds the array itself rather than a compressed object graph.
        /// </summary>
        public void UpdateData(string filename, byte[] _data)
        {
            string error = "";
            try
            {
                FileInfo fileinfo = new FileInfo(GetFileString(filename));
                if (fileinfo.Exists && _data == null)
                {
                    fileinfo.Delete();
                }
                if (_data != null)
                {
                    SaveData(filename, _data);
                }
            }
            catch (Exception ex)
            {
                error = ex.ToString();
                throw;
            }
        }
        /// <summary>
        /// Full-path counterpart of UpdateData for lists: an empty list deletes the file at that
        /// path, and a non-empty one is written through SaveExData.
        /// </summary>
        public void UpdateExData(string filename, IList lstData)
        {
            string error = "";
            try
            {
                FileInfo fileinfo = new FileInfo(filename);
                if (fileinfo.Exists && lstData.Count == 0)
                {
                    fileinfo.Delete();
                }
                if (lstData.Count > 0)
                {
                    SaveExData(filename, lstData);
                }
            }
            catch (Exception ex)
            {
                error = ex.ToString();
                throw;
            }
        }
        /// <summary>
        /// Writes the full path plus ".new", closes it, and only then replaces the target.
        /// ReplaceFile sits after the finally block, so an exception skips it and leaves the old
        /// file unchanged.
        /// </summary>
        void SaveExData(string filename, IList lstSave)
        {
            Stream stream = null;
            try
            {
                // FileInfo.Create overwrites a ".new" file left behind by an earlier failed write.
                FileInfo fileinfo = new FileInfo(filename + ".new");
                stream = fileinfo.Create();
                BinaryFormatter bFomat = new BinaryFormatter();
                byte[] compbyte = CompressedToBytes(lstSave);
                bFomat.Serialize(stream, compbyte);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }
            ReplaceFile(filename);
        }
        /// <summary>
        /// Same write-then-replace order as SaveExData, with the path taken from GetFileString. The
        /// stream must be closed before ReplaceFile, or the open handle would block the swap.
        /// </summary>
        void SaveData(string filename, IList lstSave)
        {
            Stream stream = null;
            try
            {
                FileInfo fileinfo = new FileInfo(GetFileString(filename) + ".new");
                stream = fileinfo.Create();
                BinaryFormatter bFomat = new BinaryFormatter();
                byte[] compbyte = CompressedToBytes(lstSave);
                bFomat.Serialize(stream, compbyte);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }
            ReplaceFile(GetFileString(filename));
        }
        /// <summary>
        /// Identical to the list overload except for the parameter type, which lets any
        /// serializable object be stored.
        /// </summary>
        void SaveData(string filename, object lstSave)
        {
            Stream stream = null;
            try
            {
                FileInfo fileinfo = new FileInfo(GetFileString(filename) + ".new");
                stream = fileinfo.Create();
                BinaryFormatter bFomat = new BinaryFormatter();
                byte[] compbyte = CompressedToBytes(lstSave);
                bFomat.Serialize(stream, compbyte);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }
            ReplaceFile(GetFileString(filename));
        }
        /// <summary>
        /// Serializes the given array directly, without calling CompressedToBytes.
        /// </summary>
        void SaveData(string filename, byte[] _data)
        {
            Stream stream = null;
            try
            {
                FileInfo fileinfo = new FileInfo(GetFileString(filename) + ".new");
                stream = fileinfo.Create();
                BinaryFormatter bFomat = new BinaryFormatter();
                bFomat.Serialize(stream, _data);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }
            ReplaceFile(GetFileString(filename));
        }
        /// <summary>
        /// The DeflateStream is opened with leaveOpen true so the MemoryStream is still usable
        /// after the DeflateStream closes.
        /// </summary>
        private byte[] CompressedToBytes(object obj)
        {
            MemoryStream ms = new MemoryStream();

            DeflateStream ds = new DeflateStream(ms, CompressionMode.Compress, true);
            try
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(ds, obj);
                // Closing the DeflateStream flushes its last compressed block; reading ms before
                // this would give a truncated array.
                ds.Close();
                byte[] bytes = ms.ToArray();
                ms.Close();
                return bytes;
            }
            catch (Exception)
            {
                ds.Close();
                ms.Close();
                throw;
            }
        }
        /// <summary>
        /// With the default null binder, types resolve normally. GetExData passes its ExDataBinder
        /// so the inner graph is checked as well.
        /// </summary>
        public object DecompressToObject(byte[] ary, SerializationBinder binder = null)
        {
            MemoryStream ms = new MemoryStream(ary);
            DeflateStream ds = new DeflateStream(ms, CompressionMode.Decompress);
            try
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.Binder = binder;
                object myobj = bf.Deserialize(ds);
                ds.Close();
                ms.Close();
                return myobj;
            }
            catch (Exception)
            {
                ds.Close();
                ms.Close();
                throw;
            }
        }
        /// <summary>
        /// Puts the newly written filename + ".new" in the place of filename, so that a failed
        /// write leaves the old file whole.
        /// </summary>
        static void ReplaceFile(string filename)
        {
            // File.Replace needs an existing destination, so a first save moves the new file into
            // place instead. The null argument means no backup copy is kept.
            if (File.Exists(filename))
                File.Replace(filename + ".new", filename, null);
            else
                File.Move(filename + ".new", filename);
        }
        /// <summary>
        /// Lets a data file read by path hold only plain values, lists and the types of the
        /// application's own assemblies (those in its folder), so that reading it runs no other
        /// type's code.
        /// </summary>
        class ExDataBinder : SerializationBinder
        {
            /// <summary>
            /// Resolves the type with throwOnError true, so an unknown type fails here, then
            /// rejects any type that Allowed refuses by throwing a SerializationException that
            /// carries its name.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName, true);
                if (!Allowed(type))
                    throw new SerializationException(type.FullName);
                return type;
            }
            /// <summary>
            /// Arrays are checked through their element type, and generics only as List&lt;T&gt;
            /// with allowed arguments. For example, List&lt;int[]&gt; passes, while
            /// Dictionary&lt;string,int&gt; fails. Any other type passes if it is a primitive,
            /// string, DateTime, decimal or ArrayList, or if a file with its assembly's file name
            /// exists in the application base folder.
            /// </summary>
            static bool Allowed(Type type)
            {
                if (type.IsArray)
                    return Allowed(type.GetElementType());
                if (type.IsGenericType)
                    return type.GetGenericTypeDefinition() == typeof(List<>) && Array.TrueForAll(type.GetGenericArguments(), Allowed);
                return type.IsPrimitive || type == typeof(string) || type == typeof(DateTime) || type == typeof(decimal) || type == typeof(ArrayList)
                    || File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.GetFileName(type.Assembly.Location)));
            }
        }
    }
}
