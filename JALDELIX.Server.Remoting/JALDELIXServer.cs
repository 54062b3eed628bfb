using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Channels.Http;


namespace JALDELIX.Server.Remoting
{
    public class JALDELIXServer
    {
		public CHANNELTYPE ctype;
        public int iPort;

        public JALDELIXServer()
        {
            ctype = CHANNELTYPE.TCP;
            iPort = 8888;
        }

		private void UnRegisterChannel(CHANNELTYPE channeltype)
        {
            string channeltypename = "http";
            if (channeltype == CHANNELTYPE.TCP)
                channeltypename = "tcp";
            else
                channeltypename = "http";
            IChannel[] iclist = ChannelServices.RegisteredChannels;
            foreach (IChannel i in iclist)
            {
                if (i.ChannelName == channeltypename)
                {
                    if (channeltype == CHANNELTYPE.TCP)
                    {
                        TcpChannel tmpc = (TcpChannel)i;
                        tmpc.StopListening(null);
                        ChannelServices.UnregisterChannel(tmpc);
                    }
                    else
                    {
                        HttpChannel tmpc = (HttpChannel)i;
                        tmpc.StopListening(null);
                        ChannelServices.UnregisterChannel(tmpc);
                    }
                }
            }
        }

        /// <summary>
        /// 开始监听
        /// </summary>
        /// <param name="port">监听的端口</param>
        /// <param name="channeltype">监听通道类型</param>
		private void RegisterChannel(int port, CHANNELTYPE channeltype,WellKnownObjectMode wtype)
        {
            IChannel ichan = null;
            if (channeltype == CHANNELTYPE.TCP)
                ichan = new TcpChannel(port);
            else
                ichan = new HttpChannel(port);
            ChannelServices.RegisterChannel(ichan, false);
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(ServerProvider), "JALDELIXServerProvider", wtype);
        }

        /// <summary>
        /// 开始监听
        /// </summary>
		public void Start()
        {
            try
            {
                RegisterChannel(this.iPort, this.ctype, WellKnownObjectMode.Singleton);

            }
            catch (Exception ex)
            {
                NTools.Services.LogService.log.Error("JALDELIXServer Start Error:" + ex.ToString());
            }
        }

        /// <summary>
        /// 停止监听
        /// </summary>
		public void Stop()
        {
            try
            {
                UnRegisterChannel(ctype);
            }
            catch (Exception ex)
            {
                NTools.Services.LogService.log.Error("JALDELIXServer Stop Error:" + ex.ToString());
            }
        }
    }
}
