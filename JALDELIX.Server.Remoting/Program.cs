using System;

namespace JALDELIX.Server.Remoting
{
    /// <summary>
    /// JALDELIX.Server.Remoting.exe [TCP|HTTP PORT]: stores the arguments, starts from the stored
    /// configuration and stops when Enter is pressed.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            ServerConfig config = new ServerConfig();
            if (args.Length == 2)
            {
                config.strType = ((CHANNELTYPE)Enum.Parse(typeof(CHANNELTYPE), args[0], true)).ToString();
                config.iPort = int.Parse(args[1]);
                config.Save();
            }
            config.Load();
            JALDELIXServer server = new JALDELIXServer();
            server.ctype = (CHANNELTYPE)Enum.Parse(typeof(CHANNELTYPE), config.strType);
            server.iPort = config.iPort;
            server.Start();
            Console.WriteLine("JALDELIXServer: {0}://localhost:{1}/JALDELIXServerProvider, Enter stops it.", config.strType.ToLower(), config.iPort);
            Console.ReadLine();
            server.Stop();
        }
    }
}
