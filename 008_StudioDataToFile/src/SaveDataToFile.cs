using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections;
using System.IO.Compression;

namespace Studio.Data.ToFile
{
    public class SaveDataToFile
    {
        private static SaveDataToFile instance;
        public static SaveDataToFile getInstance()
        {
            if (instance == null)
                instance = new SaveDataToFile();
            return instance;
        }
        public string SystemPath = "";
        Hashtable _htAssembly = new Hashtable();
        public SaveDataToFile()
        {
        }
        List<FileInfo> GetpathAllFiles(DirectoryInfo PriPath, List<FileInfo> lstFile)
        {
            try
            {
                FileInfo[] Fi1 = PriPath.GetFiles();
                foreach (FileInfo tmpFile in Fi1)
                {
                    lstFile.Add(tmpFile);
                }
                if (PriPath.GetDirectories().Length > 0)
                {
                    DirectoryInfo[] Di1 = PriPath.GetDirectories();
                    foreach (DirectoryInfo tmpdir in Di1)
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
        public Assembly getAssembly(string _filename)
        {
            Assembly _assemble;
            if (!_filename.Equals(""))
                _filename = GetFilefullname(_filename);
            else
                _filename = Application.ExecutablePath;
            if (_htAssembly.ContainsKey(_filename))
                return (Assembly)_htAssembly[_filename];
            else
            {
                _assemble = Assembly.LoadFile(_filename);
                _htAssembly.Add(_filename, _assemble);
                return _assemble;
            }
        }
        public List<string> getAssemblyAtt(string _filename)
        {
            List<string> AspxAtt = new List<string>();
            Assembly _assemble = getAssembly(_filename);
            if (_assemble != null)
            {
                foreach (Type _att in _assemble.GetTypes())
                {
                    if (_att.BaseType != null && _att.BaseType.Equals(typeof(UserControl)))
                    {
                        AspxAtt.Add(_att.FullName);
                    }
                }
            }

            return AspxAtt;
        }
        public List<string> GetAppExeorDll()
        {
            List<string> AppName = new List<string>();
            try
            {
                DirectoryInfo dir = new DirectoryInfo(SystemPath + @"Localdata\");
                if (dir.Exists)
                {
                    dir = dir.Parent;
                    FileInfo[] AppFile = dir.GetFiles();
                    foreach (FileInfo genfile in AppFile)
                    {
                        if (genfile.Extension.ToLower().Equals(".exe") || genfile.Extension.ToLower().Equals(".dll"))
                        {
                            if (!(genfile.Name.Equals("log4net.dll") || genfile.Name.Equals("NTools.dll") || genfile.Name.Equals("AxInterop.ShockwaveFlashObjects.dll") || genfile.Name.Equals("Interop.ShockwaveFlashObjects.dll") || genfile.Name.Equals("SourceGrid.Extensions.dll") || genfile.Name.Equals("Newtonsoft.Json.dll") || genfile.Name.Equals("CrystalUI.dll") || genfile.Name.Equals("DevAge.Core.dll") || genfile.Name.Equals("DevAge.Windows.Forms.dll") || genfile.Name.Equals("SourceGrid.dll") || genfile.Name.Equals("Studio.Data.bo.dll") || genfile.Name.Equals("Studio.Data.ToFile.dll") || genfile.Name.Equals("FastReport") || genfile.Name.Equals("FastReport.bat") || genfile.Name.Equals("FastReport.Bars") || genfile.Name.Equals("FastReport.Data") || genfile.Name.Equals("FastReport.Design") || genfile.Name.Equals("FastReport.Editor") || genfile.Name.Equals("FastReport.MSChart") || genfile.Name.Equals("FastReport.TypeEditors") || genfile.Name.Equals("FastReport.Utils") || genfile.Name.Equals("ZXing") || genfile.Name.Equals("ZXing.dll") || genfile.Name.Equals("ZXing.Net.dll")))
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
            string _filename = SystemPath + @"Localdata\" + filename + ".dat";
            return _filename;
        }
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
                    object obj = (object)bFormat.Deserialize(stream);
                    byte[] compbyte = (byte[])obj;
                    return (IList)DecompressToObject(compbyte);
                }
                else
                    return new ArrayList();
            }
            catch (Exception ex)
            {
                error = ex.ToString();
                return new ArrayList();
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }

        }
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
                    object obj = (object)bFormat.Deserialize(stream);
                    byte[] compbyte = (byte[])obj;
                    return DecompressToObject(compbyte);
                }
                else
                    return null;
            }
            catch (Exception ex)
            {
                error = ex.ToString();
                return null;
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }

        }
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
                    object obj = (object)bFormat.Deserialize(stream);
                    byte[] compbyte = (byte[])obj;
                    return (IList)DecompressToObject(compbyte);
                }
                else
                    return new ArrayList();
            }
            catch (Exception ex)
            {
                error = ex.ToString();
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }
            return new ArrayList();
        }
        public void UpdateData(string filename, IList lstData)
        {
            string error = "";
            try
            {
                FileInfo fileinfo = new FileInfo(GetFileString(filename));
                if (fileinfo.Exists)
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
            }
        }
        public void UpdateData(string filename, object lstData)
        {
            string error = "";
            try
            {
                FileInfo fileinfo = new FileInfo(GetFileString(filename));
                if (fileinfo.Exists)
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
            }
        }
        public void UpdateData(string filename, byte[] _data)
        {
            string error = "";
            try
            {
                FileInfo fileinfo = new FileInfo(GetFileString(filename));
                if (fileinfo.Exists)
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
            }
        }
        public void UpdateExData(string filename, IList lstData)
        {
            string error = "";
            try
            {
                FileInfo fileinfo = new FileInfo(filename);
                if (fileinfo.Exists)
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
            }
        }
        void SaveExData(string filename, IList lstSave)
        {
            Stream stream = null;
            try
            {
                FileInfo fileinfo = new FileInfo(filename);
                stream = fileinfo.OpenWrite();
                BinaryFormatter bFomat = new BinaryFormatter();
                byte[] compbyte = CompressedToBytes(lstSave);
                bFomat.Serialize(stream, (object)compbyte);
            }
            catch (Exception)
            {
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }
        }
        void SaveData(string filename, IList lstSave)
        {
            Stream stream = null;
            try
            {
                FileInfo fileinfo = new FileInfo(GetFileString(filename));
                stream = fileinfo.OpenWrite();
                BinaryFormatter bFomat = new BinaryFormatter();
                byte[] compbyte = CompressedToBytes(lstSave);
                bFomat.Serialize(stream, (object)compbyte);
            }
            catch (Exception)
            {
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }
        }
        void SaveData(string filename, object lstSave)
        {
            Stream stream = null;
            try
            {
                FileInfo fileinfo = new FileInfo(GetFileString(filename));
                stream = fileinfo.OpenWrite();
                BinaryFormatter bFomat = new BinaryFormatter();
                byte[] compbyte = CompressedToBytes(lstSave);
                bFomat.Serialize(stream, (object)compbyte);
            }
            catch (Exception)
            {
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }
        }
        void SaveData(string filename, byte[] _data)
        {
            Stream stream = null;
            try
            {
                FileInfo fileinfo = new FileInfo(GetFileString(filename));
                stream = fileinfo.OpenWrite();
                BinaryFormatter bFomat = new BinaryFormatter();
                bFomat.Serialize(stream, _data);
            }
            catch (Exception)
            {
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }
        }
        private byte[] CompressedToBytes(object obj)
        {
            MemoryStream ms = new MemoryStream();

            DeflateStream ds = new DeflateStream(ms, CompressionMode.Compress, true);
            try
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(ds, obj);
                ds.Close();
                byte[] bytes = ms.ToArray();
                ms.Close();
                return bytes;
            }
            catch (Exception)
            {
                ds.Close();
                ms.Close();
            }
            return null;
        }
        public object DecompressToObject(byte[] ary)
        {
            MemoryStream ms = new MemoryStream(ary);
            DeflateStream ds = new DeflateStream(ms, CompressionMode.Decompress);
            try
            {
                BinaryFormatter bf = new BinaryFormatter();
                object myobj = bf.Deserialize(ds);
                ds.Close();
                ms.Close();
                return myobj;
            }
            catch (Exception)
            {
                ds.Close();
                ms.Close();
            }
            return null;
        }
    }
}
