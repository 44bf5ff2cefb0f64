/*
 * Gives the process one shared logging front end that forwards Debug, Info, Warn, Error and Fatal
 * calls to a BSLog held in _loghlp. CreateLog must run first with the type "log4net". The first
 * such call builds the BSLog, installs the ZIP helper through InjectServices and then loads the
 * config through Init; later calls reuse that instance and ignore the new file name. Until then
 * _loghlp is null, and every logging method throws NullReferenceException. Each method is a direct
 * pass-through with no filtering or formatting of its own.
 */
using System;
using System.Collections.Generic;
using SolvoRio.Framework.Common;

namespace SolvoRio.Framework.Logging
{
    /// <summary>
    /// BS统一的公共日志组件
    /// </summary>
    public sealed class BSLogHelper: ILogHelper
    {
        #region 单件模式及静态构造函数
        /// <summary>
        /// Set by the type initializer. The explicit empty static constructor below keeps the type
        /// from being marked beforefieldinit, so this runs on first use of the class.
        /// </summary>
        private static readonly BSLogHelper instance = new BSLogHelper();
        /// <summary>
        /// Null until CreateLog sees "log4net". Once set, it is the same object as log, typed as
        /// the interface for forwarding.
        /// </summary>
        private ILoggerImpl _loghlp;

        /// <summary>
        /// Created by the first matching CreateLog call and reused by later ones, so the config
        /// file that counts is the first one given.
        /// </summary>
        private BSLog log;
        //Singleton Constructor
        static BSLogHelper()
        {
        }
        /// <summary>
        /// Private, so Instance is the only way to reach the helper.
        /// </summary>
        private BSLogHelper()
        { 
        }
        public static BSLogHelper Instance
        {
            get
            {
                return instance;
            }
        }
        #endregion

        /// <summary>
        /// Returns this singleton whatever the type, so the result can be used directly for
        /// logging. Only "log4net" triggers any setup.
        /// </summary>
        public ILogHelper CreateLog(string logtype, string logconfigfilename)
        {
            // ToLower makes the match case-insensitive, so "Log4Net" qualifies. A null logtype
            // throws here. Any other value returns without touching _loghlp, which leaves it null
            // on a first call.
            if (logtype.ToLower().Equals("log4net"))
            {
                if(log == null)
                {
                    log = new BSLog();
                    // InjectServices runs before Init, while the BSLog still targets its default
                    // console logger.
                    log.InjectServices();
                    // The result of Init is ignored. It reports true even when the config file
                    // fails to load, and in that case logging stays on the console.
                    log.Init(logconfigfilename);
                }
                _loghlp = log;
            }

            return this;
        }

        #region ILogHelper 成员

        /// <summary>
        /// Every overload in this region and the regions below calls the matching overload on
        /// _loghlp with the same arguments.
        /// </summary>
        public void Debug(string category, string diagnoseCode, int errCode, string msgCode, Exception ex, List<object> paramobjs)
        {
            this._loghlp.Debug(category, diagnoseCode, errCode, msgCode, ex, paramobjs);
        }

        public void Debug(string category, string diagnoseCode, int errCode, string msgCode, Exception ex, params object[] paramobjs)
        {
            this._loghlp.Debug(category, diagnoseCode, errCode, msgCode, ex, paramobjs);
        }

        public void Debug(string category, string diagnoseCode, int errCode, string msgCode, Exception ex)
        {
            this._loghlp.Debug(category, diagnoseCode, errCode, msgCode, ex);
        }

        /// <summary>
        /// A List&lt;object&gt; argument picks this overload rather than becoming a single params
        /// element.
        /// </summary>
        public void Debug(string category, string diagnoseCode, string msgCode, List<object> paramobjs)
        {
            this._loghlp.Debug(category, diagnoseCode, msgCode, paramobjs);
        }

        /// <summary>
        /// Debug(c, d, "m", "text") resolves to the string msg overload below, not here. A
        /// non-string extra argument such as 42 lands here as a one-element array.
        /// </summary>
        public void Debug(string category, string diagnoseCode, string msgCode, params object[] paramobjs)
        {
            this._loghlp.Debug(category, diagnoseCode, msgCode, paramobjs);
        }

        public void Debug(string category, string diagnoseCode, string msgCode)
        {
            this._loghlp.Debug(category, diagnoseCode, msgCode);
        }

        public void Debug(string category, string diagnoseCode, string msgCode, string msg)
        {
            this._loghlp.Debug(category, diagnoseCode, msgCode, msg);
        }

        #endregion

        #region ILogHelper 成员
        /// <summary>
        /// Error forwarders. The errCode forms pass both the numeric code and the exception through
        /// to the target.
        /// </summary>
        public void Error(string category, string diagnoseCode, int errCode, string msgCode, Exception ex, List<object> paramobjs)
        {
            this._loghlp.Error(category, diagnoseCode, errCode, msgCode, ex, paramobjs);
        }

        public void Error(string category, string diagnoseCode, int errCode, string msgCode, Exception ex, params object[] paramobjs)
        {
            this._loghlp.Error(category, diagnoseCode, errCode, msgCode, ex, paramobjs);
        }

        public void Error(string category, string diagnoseCode, int errCode, string msgCode, Exception ex)
        {
            this._loghlp.Error(category, diagnoseCode, errCode, msgCode, ex);
        }

        public void Error(string category, string diagnoseCode, string msgCode, List<object> paramobjs)
        {
            this._loghlp.Error(category, diagnoseCode, msgCode, paramobjs);
        }

