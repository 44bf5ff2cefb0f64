using System;
using System.Collections.Generic;
using SolvoRio.Framework.Common;
using SolvoRio.Framework.Logging;

namespace Example
{
    public static class Program
    {
        /// <summary>
        /// args[0] is the log4net config file; an empty name keeps the entries on the console.
        /// </summary>
        public static void Main(string[] args)
        {
            ILogHelper log = BSLogHelper.Instance.CreateLog("log4net", args[0]);
            log.Info("Example", "100100", "M001", "Example started.");
            log.Debug("Example", "100100", "M002", "order", 42);
            log.Warn("Example", "100100", "M003", new List<object> { "disk", 0.9 });
            log.Error("Example", "100100", 500, "M004", new InvalidOperationException("Order failed."), "order", 42);
        }
    }
}
