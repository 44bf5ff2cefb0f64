/*
 * Wraps a replaceable ILoggerImpl and forwards every Debug, Info, Warn, Error and Fatal overload
 * to it unchanged. The target starts as a ConsoleLogger. Init passes a config path to
 * SetLogProperties, which configures log4net from that file and, only when that succeeds, swaps
 * the target to a Log4jLogger through ChannelToLogFile. The field is read at every call, so
 * switching the channel redirects all later messages at once. InjectServices installs the ZIP
 * helper and reports through whatever logger is current at that moment. After destory the target
 * is null until ChannelToLogFile runs again.
 */
using System;
using System.Collections.Generic;

namespace SolvoRio.Framework.Logging
{
    #region Log for internal
    public class BSLog : ILoggerImpl
    {
        #region Private Fields
        /// <summary>
        /// Mirrors the last argument given to ChannelToLogFile; it stays false until
        /// SetLogProperties succeeds or a caller switches explicitly.
        /// </summary>
        private bool _channel = false;
        /// <summary>
        /// Only SetHeader and GetHeader touch this value, and it starts as the literal "Header".
        /// </summary>
        private string _header = "Header";
        /// <summary>
        /// Current forwarding target. Every log method reads it at call time, so it must be
        /// non-null whenever a message is logged.
        /// </summary>
        private ILoggerImpl _logger = new ConsoleLogger();
        #endregion
        public BSLog()
        { 
        }

        #region Public Members
        /// <summary>
        /// Returns the current target. Its identity changes after each ChannelToLogFile call and it
        /// is null after destory; a caller holding an earlier reference keeps the old logger.
        /// </summary>
        public ILoggerImpl Logger
        {
            get { return this._logger; }
        }

        /// <summary>
        /// Replaces the target with a fresh instance on every call, even when the channel value is
        /// unchanged: true gives a Log4jLogger, false a ConsoleLogger. Nothing is called on the
        /// previous logger before it is dropped.
        /// </summary>
        public void ChannelToLogFile(bool channel)
        {
            this._channel = channel;

            if (_channel)
                this._logger = new Log4jLogger();
            else
                this._logger = new ConsoleLogger();
        }

        /// <summary>
        /// Configures log4net from the given XML file and then routes logging to the file channel.
        /// A failure at any step leaves the current target untouched.
        /// </summary>
        public void SetLogProperties(string confingfilename)
        {
            try
            {
                // A null or malformed path makes FileInfo throw here, and a missing file throws
                // before Configure, which would skip it silently. That is caught below, so
                // logging stays on the console.
                System.IO.FileInfo fi = new System.IO.FileInfo(confingfilename);
                if (!fi.Exists)
                    throw new System.IO.FileNotFoundException("Config file not found: " + fi.FullName, fi.FullName);
                log4net.Config.XmlConfigurator.Configure(fi);
                // This console line appears only after Configure has returned without throwing.
                Console.WriteLine(" XmlConfigurator " + fi.FullName);

                // The switch comes after Configure, so the Log4jLogger is created only once
                // log4net has a configuration loaded.
                this.ChannelToLogFile(true);
            }
            catch (Exception ex)
            {
                // Errors are printed straight to the console, not through _logger. The method then
                // returns normally, so Init cannot tell a failed load from a good one.
                Console.WriteLine(ex.Message);
                Console.WriteLine(ex.StackTrace);
            }
        }



        public void SetHeader(string header)
        {
            _header = header;
        }

        public string GetHeader()
        {
            return _header;
        }
        #endregion

        #region Log Interface
        /// <summary>
        /// This overload and every one below pass their arguments to the same overload on _logger
        /// with no checks. If _logger is null after destory, the call throws
        /// NullReferenceException.
        /// </summary>
        public void Debug(string category, string diagnoseCode, string msgCode)
        { 
            this._logger.Debug(category, diagnoseCode, msgCode);
        }
        public void Debug(string category, string diagnoseCode, string msgCode, string msg)
        {
            this._logger.Debug(category, diagnoseCode, msgCode, msg);
        }
        /// <summary>
        /// A single string after msgCode binds to the four-string overload above, not to this
        /// params form. Debug("BL", "1", "m", "x") goes to the msg overload, while Debug("BL", "1",
        /// "m", 5) arrives here with a one-element array.
        /// </summary>
        public void Debug(string category, string diagnoseCode, string msgCode, params object[] paramobjs)
        { 
            this._logger.Debug(category, diagnoseCode, msgCode, paramobjs);
        }

