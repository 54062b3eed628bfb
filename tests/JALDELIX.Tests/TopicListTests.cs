using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using InfoExchange;
using JALDELIX.Data.Base;
using JALDELIX.Data.Exchange;
using JALDELIX.Server.Remoting;
using Xunit;

namespace JALDELIX.Tests
{
    public class TopicListTests : IDisposable
    {
        readonly Remote remote = new Remote().AsClient("A");
        readonly string storeA = Temp.ClientStore();
        readonly List<string> said = new List<string>();
        Form form;

        TopicList Open()
        {
            form?.Dispose();
            form = new Form { Size = new Size(800, 650) };
            var list = new TopicList { Dock = DockStyle.Fill };
            form.Controls.Add(list);
            form.Show();
            Application.DoEvents();
            return list;
        }

        public void Dispose()
        {
            form?.Dispose();
            remote.Dispose();
        }

        static SourceGrid.Grid Grid(TopicList l) => Ui.Get<SourceGrid.Grid>(l, "gridData");
        static ToolStripItem Item(TopicList l, string name) => Ui.Get<ToolStripItem>(l, name);
        static IList Topics() => SaveData.getInstance().getData(typeof(JALDELIX_TopicInfo).ToString());
        static JALDELIX_TopicInfo Topic(int i) => (JALDELIX_TopicInfo)Topics()[i];

        static JALDELIX_TopicInfo Stored(string id, string creater, int sendFlag = 1, params JALDELIX_RevertInfo[] replies)
        {
            var ti = new JALDELIX_TopicInfo { ID = id, CreaterID = creater, TitleInfo = "title " + id, IMContent = "text " + id, SendFlag = sendFlag, RevertFlag = replies.Length > 0 ? 1 : 0 };
            foreach (var r in replies) ti.RevertInfo.Add(r);
            SaveData.getInstance().Save(ti);
            return ti;
        }

        static JALDELIX_RevertInfo Reply(string id, string topicId, string from, int sendFlag = 1) =>
            new JALDELIX_RevertInfo { ID = id, TopicID = topicId, RevertID = from, TitleInfo = "re " + id, SendFlag = sendFlag };

        void Fill(Form f, string title, string text)
        {
            Ui.Find<TextBox>(f, "txtTitle").Text = title;
            Ui.Find<TextBox>(f, "txtIm").Text = text;
        }

        [Fact]
        public void CreateAMessageAndEditItWhileUnsent()
        {
            SaveData.getInstance().Save(new ArrayList { new BaseTopicType { ID = "n", Name = "通知" } });
            string file = Temp.DialogFile("plan.txt");
            File.WriteAllText(file, "attached");
            TopicList list = Open();

            Ui.Answering(() => Item(list, "tsbCreate").PerformClick(), f => Ui.Find<Button>(f, "btnCancel").PerformClick());
            Assert.Empty(Topics());

            Ui.Answering(() => Item(list, "tsbCreate").PerformClick(), f =>
            {
                Fill(f, "hello", "body");
                Ui.Find<ComboBox>(f, "cbType").SelectedIndex = 0;
                Ui.Find<CheckBox>(f, "chkLevel").Checked = true;
                Ui.Find<Button>(f, "btnAddAs").PerformClick();
                Ui.Find<Button>(f, "btnOK").PerformClick();
            }, Ui.ChooseFile(file));
            JALDELIX_TopicInfo ti = Topic(0);
            Assert.Equal(new object[] { "hello", "body", "n", 1, "A", 0, true, 1 }, new object[] { ti.TitleInfo, ti.IMContent, ti.TopicType, ti.LevelType, ti.CreaterID, ti.SendFlag, ti.NewFlag, ti.AccessoriesFlag });
            Assert.Equal("attached", System.Text.Encoding.UTF8.GetString(((JALDELIX_Accessories)ti.Accessories[0]).AcceContent));
            Assert.Equal("hello", Grid(list)[1, 5].Value);

            Ui.Answering(() => Ui.ClickCell(Grid(list), 1, 5, twice: true), f => { Fill(f, "changed", "body"); Ui.Find<Button>(f, "btnOK").PerformClick(); });
            Assert.Single(Topics());
            Assert.Equal("changed", Topic(0).TitleInfo);
            Assert.Equal(ti.ID, Topic(0).ID);
        }

