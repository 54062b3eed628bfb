using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using JALDELIX.Assemblys;
using JALDELIX.Data.Base;
using JALDELIX.Data.Exchange;
using JALDELIX.Server.Remoting;
using Xunit;

namespace JALDELIX.Tests
{
    public class ClientTests
    {

        [Fact]
        public void StartsOfflineWithoutAServerAndOnlineWithOne()
        {
            Temp.ClientStore();
            using (var remote = new Remote())
            {
                Program.Start("111100001234", "张三", remote.Url);
                Assert.True(Global.OnLine);
                Assert.Equal("111100001234", Global.user.CardNO);
                Assert.Equal("111100001234", Global.Userid);
            }
            // A port no server listened on: a stopped server's open connections may still answer.
            Program.Start("111100001234", "张三", "tcp://localhost:" + Remote.FreePort() + "/JALDELIXServerProvider");
            Assert.False(Global.OnLine);
            using (var main = new MainForm())
            {
                var list = (InfoExchange.TopicList)main.Controls[0];
                Assert.False(Ui.Get<ToolStripButton>(list, "tsbSendOrGet").Enabled);
            }
        }

        [Fact]
        public void UploadMenuSendsLocalRecordsAndSaysWhatHappened()
        {
            Temp.ClientStore();
            using (var remote = new Remote())
            using (var main = new MainForm())
            {
                Program.Start("A", "a", remote.Url);
                SaveData.getInstance().Save(new ArrayList { new JALDELIX_GSInfo { ID = "g1", NewFlag = true } });
                main.Show();
                var said = new List<string>();
                Ui.Answering(() => Ui.Get<ToolStripMenuItem>(main, "tsmUpLoad").PerformClick(), Ui.Ok(said));
                Assert.Single(ServerProvider.store.GetData(typeof(JALDELIX_GSInfo).ToString()));
                Assert.Contains("UpLoadGSInfo", said[0]);
                Assert.EndsWith("失败：", said[0]);
            }
        }

        [Fact]
        public void ResourcesLoadByName()
        {
            Assert.NotNull(JALDELIX.Assemblys.Properties.Resources.App);
            Assert.NotNull(JALDELIX.Assemblys.Properties.Resources.loginBG);
        }
    }
}
