/*
 * Formats every log call into one line of text and prints it to the console. Each public overload
 * passes its level, its exception and its parameter objects to the private Log method, along with
 * the fixed codes in output order. Log joins everything with single spaces and hands the result to
 * the virtual Write method. Write puts the level name first and the exception text last.
 * Log4jLogger overrides only Write, so it inherits this layout and sends the line to log4net
 * instead of the console.
 */
using System;
using System.Collections.Generic;
using log4net.Core;

namespace SolvoRio.Framework.Logging
{
    /// <summary>
    /// BSLog's first and fallback target: each call writes one line on the console, holding the
    /// level, category, diagnoseCode, errCode where given, msgCode, then the message or each
    /// parameter object's text, and the exception where given.
    /// </summary>
    public class ConsoleLogger : ILoggerImpl
    {
        /// <summary>
        /// The one place where a finished entry is written. Log4jLogger overrides it.
        /// </summary>
        protected virtual void Write(Level level, string text, Exception ex)
        {
            // level.Name is log4net's upper-case name for the level, so an Error call starts with
            // ERROR. The exception is appended through its ToString, which gives its type name,
            // its message and any stack trace. For an exception that was never thrown,
            // Error("Cat", "D1", 500, "M1", ex) prints "ERROR Cat D1 500 M1
            // System.InvalidOperationException: boom". A null exception adds nothing.
            Console.WriteLine(level.Name + " " + text + (ex == null ? "" : " " + ex));
        }

        /// <summary>
        /// codes holds the fixed fields in the order they are printed. When an overload passes
        /// errCode, it arrives boxed and is printed as its decimal text. All 35 public overloads
        /// funnel into this method, so the line layout is changed here or in Write, never in the
        /// overloads.
        /// </summary>
        private void Log(Level level, Exception ex, IEnumerable<object> paramobjs, params object[] codes)
        {
            // string.Join turns a null element into an empty string. A null category therefore
            // yields "INFO  D1 M1" with a double space rather than an exception.
            string text = string.Join(" ", codes);
            // paramobjs is null only from the overloads that take codes alone, a message, or an
            // error code with no extra objects. Otherwise each object's ToString is appended,
            // separated by spaces; for example {"a", 1, true} becomes "a 1 True".
            if (paramobjs != null)
                text += " " + string.Join(" ", paramobjs);
            // Dispatching through the virtual Write lets a subclass keep this exact text and
            // change only where it goes.
            this.Write(level, text, ex);
        }

        #region ILoggerImpl Members
        /// <summary>
        /// The file name is ignored and the call always succeeds, because writing to the console
        /// needs no configuration.
        /// </summary>
        public bool Init(string logconfigfilename)
        {
            return true;
        }

        /// <summary>
        /// Nothing is held, so there is nothing to release, and the call always reports success.
        /// </summary>
        public bool destory()
        {
            return true;
        }

        /// <summary>
        /// GetType returns the runtime type, so on a Log4jLogger this reports
        /// "SolvoRio.Framework.Logging.Log4jLogger", not ConsoleLogger.
        /// </summary>
        public string getType()
        {
            return this.GetType().FullName;
        }
        #endregion