        [Fact]
        public void ReplyToAnotherPersonsMessageAndEditTheUnsentReply()
        {
            Stored("t1", "B");
            TopicList list = Open();
            Ui.ClickCell(Grid(list), 1, 5);
            Assert.True(Item(list, "tsbRe").Enabled);

            Ui.Answering(() => Item(list, "tsbRe").PerformClick(), f => { Fill(f, "re", "agreed"); Ui.Find<Button>(f, "btnOK").PerformClick(); });
            var reply = (JALDELIX_RevertInfo)Topic(0).RevertInfo[0];
            Assert.Equal(new object[] { 1, "t1", "A", 0, "agreed" }, new object[] { Topic(0).RevertFlag, reply.TopicID, reply.RevertID, reply.SendFlag, reply.IMContent });

            Ui.ClickCell(Grid(list), 1, 1);
            Ui.Answering(() => Ui.ClickCell(Grid(list), 2, 5, twice: true), f => { Fill(f, "re2", "changed"); Ui.Find<Button>(f, "btnOK").PerformClick(); });
            Assert.Single(Topic(0).RevertInfo);
            Assert.Equal("changed", ((JALDELIX_RevertInfo)Topic(0).RevertInfo[0]).IMContent);
        }

        [Fact]
        public void SendAndReceiveBetweenTwoUsers()
        {
            Stored("local", "A", sendFlag: 0).NewFlag = true;
            Ui.Answering(() => Item(Open(), "tsbSendOrGet").PerformClick(), Ui.Ok(said));
            string serverId = Topic(0).ID;
            Assert.NotEqual("local", serverId);
            Assert.Equal(1, Topic(0).SendFlag);

            remote.AsClient("B");
            Temp.ClientStore();
            TopicList listB = Open();
            Ui.Answering(() => Item(listB, "tsbSendOrGet").PerformClick(), Ui.Ok(said));
            Assert.Equal(serverId, Topic(0).ID);
            JALDELIX_TopicInfo atB = Topic(0);
            atB.RevertInfo.Add(Reply("r-local", serverId, "B", sendFlag: 0));
            SaveData.getInstance().Save(atB);
            Ui.Answering(() => Item(listB, "tsbSendOrGet").PerformClick(), Ui.Ok(said));
            Assert.Equal(1, ((JALDELIX_RevertInfo)Topic(0).RevertInfo[0]).SendFlag);

            remote.AsClient("A");
            SaveData.getInstance();
            Studio.Data.ToFile.SaveDataToFile.getInstance().SystemPath = storeA;
            Ui.Answering(() => Item(Open(), "tsbSendOrGet").PerformClick(), Ui.Ok(said));
            Assert.Single(Topics());
            Assert.Equal("B", ((JALDELIX_RevertInfo)Topic(0).RevertInfo[0]).RevertID);
            Assert.Equal(new[] { "发送、接受信息成功！", "发送、接受信息成功！", "发送、接受信息成功！", "发送、接受信息成功！" }, said);
        }

        [Fact]
        public void SendOnlyThenReceiveOnly()
        {
            remote.Provider.CreatePersonTopic(new JALDELIX_TopicInfo { CreaterID = "B", TitleInfo = "from B" });
            Stored("local", "A", sendFlag: 0);
            TopicList list = Open();

            Ui.Answering(() => Item(list, "tsbSend").PerformClick(), Ui.Ok(said));
            Assert.Single(Topics());
            Assert.Equal(1, Topic(0).SendFlag);
            Assert.Single(remote.Provider.getPersonReceiptInfo("B"));

            Ui.Answering(() => Item(list, "tsbGet").PerformClick(), Ui.Ok(said));
            Assert.Equal(2, Topics().Count);
            Assert.Equal(3, Grid(list).RowsCount);
            Assert.Equal(new[] { "发送信息成功！", "接受信息成功！" }, said);
        }

