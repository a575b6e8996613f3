/*
 * Global MVC exception filter that writes unhandled exceptions to log4net with a "GLOBAL ERROR"
 * prefix. HttpExceptions such as 404s are skipped, and only the message text is logged.
 */
using System.Web;
using System.Web.Mvc;
using log4net;

namespace ZendaLio.Web.Hopscotch.Helpers.Logs
{
    public class Log4NetExceptionFilter : IExceptionFilter
    {

        public void OnException(ExceptionContext context)
        {
            var exception = context.Exception;

            // The exception is not marked handled, so the usual error handling still runs after
            // logging.
            if (!(exception is HttpException))
            {
                LogHelper.GetLog().Error(string.Format("GLOBAL ERROR: {0}", exception.Message));
            }
        }
    }
}