        public void Error(string category, string diagnoseCode, string msgCode, params object[] paramobjs)
        {
            this._loghlp.Error(category, diagnoseCode, msgCode, paramobjs);
        }

        public void Error(string category, string diagnoseCode, string msgCode, string msg)
        {
            this._loghlp.Error(category, diagnoseCode, msgCode, msg);
        }

        public void Error(string category, string diagnoseCode, string msgCode)
        {
            this._loghlp.Error(category, diagnoseCode, msgCode);
        }
        #endregion

        #region ILogHelper 成员

        /// <summary>
        /// Fatal forwarders. They follow the same argument order as the Error group, so the
        /// exception always comes before any list or params arguments.
        /// </summary>
        public void Fatal(string category, string diagnoseCode, int errCode, string msgCode, Exception ex, List<object> paramobjs)
        {
            this._loghlp.Fatal(category, diagnoseCode, errCode, msgCode, ex, paramobjs);
        }

        public void Fatal(string category, string diagnoseCode, int errCode, string msgCode, Exception ex, params object[] paramobjs)
        {
            this._loghlp.Fatal(category, diagnoseCode, errCode, msgCode, ex, paramobjs);
        }

        public void Fatal(string category, string diagnoseCode, int errCode, string msgCode, Exception ex)
        {
            this._loghlp.Fatal(category, diagnoseCode, errCode, msgCode, ex);
        }

        public void Fatal(string category, string diagnoseCode, string msgCode, List<object> paramobjs)
        {
            this._loghlp.Fatal(category, diagnoseCode, msgCode, paramobjs);
        }

        public void Fatal(string category, string diagnoseCode, string msgCode, params object[] paramobjs)
        {
            this._loghlp.Fatal(category, diagnoseCode, msgCode, paramobjs);
        }

        public void Fatal(string category, string diagnoseCode, string msgCode, string msg)
        {
            this._loghlp.Fatal(category, diagnoseCode, msgCode, msg);
        }

        public void Fatal(string category, string diagnoseCode, string msgCode)
        {
            this._loghlp.Fatal(category, diagnoseCode, msgCode);
        }
        #endregion

        #region ILogHelper 成员

        /// <summary>
        /// Info forwarders. They take the same overload shapes as the other levels, so the same
        /// binding rules for strings, lists and params arrays apply.
        /// </summary>
        public void Info(string category, string diagnoseCode, int errCode, string msgCode, Exception ex, List<object> paramobjs)
        {
            this._loghlp.Info(category, diagnoseCode, errCode, msgCode, ex, paramobjs);
        }

        public void Info(string category, string diagnoseCode, int errCode, string msgCode, Exception ex, params object[] paramobjs)
        {
            this._loghlp.Info(category, diagnoseCode, errCode, msgCode, ex, paramobjs);
        }

        public void Info(string category, string diagnoseCode, int errCode, string msgCode, Exception ex)
        {
            this._loghlp.Info(category, diagnoseCode, errCode, msgCode, ex);
        }

        public void Info(string category, string diagnoseCode, string msgCode, List<object> paramobjs)
        {
            this._loghlp.Info(category, diagnoseCode, msgCode, paramobjs);
        }

        public void Info(string category, string diagnoseCode, string msgCode, params object[] paramobjs)
        {
            this._loghlp.Info(category, diagnoseCode, msgCode, paramobjs);
        }

        public void Info(string category, string diagnoseCode, string msgCode, string msg)
        {
            this._loghlp.Info(category, diagnoseCode, msgCode, msg);
        }

        public void Info(string category, string diagnoseCode, string msgCode)
        {
            this._loghlp.Info(category, diagnoseCode, msgCode);
        }
        #endregion

        #region ILogHelper 成员

        /// <summary>
        /// Warn forwarders, the last group. Like the rest, they keep no state of their own beyond
        /// _loghlp.
        /// </summary>
        public void Warn(string category, string diagnoseCode, int errCode, string msgCode, Exception ex, List<object> paramobjs)
        {
            this._loghlp.Warn(category, diagnoseCode, errCode, msgCode, ex, paramobjs);
        }

        public void Warn(string category, string diagnoseCode, int errCode, string msgCode, Exception ex, params object[] paramobjs)
        {
            this._loghlp.Warn(category, diagnoseCode, errCode, msgCode, ex, paramobjs);
        }

        public void Warn(string category, string diagnoseCode, int errCode, string msgCode, Exception ex)
        {
            this._loghlp.Warn(category, diagnoseCode, errCode, msgCode, ex);
        }

        public void Warn(string category, string diagnoseCode, string msgCode, List<object> paramobjs)
        {
            this._loghlp.Warn(category, diagnoseCode, msgCode, paramobjs);
        }

        public void Warn(string category, string diagnoseCode, string msgCode, params object[] paramobjs)
        {
            this._loghlp.Warn(category, diagnoseCode, msgCode, paramobjs);
        }

        public void Warn(string category, string diagnoseCode, string msgCode, string msg)
        {
            this._loghlp.Warn(category, diagnoseCode, msgCode, msg);
        }

        /// <summary>
        /// With no message text or arguments, only the category and the two codes reach the target.
        /// </summary>
        public void Warn(string category, string diagnoseCode, string msgCode)
        {
            this._loghlp.Warn(category, diagnoseCode, msgCode);
        }

        #endregion

    }
}
