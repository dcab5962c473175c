/*
 * Sends log calls to NLog. The first read of Instance builds the single LogService, and its
 * constructor installs a configuration that sends every logger, at every level, to a console
 * target and to the file logs.txt. Each Log call then gets a cached NLog logger named after the
 * given type. It writes one line whose level and prefix depend on the LogType.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using NLog;
using NLog.Layouts;
using NLog.Targets;

namespace SelvoFen.App.Rise.Mvvm.Logging
{
    /// <summary>
    /// Log Service
    /// </summary>
    public class LogService
    {
        #region Construction

        /// <summary>
        /// Any failure while building or applying the configuration is swallowed. The service is
        /// still created, and later Log calls go through whatever NLog configuration is then in
        /// effect.
        /// </summary>
        private LogService()
        {
            try
            {
                NLog.Config.LoggingConfiguration config = new NLog.Config.LoggingConfiguration();

                // Targets where to log to: File and Console
                targetLogFile = new FileTarget("logfile") { FileName = "logs.txt" };
                config.AddTarget(targetLogFile);

                targetConsoleTarget = new ConsoleTarget("logconsole");
                config.AddTarget(targetConsoleTarget);

                // Rules for mapping loggers to targets
                config.AddRuleForAllLevels(targetLogFile, "*");
                config.AddRuleForAllLevels(targetConsoleTarget, "*");

                // Apply config
                LogManager.Configuration = config;
            }
            catch
            {
            }
        }

        #endregion

        #region Singleton Pattern

        /// <summary>
        /// Lazy holds back the constructor, and with it the NLog setup, until Instance is first
        /// read. Its default thread-safety mode runs the factory once even when several threads ask
        /// at the same time.
        /// </summary>
        private static readonly Lazy<LogService> LogServiceInstance = new(() => new LogService());

        /// <summary>
        /// Singleton Implementation
        /// </summary>
        public static LogService Instance => LogServiceInstance.Value;

        #endregion

        #region Interface implementation

        /// <summary>
        /// Log a message
        /// </summary>
        public void Log(Type callingPage, LogType logType, string message = "",
            Exception ex = null, [CallerMemberName] string callingMethod = null)
        {
            try
            {
                ILogger logger=null;
                // The lock makes lookup and insertion a single step. Without it, two threads
                // logging for the same new type could both try to Add it, and the second Add would
                // throw a duplicate-key error. A null callingPage makes the lookup throw, and the
                // empty catch drops that entry.
                lock (loggers)
                {
                    if (!loggers.TryGetValue(callingPage, out logger)) { 
                        logger = LogManager.GetLogger(callingPage.ToString());
                        loggers.Add(callingPage, logger);
                    }
                }


                //Check logType

                switch (logType)
                {
                    // Lines are callingMethod, a bar, then the message. For method "Load" and
                    // message "saved", Info writes "Load|saved" and Exception writes
                    // "Load|Exception:saved" at Error level. Crash writes "Load|saved" at Fatal
                    // level. A LogType with no case here writes nothing.
                    case LogType.Info:
                        logger.Info(callingMethod + "|" + message);
                        break;
                    case LogType.Exception:
                        logger.Error(ex, callingMethod + "|Exception:" + message, ex);
                        break;
                    case LogType.ServiceException:
                        logger.Error(ex, callingMethod + "|ServiceException:" + message, ex);
                        break;
                    case LogType.Crash:
                        logger.Fatal(ex, callingMethod + "|" + message, ex);
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Private variables

        private readonly FileTarget targetLogFile;

        private readonly ConsoleTarget targetConsoleTarget;

        private readonly IDictionary<Type, ILogger> loggers = new Dictionary<Type, ILogger>();


        #endregion
    }
}
