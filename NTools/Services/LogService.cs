using log4net;
using log4net.Config;

namespace NTools.Services
{
    /// <summary>
    /// The shared logger; with no other log4net configuration it writes to the console.
    /// </summary>
    public static class LogService
    {
        public static readonly ILog log;

        static LogService()
        {
            var repository = LogManager.GetRepository(typeof(LogService).Assembly);
            if (!repository.Configured)
                BasicConfigurator.Configure(repository);
            log = LogManager.GetLogger(typeof(LogService));
        }
    }
}
