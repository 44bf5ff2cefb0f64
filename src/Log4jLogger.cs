using System;
using log4net;
using log4net.Core;

namespace SolvoRio.Framework.Logging
{
    /// <summary>
    /// BSLog's target once a log4net config file has been applied: the entries ConsoleLogger
    /// formats go to a log4net logger at their level, so the config's appenders receive them.
    /// </summary>
    public class Log4jLogger : ConsoleLogger
    {
        private readonly ILog _log = LogManager.GetLogger(typeof(Log4jLogger));

        protected override void Write(Level level, string text, Exception ex)
        {
            this._log.Logger.Log(typeof(Log4jLogger), level, text, ex);
        }
    }
}
