/*
 * Adapts a Microsoft.Extensions.Logging logger to the SelveMex ILogger interface by forwarding
 * each call. Levels collapse: errors stay at Error, DAL messages go to Debug, and information,
 * transaction, trace and other messages all go to Information.
 */
using Microsoft.Extensions.Logging;
using SelveMex.Common.Shared.Util;

namespace TorsaNia.Web.Util.Logging
{
    public class SerilogWrapper : SelveMex.Common.Shared.Util.ILogger
    {
        private readonly Microsoft.Extensions.Logging.ILogger logger;

        public SerilogWrapper(Microsoft.Extensions.Logging.ILogger logger)
        {
            this.logger = logger;
        }

        public void LogError(string msg)
        {
            logger.LogError(msg);
        }

        public void LogInformation(string msg)
        {
            logger.LogInformation(msg);
        }

        public void LogTransaction(string msg)
        {
            logger.LogInformation(msg);
        }

        public void LogTrace(string msg)
        {
            // Trace messages are logged at Information, not Trace, so they appear whenever
            // Information is enabled.
            logger.LogInformation(msg);
        }

        public void LogDAL(string msg)
        {
            logger.LogDebug(msg);
        }

        public void LogOther(string category, string msg)
        {
            // The category is dropped; only the message is written.
            logger.LogInformation(msg);
        }

        /// <summary>
        /// Does nothing; no blank line is written.
        /// </summary>
        public void BlankLine()
        {

        }

        public void LogError(string message, params object[] args)
        {
            // The message is passed as a message template, with args as its values.
            logger.LogError(message, args);
        }

        public void LogError(System.Exception exception, string message, params object[] args)
        {
            logger.LogError(exception, message, args);
        }

        public void BeginScope(string messageFormat, params object[] args)
        {
            logger.BeginScope(messageFormat, args);
        }

        public void LogInformation(string message, params object[] args)
        {
            logger.LogInformation(message, args);
        }

        public bool ShouldLogError { get; set; }
        public bool ShouldlogInformation { get; set; }
        public bool ShouldlogTransaction { get; set; }
        public bool ShouldlogTrace { get; set; }
        public bool ShouldlogDAL { get; set; } = false;
        public bool ShouldlogOther { get; set; } = false;
        public int IndentLevel { get; set; } = 0;
    }
}
