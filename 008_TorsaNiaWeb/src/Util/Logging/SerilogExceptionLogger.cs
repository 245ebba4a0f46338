/*
 * Web API exception logger that writes each unhandled exception to the static Serilog logger at
 * Error level.
 */
using System.Web.Http.ExceptionHandling;
using Serilog;

namespace TorsaNia.Web.Util.Logging
{
    public class SerilogExceptionLogger : ExceptionLogger
    {
        public override void Log(ExceptionLoggerContext context)
        {
            Serilog.Log.Logger?.Error(context.ExceptionContext.Exception, "Unhandled Exception Logger");
        }
    }
}
