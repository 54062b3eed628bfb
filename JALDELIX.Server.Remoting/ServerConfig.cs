using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace JALDELIX.Server.Remoting
{
    [Serializable]
    public class ServerConfig
    {
		public string strType;
        public int iPort;

        public ServerConfig()
        {
            strType = CHANNELTYPE.TCP.ToString();
            iPort = 8888;
        }


        public static string GetConfigFilePath()
        {
            return "ServerProviderConfig.dat";
        }

        public void Copy(ServerConfig config)
        {
            if (config == null) return;
            this.strType = config.strType;
            this.iPort = config.iPort;
        }

        public void Save()
        {
            Stream s = null;
            string msg = "";
            try
            {
                FileInfo fileInfo = new FileInfo(GetConfigFilePath());
                s = fileInfo.OpenWrite();
                BinaryFormatter formater = new BinaryFormatter();
                formater.Serialize(s, this);
            }
            catch (Exception ex)
            {
                msg = ex.ToString();
            }
            finally
            {
                if (s != null) s.Close();
            }
        }

        public void Load()
        {
            Stream s = null;
            string msg = "";
            try
            {
                FileInfo fileInfo = new FileInfo(GetConfigFilePath());
                s = fileInfo.OpenRead();
                BinaryFormatter formater = new BinaryFormatter();
                formater.Binder = new ServerConfigBinder();
                ServerConfig config = (ServerConfig)formater.Deserialize(s);
                Copy(config);
            }
            catch (Exception ex)
            {
                msg = ex.ToString();
            }
            finally
            {
                if (s != null) s.Close();
            }
        }

        private sealed class ServerConfigBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(ServerConfig).FullName)
                    return typeof(ServerConfig);
                throw new SerializationException("Unexpected type in configuration file: " + typeName);
            }
        }
    }
}
