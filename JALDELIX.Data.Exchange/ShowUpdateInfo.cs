using NTools.Services;

namespace JALDELIX.Data.Exchange
{
    /// <summary>
    /// Reports what happened while data was brought up to date.
    /// </summary>
    public class ShowUpdateInfo
    {
        private static ShowUpdateInfo instance;
        public static ShowUpdateInfo getInstance()
        {
            if (instance == null)
                instance = new ShowUpdateInfo();
            return instance;
        }

        public void writelog(string msg)
        {
            LogService.log.Info(msg);
        }
    }
}
