using System;
using System.Collections;
using System.Configuration;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Http;
using System.Runtime.Remoting.Channels.Tcp;
using System.Windows.Forms;
using JALDELIX.Data.Base;
using JALDELIX.Data.Exchange;
using JALDELIX.Server.Data.Core;

namespace JALDELIX.Assemblys
{
    /// <summary>
    /// JALDELIX.Assemblys.exe CARDNO NAME: the client, for that user, with the server named in
    /// App.config.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Start(args[0], args[1], ConfigurationManager.AppSettings["ServerProvider"]);
            Application.EnableVisualStyles();
            Application.Run(new MainForm());
        }

        /// <summary>
        /// Sets Global for the user and the server at url; OnLine tells whether the server
        /// answered a first call.
        /// </summary>
        internal static void Start(string cardno, string name, string url)
        {
            // Client channels of their own names, so that a server in the same process keeps "tcp"
            // and "http"; binary over HTTP too, as Mono's SOAP formatter cannot carry a DateTime.
            if (ChannelServices.GetChannel("client tcp") == null)
                ChannelServices.RegisterChannel(new TcpClientChannel(new Hashtable { { "name", "client tcp" }, { "priority", 10 } }, null), false);
            if (ChannelServices.GetChannel("client http") == null)
                ChannelServices.RegisterChannel(new HttpClientChannel(new Hashtable { { "name", "client http" }, { "priority", 10 } }, new BinaryClientFormatterSinkProvider { Next = new ClosingSinkProvider() }), false);
            Global.user = new JALDELIXUserInfo();
            Global.user.CardNO = cardno;
            Global.user.Name = name;
            Global.Userid = cardno;
            Global.Dataprovider = (IServerProvider)Activator.GetObject(typeof(IServerProvider), url);
            try
            {
                DateTime now = Global.Dataprovider.Now;
                Global.OnLine = true;
            }
            catch (Exception)
            {
                Global.OnLine = false;
            }
        }
    }
}
