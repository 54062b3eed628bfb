using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using JALDELIX.Server.Remoting;
using Xunit;

namespace JALDELIX.Tests
{
    public class ServerConfigTests
    {
        [Fact]
        public void SavedTypeAndPortLoadBack()
        {
            Directory.SetCurrentDirectory(Temp.Folder());
            new ServerConfig { strType = CHANNELTYPE.HTTP.ToString(), iPort = 9123 }.Save();
            var loaded = new ServerConfig();
            loaded.Load();
            Assert.Equal("HTTP", loaded.strType);
            Assert.Equal(9123, loaded.iPort);
        }

        [Fact]
        public void FileOfAnotherTypeIsRefused()
        {
            Directory.SetCurrentDirectory(Temp.Folder());
            using (var s = File.Create(ServerConfig.GetConfigFilePath()))
                new BinaryFormatter().Serialize(s, new System.Collections.ArrayList { "HTTP", 1 });
            var loaded = new ServerConfig();
            loaded.Load();
            Assert.Equal("TCP", loaded.strType);
            Assert.Equal(8888, loaded.iPort);
        }
    }
}