        [Fact]
        public void DeleteAnUnsentTopicAndReply()
        {
            Stored("mine", "A", sendFlag: 0).NewFlag = true;
            Stored("theirs", "B", 1, Reply("r1", "theirs", "A", sendFlag: 0));
            TopicList list = Open();
            var grid = Grid(list);
            int mine = grid[1, 5].Value.Equals("title mine") ? 1 : 2;

            Ui.ClickCell(grid, mine, 5);
            Ui.Answering(() => Item(list, "tsbDel").PerformClick(), Ui.Ok(said));
            Assert.Single(Topics());
            Ui.Answering(() => Item(list, "tsbDel").PerformClick(), Ui.Ok(said));

            Ui.ClickCell(grid, 1, 1);
            Ui.ClickCell(grid, 2, 5);
            Ui.Answering(() => Item(list, "tsbDel").PerformClick(), Ui.Ok(said));
            Assert.Empty(Topic(0).RevertInfo);
            Assert.Equal(0, Topic(0).RevertFlag);
            Assert.Equal(new[] { "删除成功！", "请选择违章信息！", "删除成功！" }, said);
        }

        [Fact]
        public void SelectedRowShowsItsTextAndAttachmentsOpenAndSave()
        {
            var ti = Stored("t1", "B");
            ti.Accessories.Add(new JALDELIX_Accessories { FileName = "a.txt", AcceContent = new byte[] { 1, 2, 3 } });
            ti.AccessoriesFlag = 1;
            SaveData.getInstance().Save(ti);
            TopicList list = Open();

            Ui.ClickCell(Grid(list), 1, 5);
            Assert.Equal("总部", Item(list, "tslCreater").Text);
            Assert.Equal("title t1", Item(list, "tslTitle").Text);
            Assert.Equal("       text t1", Ui.Get<TextBox>(list, "txtIm").Text);

            var items = ((ToolStripDropDownButton)Item(list, "tsdbAs")).DropDownItems;
            Assert.Equal("a.txt", items[0].Text);
            // No program here opens a file, so after writing it the client says so in a box.
            Ui.Answering(() => items[0].PerformClick(), Ui.Ok(new List<string>()));
            string opened = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "temp", "a.txt");
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(opened));
            File.Delete(opened);

            string saved = Temp.DialogFile("copy.txt");
            Ui.Answering(() => items[2].PerformClick(), Ui.ChooseFile(saved));
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(saved));
        }

        [Fact]
        public void OfflineTheListShowsAndSyncStaysOff()
        {
            Stored("t1", "B");
            Global.OnLine = false;
            TopicList list = Open();
            Assert.Equal(2, Grid(list).RowsCount);
            Ui.ClickCell(Grid(list), 0, 5);
            Assert.False(Item(list, "tsbSendOrGet").Enabled);
        }

        [Fact]
        public void RepliesExpandAndCollapseUnderTheirTopic()
        {
            Stored("t1", "B", 1, Reply("r1", "t1", "A"), Reply("r2", "t1", "C"));
            var grid = Grid(Open());
            Ui.ClickCell(grid, 1, 1);
            Assert.Equal(4, grid.RowsCount);
            Assert.Equal("re r2", grid[3, 5].Value);
            Ui.ClickCell(grid, 1, 1);
            Assert.Equal(2, grid.RowsCount);
        }

        [Fact]
        public void TheListFiltersByMessageType()
        {
            SaveData.getInstance().Save(new ArrayList { new BaseTopicType { ID = "n", Name = "通知" }, new BaseTopicType { ID = "s", Name = "安全" } });
            Stored("t1", "B").TopicType = "n";
            SaveData.getInstance().Save(new JALDELIX_TopicInfo { ID = "t2", CreaterID = "B", TopicType = "s", SendFlag = 1 });
            Stored("t3", "B");
            TopicList list = Open();
            var box = (ToolStripComboBox)Item(list, "tsbComType");
            Assert.Equal(new object[] { "全部", "通知", "安全" }, new ArrayList(box.Items).ToArray());
            Assert.Equal(4, Grid(list).RowsCount);

            box.SelectedIndex = 2;
            Assert.Equal(2, Grid(list).RowsCount);
            Assert.Equal("安全", Grid(list)[1, 4].Value);
        }
    }
}
