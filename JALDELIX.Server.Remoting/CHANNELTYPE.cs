namespace JALDELIX.Server.Remoting
{
    public enum CHANNELTYPE
    {
        TCP,
        HTTP
    }
}
