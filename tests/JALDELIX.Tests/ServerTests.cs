using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using JALDELIX.Data.Base;
using JALDELIX.Data.Exchange;
using JALDELIX.Data.WR;
using JALDELIX.Server.Data.Core;
using JALDELIX.Server.Remoting;
using Studio.Data.ToFile;
using Xunit;

namespace JALDELIX.Tests
{
    public class ServerTests
    {
        [Theory]
        [InlineData(CHANNELTYPE.TCP)]
        [InlineData(CHANNELTYPE.HTTP)]
        public void ServesTheProviderUntilStopped(CHANNELTYPE type)
        {
            var remote = new Remote(type);
            var topic = remote.Provider.CreatePersonTopic(new JALDELIX_TopicInfo { ID = "local", CreaterID = "A", TitleInfo = "t" });
            Assert.Equal(1, topic.SendFlag);
            Assert.NotEqual("local", topic.ID);
            Assert.Single(remote.Provider.getPersonReceiptInfo("B"));

            remote.Dispose();
            Assert.Throws<SocketException>(() => new TcpClient("127.0.0.1", remote.Server.iPort));
        }

        /// <summary>Standard input whose Enter comes once a client has called the server.</summary>
        class EnterAfterACall : StringReader
        {
            readonly string url;
            public IList Answer;

            public EnterAfterACall(string url) : base("") { this.url = url; }

            public override string ReadLine()
            {
                Answer = ((IServerProvider)Activator.GetObject(typeof(IServerProvider), url)).getPersonReceiptInfo("x");
                return "";
            }
        }

        [Fact]
        public void ProgramStoresItsArgumentsAndStartsFromThemUntilEnter()
        {
            Directory.SetCurrentDirectory(Temp.Folder());
            int port = Remote.FreePort();
            string url = "tcp://localhost:" + port + "/JALDELIXServerProvider";
            TextReader stdin = Console.In;
            TextWriter stdout = Console.Out;
            try
            {
                foreach (var args in new[] { new[] { "tcp", port.ToString() }, new string[0] })
                {
                    // The second call names the host anew, so it opens a connection to the new server.
                    var enter = new EnterAfterACall(args.Length == 0 ? url.Replace("localhost", "127.0.0.1") : url);
                    var output = new StringWriter();
                    Console.SetIn(enter);
                    Console.SetOut(output);
                    typeof(JALDELIXServer).Assembly.EntryPoint.Invoke(null, new object[] { args });
                    Assert.Contains(url, output.ToString());
                    Assert.NotNull(enter.Answer);
                }
            }
            finally
            {
                Console.SetIn(stdin);
                Console.SetOut(stdout);
            }
            Assert.Throws<SocketException>(() => new TcpClient("127.0.0.1", port));
        }

        static JALDELIXStudyCourseWareRecord Study(string id, string user = "A") => new JALDELIXStudyCourseWareRecord { ID = id, UserID = user };

        static List<string> Ids(IList lst)
        {
            var ids = new List<string>();
            foreach (JALDELIXRecord r in lst) ids.Add(r.ID);
            ids.Sort();
            return ids;
        }

        [Fact]
        public void UpLoadDataReconcilesLocalRecordsWithTheServer()
        {
            using (new Remote().AsClient("A"))
            {
                Temp.ClientStore();
                string type = typeof(JALDELIXStudyCourseWareRecord).ToString();
                ServerProvider.store.UpdateData(type, new ArrayList { Study("s1"), Study("s2"), Study("s3", "B"), Study("d1") });
                var n1 = Study("n1"); n1.NewFlag = true;
                var s1 = Study("s1"); s1.UpdateFlag = true;
                var d1 = Study("d1"); d1.DeleFlag = true;
                SaveData.getInstance().Save(new ArrayList { n1, s1, d1 });

                Assert.True(new UpLoadData().UpLoadStudyCourseWareRecord());

                IList server = ServerProvider.store.GetData(type);
                List<string> local = Ids(SaveData.getInstance().getData(type));
                string n1OnServer = local.Find(id => id != "s1" && id != "s2");
                Assert.Equal(Ids(new ArrayList { Study("s1"), Study("s2"), Study(n1OnServer) }), local);
                Assert.Equal(Ids(new ArrayList { Study("s1"), Study("s2"), Study("s3"), Study(n1OnServer) }), Ids(server));
                Assert.True(((JALDELIXRecord)server[0]).UpLoadFlag);

                var v = new JALDELIX_VisitRecord { ID = "v1", NewFlag = true };
                var gone = new JALDELIX_VisitRecord { ID = "v2", DeleFlag = true };
                SaveData.getInstance().Save(new ArrayList { v, gone });
                Assert.True(new UpLoadData().UpLoadVisitRecord());
                IList visits = SaveData.getInstance().getData(typeof(JALDELIX_VisitRecord).ToString());
                Assert.Single(visits);
                Assert.Equal(Ids(visits), Ids(ServerProvider.store.GetData(typeof(JALDELIX_VisitRecord).ToString())));
                Assert.Equal("", ((JALDELIXRecord)visits[0]).saveOverid);
            }
        }

        [Fact]
        public void RepliesNeedAStoredTopicAndOwnTopicsAreNotReceived()
        {
            ServerProvider.store.SystemPath = Temp.Folder();
            var provider = new ServerProvider();
            Assert.Null(provider.CreatePersonRevertInfo(new JALDELIX_RevertInfo { TopicID = "none" }));

            string mine = provider.CreatePersonTopic(new JALDELIX_TopicInfo { CreaterID = "A" }).ID;
            string theirs = provider.CreatePersonTopic(new JALDELIX_TopicInfo { CreaterID = "B" }).ID;
            provider.CreatePersonRevertInfo(new JALDELIX_RevertInfo { TopicID = mine, RevertID = "B" });

            IList received = provider.getPersonReceiptInfo("A");
            Assert.Single(received);
            Assert.Equal(theirs, ((JALDELIX_TopicInfo)received[0]).ID);
            var withReply = provider.getTopticRevertInfo(new JALDELIX_TopicInfo { ID = mine });
            Assert.Equal(1, withReply.RevertFlag);
            Assert.Single(withReply.RevertInfo);
        }
    }
}
