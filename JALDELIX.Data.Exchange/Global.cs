using JALDELIX.Data.Base;
using JALDELIX.Server.Data.Core;

namespace JALDELIX.Data.Exchange
{
    /// <summary>
    /// What the client program sets at its start: the server, the user, and whether the server
    /// answered.
    /// </summary>
    public class Global
    {
        public static IServerProvider Dataprovider;
        public static JALDELIXUserInfo user;
        public static string Userid;
        public static bool OnLine;
    }
}