        /// <summary>
        /// A List&lt;object&gt; argument binds here by identity conversion rather than being
        /// wrapped as one params element.
        /// </summary>
        public void Debug(string category, string diagnoseCode, string msgCode, System.Collections.Generic.List<object> paramobjs)
        {
            this._logger.Debug(category, diagnoseCode, msgCode, paramobjs);
        }
        public void Debug(string category, string diagnoseCode, int errCode, string msgCode, System.Exception ex)
        { 
            this._logger.Debug(category, diagnoseCode, errCode, msgCode, ex);
        }
        public void Debug(string category, string diagnoseCode, int errCode, string msgCode, System.Exception ex, params object[] paramobjs)
        { 
            this._logger.Debug(category, diagnoseCode, errCode, msgCode, ex, paramobjs);
        }
        public void Debug(string category, string diagnoseCode, int errCode, string msgCode, System.Exception ex, System.Collections.Generic.List<object> paramobjs)
        { 
            this._logger.Debug(category, diagnoseCode, errCode, msgCode, ex, paramobjs);
        }

        #region Info
        public void Info(string category, string diagnoseCode, string msgCode)
        { 
            this._logger.Info(category, diagnoseCode, msgCode);
        }
        public void Info(string category, string diagnoseCode, string msgCode, string msg)
        { 
            this._logger.Info(category, diagnoseCode, msgCode, msg);
        }
        public void Info(string category, string diagnoseCode, string msgCode, params object[] paramobjs)
        { 
            this._logger.Info(category, diagnoseCode, msgCode, paramobjs);
        }

        public void Info(string category, string diagnoseCode, string msgCode, System.Collections.Generic.List<object> paramobjs)
        { 
            this._logger.Info(category, diagnoseCode, msgCode, paramobjs);
        }
        public void Info(string category, string diagnoseCode, int errCode, string msgCode, System.Exception ex)
        { 
            this._logger.Info(category, diagnoseCode, errCode, msgCode, ex);
        }
        public void Info(string category, string diagnoseCode, int errCode, string msgCode, System.Exception ex, params object[] paramobjs)
        { 
            this._logger.Info(category, diagnoseCode, errCode, msgCode, ex, paramobjs);
        }
        public void Info(string category, string diagnoseCode, int errCode, string msgCode, System.Exception ex, System.Collections.Generic.List<object> paramobjs)
        {
            this._logger.Info(category, diagnoseCode, errCode, msgCode, ex, paramobjs);
        }
        #endregion
        #region Warn
        public void Warn(string category, string diagnoseCode, string msgCode)
        {
            this._logger.Warn(category, diagnoseCode, msgCode);
        }
        public void Warn(string category, string diagnoseCode, string msgCode, string msg)
        {
            this._logger.Warn(category, diagnoseCode, msgCode, msg);
        }
        public void Warn(string category, string diagnoseCode, string msgCode, params object[] paramobjs)
        { 
            this._logger.Warn(category, diagnoseCode, msgCode, paramobjs);
        }

        public void Warn(string category, string diagnoseCode, string msgCode, System.Collections.Generic.List<object> paramobjs)
        { 
            this._logger.Warn(category, diagnoseCode, msgCode, paramobjs);
        }
        public void Warn(string category, string diagnoseCode, int errCode, string msgCode, System.Exception ex)
        {
            this._logger.Warn(category, diagnoseCode, errCode, msgCode, ex);
        }
        public void Warn(string category, string diagnoseCode, int errCode, string msgCode, System.Exception ex, params object[] paramobjs)
        { 
            this._logger.Warn(category, diagnoseCode, errCode, msgCode, ex, paramobjs);
        }
        /// <summary>
        /// Unlike the others, this overload takes the list before the exception, but it forwards
        /// them in the usual exception-then-list order. The overload with the usual parameter order
        /// sits in the Other region below.
        /// </summary>
        public void Warn(string category, string diagnoseCode, int errCode, string msgCode, System.Collections.Generic.List<object> paramobjs, System.Exception ex)
        { 
            this._logger.Warn(category, diagnoseCode, errCode, msgCode, ex, paramobjs);
        }
        #endregion
        #region Error
        public void Error(string category, string diagnoseCode, string msgCode)
        { 
            this._logger.Error(category, diagnoseCode, msgCode);
        }
        public void Error(string category, string diagnoseCode, string msgCode, string msg)
        { 
            this._logger.Error(category, diagnoseCode, msgCode, msg);
        }
        public void Error(string category, string diagnoseCode, string msgCode, params object[] paramobjs)
        { 
            this._logger.Error(category, diagnoseCode, msgCode, paramobjs);
        }

