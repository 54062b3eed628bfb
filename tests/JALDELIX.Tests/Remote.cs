using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using JALDELIX.Assemblys;
using JALDELIX.Data.Exchange;
using JALDELIX.Server.Data.Core;
using JALDELIX.Server.Remoting;

namespace JALDELIX.Tests
{
    /// <summary>A JALDELIXServer on a free loopback port with its store in a new folder.</summary>
    sealed class Remote : IDisposable
    {
        public readonly JALDELIXServer Server = new JALDELIXServer();
        public readonly string Url;
        public readonly IServerProvider Provider;

        public Remote(CHANNELTYPE type = CHANNELTYPE.TCP)
        {
            ServerProvider.store.SystemPath = Temp.Folder();
            Server.iPort = FreePort();
            Server.ctype = type;
            Server.Start();
            Url = type.ToString().ToLower() + "://localhost:" + Server.iPort + "/JALDELIXServerProvider";
            Program.Start("0", "user 0", Url);
            Provider = Global.Dataprovider;
        }

        static readonly HashSet<int> given = new HashSet<int>();

        /// <summary>A free port not given before in this run, to which no stopped server's connection is left open.</summary>
        public static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return given.Add(port) ? port : FreePort();
        }

        /// <summary>Global set by the client program's start, for user CARDNO.</summary>
        public Remote AsClient(string cardno)
        {
            Program.Start(cardno, "user " + cardno, Url);
            return this;
        }

        public void Dispose() => Server.Stop();
    }
}