        #region Log Interface
        /// <summary>
        /// With codes only and no exception, Debug("Cat", "D1", "M1") prints "DEBUG Cat D1 M1".
        /// </summary>
        public void Debug(string category, string diagnoseCode, string msgCode)
        {
            this.Log(Level.Debug, null, null, category, diagnoseCode, msgCode);
        }
        /// <summary>
        /// msg goes in as one more code after msgCode. It therefore prints exactly as a single
        /// parameter object would, e.g. "DEBUG Cat D2 M2 text".
        /// </summary>
        public void Debug(string category, string diagnoseCode, string msgCode, string msg)
        {
            this.Log(Level.Debug, null, null, category, diagnoseCode, msgCode, msg);
        }
        /// <summary>
        /// An empty params array still takes the paramobjs branch in Log, unlike the codes-only
        /// overload above, which passes null.
        /// </summary>
        public void Debug(string category, string diagnoseCode, string msgCode, params object[] paramobjs)
        {
            this.Log(Level.Debug, null, paramobjs, category, diagnoseCode, msgCode);
        }
        /// <summary>
        /// A List is read in its own order through the same IEnumerable path as an array, so both
        /// forms give identical lines.
        /// </summary>
        public void Debug(string category, string diagnoseCode, string msgCode, List<object> paramobjs)
        {
            this.Log(Level.Debug, null, paramobjs, category, diagnoseCode, msgCode);
        }
        /// <summary>
        /// errCode is printed between diagnoseCode and msgCode, and the exception comes after
        /// everything else: "DEBUG Cat D1 502 M1 System.InvalidOperationException: boom".
        /// </summary>
        public void Debug(string category, string diagnoseCode, int errCode, string msgCode, Exception ex)
        {
            this.Log(Level.Debug, ex, null, category, diagnoseCode, errCode, msgCode);
        }
        /// <summary>
        /// The parameter objects come after msgCode and before the exception, as in "DEBUG Cat D2
        /// 501 M2 a 1" followed by the exception text.
        /// </summary>
        public void Debug(string category, string diagnoseCode, int errCode, string msgCode, Exception ex, params object[] paramobjs)
        {
            this.Log(Level.Debug, ex, paramobjs, category, diagnoseCode, errCode, msgCode);
        }
        public void Debug(string category, string diagnoseCode, int errCode, string msgCode, Exception ex, List<object> paramobjs)
        {
            this.Log(Level.Debug, ex, paramobjs, category, diagnoseCode, errCode, msgCode);
        }

        /// <summary>
        /// Info repeats the seven Debug overloads and changes only the Level passed to Log. The
        /// other levels below do the same.
        /// </summary>
        public void Info(string category, string diagnoseCode, string msgCode)
        {
            this.Log(Level.Info, null, null, category, diagnoseCode, msgCode);
        }
        public void Info(string category, string diagnoseCode, string msgCode, string msg)
        {
            this.Log(Level.Info, null, null, category, diagnoseCode, msgCode, msg);
        }
        public void Info(string category, string diagnoseCode, string msgCode, params object[] paramobjs)
        {
            this.Log(Level.Info, null, paramobjs, category, diagnoseCode, msgCode);
        }
        public void Info(string category, string diagnoseCode, string msgCode, List<object> paramobjs)
        {
            this.Log(Level.Info, null, paramobjs, category, diagnoseCode, msgCode);
        }
        public void Info(string category, string diagnoseCode, int errCode, string msgCode, Exception ex)
        {
            this.Log(Level.Info, ex, null, category, diagnoseCode, errCode, msgCode);
        }
        public void Info(string category, string diagnoseCode, int errCode, string msgCode, Exception ex, params object[] paramobjs)
        {
            this.Log(Level.Info, ex, paramobjs, category, diagnoseCode, errCode, msgCode);
        }
        public void Info(string category, string diagnoseCode, int errCode, string msgCode, Exception ex, List<object> paramobjs)
        {
            this.Log(Level.Info, ex, paramobjs, category, diagnoseCode, errCode, msgCode);
        }

        /// <summary>
        /// Warn lines begin with WARN. Otherwise they match Debug and Info.
        /// </summary>
        public void Warn(string category, string diagnoseCode, string msgCode)
        {
            this.Log(Level.Warn, null, null, category, diagnoseCode, msgCode);
        }
        public void Warn(string category, string diagnoseCode, string msgCode, string msg)
        {
            this.Log(Level.Warn, null, null, category, diagnoseCode, msgCode, msg);
        }
        public void Warn(string category, string diagnoseCode, string msgCode, params object[] paramobjs)
        {
            this.Log(Level.Warn, null, paramobjs, category, diagnoseCode, msgCode);
        }
        public void Warn(string category, string diagnoseCode, string msgCode, List<object> paramobjs)
        {
            this.Log(Level.Warn, null, paramobjs, category, diagnoseCode, msgCode);
        }
        public void Warn(string category, string diagnoseCode, int errCode, string msgCode, Exception ex)
        {
            this.Log(Level.Warn, ex, null, category, diagnoseCode, errCode, msgCode);
        }
        public void Warn(string category, string diagnoseCode, int errCode, string msgCode, Exception ex, params object[] paramobjs)
        {
            this.Log(Level.Warn, ex, paramobjs, category, diagnoseCode, errCode, msgCode);
        }
        public void Warn(string category, string diagnoseCode, int errCode, string msgCode, Exception ex, List<object> paramobjs)
        {
            this.Log(Level.Warn, ex, paramobjs, category, diagnoseCode, errCode, msgCode);
        }

