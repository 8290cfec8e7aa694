/*
 * Configures log4net from the application configuration on the first call, then returns the same
 * logger on every later call.
 */
using log4net;
using log4net.Config;
using log4net.Layout;

namespace Privenex.Util.Log
{
    class MyLog
    {
        private static ILog _log;
        public static ILog getLog()
        {
            if (_log == null)
            {
                XmlConfigurator.Configure();
                _log = LogManager.GetLogger(typeof(MyLog));
            }

            return _log;
        }
    }
}
