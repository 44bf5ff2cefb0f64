/*
 * Runs BSLog and the BSLogHelper singleton against real console output and a real log4net file.
 * Capture swaps Console.Out around an action, so every line ConsoleLogger writes during it becomes
 * a string that Lines splits for comparison. WriteConfig builds a temporary log4net config whose
 * file appender lets the tests read entries back. NewLog swallows the set-up output of
 * InjectServices and Init, so later captures hold only the entries under test. The expected lines
 * fix the console layout: level, codes, errCode, msgCode, message or parameters, then the
 * exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SolvoRio.Framework.Common;
using SolvoRio.Framework.Logging;
using SolvoRio.Framework.ZipHelper;
using Xunit;

// The helper is one per process, and log4net's configuration and the console are process-wide.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SolvoRio.Framework.Logging.Tests
{
    public class LoggingTests
    {
        /// <summary>
        /// ConsoleLogger calls Console.WriteLine, which writes to whatever Console.Out is at the
        /// time of the call, so redirecting it here catches every entry.
        /// </summary>
        private static string Capture(Action action)
        {
            TextWriter console = Console.Out;
            StringWriter captured = new StringWriter();
            Console.SetOut(captured);
            try
            {
                action();
            }
            finally
            {
                // Restoring in finally keeps a failing assertion inside the action from leaving
                // later tests writing into this StringWriter.
                Console.SetOut(console);
            }
            return captured.ToString();
        }

        private static string[] Lines(string text)
        {
            // RemoveEmptyEntries drops the empty piece after the final newline, so two WriteLine
            // calls yield exactly two elements.
            return text.Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
        }

        private static string WriteConfig(out string logFile)
        {
            string dir = Directory.CreateTempSubdirectory("bslog").FullName;
            logFile = Path.Combine(dir, "test.log");
            string config = Path.Combine(dir, "log4net.config");
            // The layout prints the exception on its own line after the message, so the file test
            // expects the exception text as a separate line while the console shows it inline.
            // Root level ALL lets Debug entries through.
            File.WriteAllText(config, "<log4net>"
                + "<appender name=\"File\" type=\"log4net.Appender.FileAppender\"><file value=\"" + logFile + "\" />"
                + "<layout type=\"log4net.Layout.PatternLayout\"><conversionPattern value=\"%level %message%newline%exception\" /></layout></appender>"
                + "<root><level value=\"ALL\" /><appender-ref ref=\"File\" /></root></log4net>");
            return config;
        }

        /// <summary>
        /// Built the way BSLogHelper.CreateLog builds its BSLog; "" keeps it on the console.
        /// </summary>
        private static BSLog NewLog(string config)
        {
            BSLog log = new BSLog();
            // The text printed during set-up is discarded, because Capture's result is not kept.
            Capture(() =>
            {
                log.InjectServices();
                log.Init(config);
            });
            return log;
        }

        [Fact]
        public void CreateLog_AppliesTheConfigAndEntriesReachTheFileAtTheirLevel()
        {
            string config = WriteConfig(out string logFile);
            Exception ex = new InvalidOperationException("boom");
            ILogHelper log = null;

            // The "console" type returns the same singleton, prints nothing and leaves the log
            // file uncreated. The config is applied only further on, with the mixed-case
            // "Log4Net".
            string other = Capture(() => Assert.Same(BSLogHelper.Instance, BSLogHelper.Instance.CreateLog("console", config)));
            Assert.Equal("", other);
            Assert.False(File.Exists(logFile));

            string console = Capture(() => log = BSLogHelper.Instance.CreateLog("Log4Net", config));
            Assert.Same(BSLogHelper.Instance, log);
            // Applying the config prints three lines in this order: the zip helper registration,
            // the loading notice and the configurator notice.
            Assert.Equal(new[] { "DEBUG BL 200200  ZipHelper service Found in LogHelper.", "loading " + config, " XmlConfigurator " + config }, Lines(console));

            log.Debug("Cat", "D1", "M1");
            log.Info("Cat", "D2", "M2", "text");
            log.Warn("Cat", "D3", "M3", "a", 1);
            log.Error("Cat", "D4", 500, "M4", ex);
            log.Fatal("Cat", "D5", 501, "M5", ex, new List<object> { "b", 2 });
            // Each Error and Fatal entry takes two file lines, because the pattern ends with
            // %newline%exception.
            Assert.Equal(new[]
            {
                "DEBUG Cat D1 M1",
                "INFO Cat D2 M2 text",
                "WARN Cat D3 M3 a 1",
                "ERROR Cat D4 500 M4",
                "System.InvalidOperationException: boom",
                "FATAL Cat D5 501 M5 b 2",
                "System.InvalidOperationException: boom",
            }, File.ReadAllLines(logFile));
        }

        [Fact]
        public void AnEmptyNullOrMissingConfig_PrintsTheErrorAndStaysOnTheConsole()
        {
            string missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".config");
            // The empty name, null and a path that does not exist each fail to configure. All
            // three must leave Init returning true and the logger still on the console.
            foreach (string name in new[] { "", null, missing })
            {
                BSLog log = new BSLog();
                string console = Capture(() =>
                {
                    Assert.True(log.Init(name));
                    log.Info("Cat", "D1", "M1", "still here");
                });
                // For "" and null, the printed error is the message that FileInfo's constructor
                // throws for that name, so the expected text comes from the same constructor. For
                // the missing path, the path itself appears.
                Assert.Contains(name == missing ? missing : Record.Exception(() => new FileInfo(name)).Message, console);
                // EndsWith shows that the entry is written after the error text and nothing
                // follows it.
                Assert.EndsWith("INFO Cat D1 M1 still here" + Environment.NewLine, console);
                Assert.IsType<ConsoleLogger>(log.Logger);
            }
        }

        [Fact]
        public void EachLevel_WritesOneEntryWithItsCodesAndMessage()
        {
            BSLog log = NewLog("");
            string console = Capture(() =>
            {
                log.Debug("Cat", "D1", "M1");
                log.Info("Cat", "D2", "M2", "info text");
                log.Warn("Cat", "D3", "M3");
                log.Error("Cat", "D4", "M4", "error text");
                log.Fatal("Cat", "D5", "M5", "fatal text");
            });
            Assert.Equal(new[]
            {
                "DEBUG Cat D1 M1",
                "INFO Cat D2 M2 info text",
                "WARN Cat D3 M3",
                "ERROR Cat D4 M4 error text",
                "FATAL Cat D5 M5 fatal text",
            }, Lines(console));
        }

        [Fact]
        public void ParameterObjects_AreWrittenAsText()
        {
            BSLog log = NewLog("");
            string console = Capture(() =>
            {
                log.Info("Cat", "D1", "M1", "a", 1, true);
                log.Error("Cat", "D2", "M2", new List<object> { "b", 2 });
            });
            // Parameter objects print through ToString, so true becomes "True". The List form
            // prints just like the params form.
            Assert.Equal(new[] { "INFO Cat D1 M1 a 1 True", "ERROR Cat D2 M2 b 2" }, Lines(console));
        }

        [Fact]
        public void AnErrorCode_IsWrittenWithItsParametersAndTheException()
        {
            BSLog log = NewLog("");
            Exception ex = new InvalidOperationException("boom");
            string console = Capture(() =>
            {
                log.Error("Cat", "D1", 500, "M1", ex);
                log.Fatal("Cat", "D2", 501, "M2", ex, "a", 1);
                log.Debug("Cat", "D3", 502, "M3", ex, new List<object> { "b" });
                // Here the list precedes the exception in the call, yet the output still puts the
                // parameters before the exception text.
                log.Warn("Cat", "D4", 503, "M4", new List<object> { "c", 2 }, ex);
            });
            Assert.Equal(new[]
            {
                "ERROR Cat D1 500 M1 System.InvalidOperationException: boom",
                "FATAL Cat D2 501 M2 a 1 System.InvalidOperationException: boom",
                "DEBUG Cat D3 502 M3 b System.InvalidOperationException: boom",
                "WARN Cat D4 503 M4 c 2 System.InvalidOperationException: boom",
            }, Lines(console));
        }

        [Fact]
        public void BSLog_ChannelsBetweenConsoleAndLog4netUntilDestroyed()
        {
            string config = WriteConfig(out string logFile);
            BSLog log = new BSLog();
            // A fresh BSLog reports this fixed name, not the type of the console logger it starts
            // with.
            Assert.Equal("SolvoRio.Framework.Logging.Log4NetLogger", log.getType());

            string console = Capture(() =>
            {
                log.Info("Cat", "D1", "M1", "first");
                // SetLogProperties prints the configurator notice but leaves entries on the
                // console until ChannelToLogFile(true).
                log.SetLogProperties(config);
                log.ChannelToLogFile(false);
                Assert.IsType<ConsoleLogger>(log.Logger);
                log.Info("Cat", "D2", "M2", "back");
                log.ChannelToLogFile(true);
                Assert.IsType<Log4jLogger>(log.Logger);
                log.Info("Cat", "D3", "M3", "to file");
            });
            // Only entries logged before switching to the file appear here; "to file" reaches only
            // the log file.
            Assert.Equal(new[] { "INFO Cat D1 M1 first", " XmlConfigurator " + config, "INFO Cat D2 M2 back" }, Lines(console));
            Assert.Equal(new[] { "INFO Cat D3 M3 to file" }, File.ReadAllLines(logFile));

            Assert.True(log.destory());
            // After destory, logging throws NullReferenceException, so destory has to be the last
            // call made on a BSLog.
            Assert.Throws<NullReferenceException>(() => log.Info("Cat", "D4", "M4"));
        }

        [Fact]
        public void InjectServices_RegistersTheZipHelperAndLogsIt()
        {
            // Clearing the process-wide slot first proves that InjectServices is what fills it,
            // since an earlier test may already have set it.
            ZipHelper.Helper = null;
            BSLog log = new BSLog();
            string console = Capture(log.InjectServices);
            Assert.IsType<SharpZipZipHelper>(ZipHelper.Helper);
            Assert.Equal(new[] { "DEBUG BL 200200  ZipHelper service Found in LogHelper." }, Lines(console));
        }
    }
}