        /// <summary>
        /// Error uses the same layout; only the level name at the front of the line differs.
        /// </summary>
        public void Error(string category, string diagnoseCode, string msgCode)
        {
            this.Log(Level.Error, null, null, category, diagnoseCode, msgCode);
        }
        public void Error(string category, string diagnoseCode, string msgCode, string msg)
        {
            this.Log(Level.Error, null, null, category, diagnoseCode, msgCode, msg);
        }
        public void Error(string category, string diagnoseCode, string msgCode, params object[] paramobjs)
        {
            this.Log(Level.Error, null, paramobjs, category, diagnoseCode, msgCode);
        }
        public void Error(string category, string diagnoseCode, string msgCode, List<object> paramobjs)
        {
            this.Log(Level.Error, null, paramobjs, category, diagnoseCode, msgCode);
        }
        public void Error(string category, string diagnoseCode, int errCode, string msgCode, Exception ex)
        {
            this.Log(Level.Error, ex, null, category, diagnoseCode, errCode, msgCode);
        }
        public void Error(string category, string diagnoseCode, int errCode, string msgCode, Exception ex, params object[] paramobjs)
        {
            this.Log(Level.Error, ex, paramobjs, category, diagnoseCode, errCode, msgCode);
        }
        public void Error(string category, string diagnoseCode, int errCode, string msgCode, Exception ex, List<object> paramobjs)
        {
            this.Log(Level.Error, ex, paramobjs, category, diagnoseCode, errCode, msgCode);
        }

        /// <summary>
        /// Fatal is the highest level passed here. Its lines start with FATAL.
        /// </summary>
        public void Fatal(string category, string diagnoseCode, string msgCode)
        {
            this.Log(Level.Fatal, null, null, category, diagnoseCode, msgCode);
        }
        public void Fatal(string category, string diagnoseCode, string msgCode, string msg)
        {
            this.Log(Level.Fatal, null, null, category, diagnoseCode, msgCode, msg);
        }
        public void Fatal(string category, string diagnoseCode, string msgCode, params object[] paramobjs)
        {
            this.Log(Level.Fatal, null, paramobjs, category, diagnoseCode, msgCode);
        }
        public void Fatal(string category, string diagnoseCode, string msgCode, List<object> paramobjs)
        {
            this.Log(Level.Fatal, null, paramobjs, category, diagnoseCode, msgCode);
        }
        public void Fatal(string category, string diagnoseCode, int errCode, string msgCode, Exception ex)
        {
            this.Log(Level.Fatal, ex, null, category, diagnoseCode, errCode, msgCode);
        }
        public void Fatal(string category, string diagnoseCode, int errCode, string msgCode, Exception ex, params object[] paramobjs)
        {
            this.Log(Level.Fatal, ex, paramobjs, category, diagnoseCode, errCode, msgCode);
        }
        /// <summary>
        /// As with every level, a List of parameters prints like the params array form, e.g. "FATAL
        /// Cat D5 501 M5 b 2" followed by the exception.
        /// </summary>
        public void Fatal(string category, string diagnoseCode, int errCode, string msgCode, Exception ex, List<object> paramobjs)
        {
            this.Log(Level.Fatal, ex, paramobjs, category, diagnoseCode, errCode, msgCode);
        }
        #endregion
    }
}
