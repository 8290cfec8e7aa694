using log4net;
using log4net.Config;
using log4net.Layout;

namespace Privenex.Consulta_Operaciones
{
    class Log
    {
        private static ILog _log;
        public static ILog getLog()
        {
            // The logger is configured once on first use; this check is not locked, so two threads
            // may both run the configuration.
            if (_log == null)
            {
                XmlConfigurator.Configure();
                _log = LogManager.GetLogger(typeof(Log));
            }

            return _log;
        }
    }
}
