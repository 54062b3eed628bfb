using System;
using System.Collections;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Http;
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
            if (type == CHANNELTYPE.HTTP && ChannelServices.GetChannel("client http") == null)
            {
                // Mono's SOAP formatter, the HTTP channel's default, cannot carry a DateTime field.
                var props = new Hashtable { { "name", "client http" }, { "priority", 10 } };
                ChannelServices.RegisterChannel(new HttpClientChannel(props, new BinaryClientFormatterSinkProvider()), false);
            }
            Url = type.ToString().ToLower() + "://localhost:" + Server.iPort + "/JALDELIXServerProvider";
            Provider = (IServerProvider)Activator.GetObject(typeof(IServerProvider), Url);
        }

        public static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>Global set as the client program sets it, for user CARDNO.</summary>
        public Remote AsClient(string cardno)
        {
            Global.Dataprovider = Provider;
            Global.user = new JALDELIX.Data.Base.JALDELIXUserInfo { CardNO = cardno, Name = "user " + cardno };
            Global.Userid = cardno;
            Global.OnLine = true;
            return this;
        }

        public void Dispose() => Server.Stop();
    }
}