        public void Error(string category, string diagnoseCode, string msgCode, System.Collections.Generic.List<object> paramobjs)
        { 
            this._logger.Error(category, diagnoseCode, msgCode, paramobjs);
        }

        public void Error(string category, string diagnoseCode, int errCode, string msgCode, System.Exception ex)
        { 
            this._logger.Error(category, diagnoseCode, errCode, msgCode, ex);
        }

        public void Error(string category, string diagnoseCode, int errCode, string msgCode, System.Exception ex, params object[] paramobjs)
        { 
            this._logger.Error(category, diagnoseCode, errCode, msgCode, ex, paramobjs);
        }

        public void Error(string category, string diagnoseCode, int errCode, string msgCode, System.Exception t, System.Collections.Generic.List<object> paramobjs)
        { 
            this._logger.Error(category, diagnoseCode, errCode, msgCode, t, paramobjs);
        }
        #endregion
        #region Fatal
        public void Fatal(string category, string diagnoseCode, string msgCode)
        {
            this._logger.Fatal(category, diagnoseCode, msgCode);
        }
        public void Fatal(string category, string diagnoseCode, string msgCode, string msg)
        {
            this._logger.Fatal(category, diagnoseCode, msgCode, msg);
        }
        public void Fatal(string category, string diagnoseCode, string msgCode, params object[] paramobjs)
        { 
            this._logger.Fatal(category, diagnoseCode, msgCode, paramobjs);
        }

        public void Fatal(string category, string diagnoseCode, string msgCode, System.Collections.Generic.List<object> paramobjs)
        { 
            this._logger.Fatal(category, diagnoseCode, msgCode, paramobjs);
        }



        public void Fatal(string category, string diagnoseCode, int errCode, string msgCode, System.Exception t)
        {
            this._logger.Fatal(category, diagnoseCode, errCode, msgCode, t);
        }

        public void Fatal(string category, string diagnoseCode, int errCode, string msgCode, System.Exception ex, params object[] paramobjs)
        {
            this._logger.Fatal(category, diagnoseCode, errCode, msgCode, ex, paramobjs);
        }

        public void Fatal(string category, string diagnoseCode, int errCode, string msgCode, System.Exception t, System.Collections.Generic.List<object> paramobjs)
        {
            this._logger.Fatal(category, diagnoseCode, errCode, msgCode, t, paramobjs);
        }
        #endregion
        #region Other
        /// <summary>
        /// Forwards in the same way as the reversed Warn overload above, but its parameters follow
        /// the order the other levels use.
        /// </summary>
        public void Warn(string category, string diagnoseCode, int errCode, string msgCode, System.Exception ex, System.Collections.Generic.List<object> paramobjs)
        {
            this._logger.Warn(category, diagnoseCode, errCode, msgCode, ex, paramobjs);
        }
        #endregion
        #endregion
        #region ILoggerImpl Members
        /// <summary>
        /// Always returns true. SetLogProperties swallows its own exceptions, so a missing or bad
        /// config file still yields true and leaves the console logger active.
        /// </summary>
        public bool Init(string logconfigfilename)
        {
            Console.WriteLine("loading " + logconfigfilename);
            SetLogProperties(logconfigfilename);
            return true;
        }

        /// <summary>
        /// Clears the target without any shutdown call on it. Any log method or read of Logger
        /// afterwards meets a null target until ChannelToLogFile installs a new one.
        /// </summary>
        public bool destory()
        {
            this._logger = null;
            return true;
        }

        /// <summary>
        /// Returns a fixed type-name string, the same whichever logger is currently installed.
        /// </summary>
        public string getType()
        {
            return "SolvoRio.Framework.Logging.Log4NetLogger";
        }

        #endregion

        #region private funtion
        /// <summary>
        /// Creates a SharpZipZipHelper, stores it in ZipHelper.Helper and reports through
        /// this.Debug, so the message goes to whatever _logger holds at that moment.
        /// </summary>
        private void SetZipHelperServices()
        {
            Common.IZipHelper zipHelper = new SolvoRio.Framework.ZipHelper.SharpZipZipHelper();
            if (zipHelper != null)
            {
                ZipHelper.Helper = zipHelper;
                this.Debug("BL", "200200", "", "ZipHelper service Found in LogHelper.");
            }
            else
            {
                this.Error("BL", "200200", "", "ZipHelper service not found in LogHelper.");
            }
        }
        #endregion

        #region Inject part

        /// <summary>
        /// BSLogHelper.CreateLog calls this before Init, so the ZipHelper report goes to the
        /// console logger and not to the log4net channel.
        /// </summary>
        public void InjectServices()
        {
            SetZipHelperServices();
        }
        #endregion
    }
    #endregion
}
