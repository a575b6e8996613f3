/*
 * Shared log4net entry point. The static constructor loads the XML configuration once before the
 * first GetLog call, and every caller gets the same logger named after MvcApplication.
 */
using MvcApplication = ZendaLio.Web.Hopscotch.MvcApplication;
using log4net;

namespace ZendaLio.Web.Hopscotch.Helpers.Logs
{
    public class LogHelper
    {
        static LogHelper()
        {
            log4net.Config.XmlConfigurator.Configure();
        }
        public static ILog GetLog()
        {
            return LogManager.GetLogger(typeof(MvcApplication));
        }
    }
}
