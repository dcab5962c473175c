/*
 * Wraps one shared Serilog logger behind static level methods, so every call goes to whichever
 * logger was installed last. By default the logger writes Information and above to a file, the
 * debug output and the console, all with the same template. Reinitialize swaps the instance and
 * falls back to a fresh default when given null.
 */
using Serilog;
using Serilog.Core;
using Serilog.Events;
using System;

namespace SelvoFen
{
    public static partial class Logger
    {
        /// <summary>
        /// Message:lj renders string values without quotes and structured values as JSON; the
        /// timestamp includes milliseconds and the UTC offset.
        /// </summary>
        private const string OutputTemplate = "[{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} {CorrelationId} {Level:u3}] {Username} {Message:lj}{NewLine}{Exception}";

        // /!\ Ne pas mettre "readonly" dans la déclaration du logger pour que la méthode Reinitialize fonctionne /!\
        private static Serilog.Core.Logger logger = InitializeNewDefaultLogger();

        /// <summary>
        /// Réinitialise le logger
        /// </summary>
        /// <param name="newlogger">nouveau logger
        ///                         Si newlogger est null, appel de InitializeNewDefaultLogger</param>
        public static void Reinitialize(Serilog.Core.Logger newlogger)
        {
            // Passing null installs a new default logger instead of leaving logging off.
            logger = newlogger ?? InitializeNewDefaultLogger();
        }

        /// <summary>
        /// Réinitialise le logger avec une configuration par défaut (dans le dossier ../logs)
        /// </summary>
        /// <returns>Nouveau logger</returns>
        public static Serilog.Core.Logger InitializeNewDefaultLogger(string filename = "logs.log", string folder = "../logs/")
        {
            // MinimumLevel.Information filters before the Verbose sink thresholds apply, so Debug
            // calls are dropped by this logger. retainedFileCountLimit keeps at most 31 log files.
            // The folder path is resolved against the process working directory.
            return new LoggerConfiguration().MinimumLevel.Information()
                .WriteTo.File($"{folder}{filename}", LogEventLevel.Verbose, OutputTemplate, retainedFileCountLimit: 31)
                .WriteTo.Debug(LogEventLevel.Verbose, OutputTemplate)
                .WriteTo.Console(LogEventLevel.Verbose, OutputTemplate)
                .CreateLogger();
        }

        public static void Debug(string message)
        {
            // Every wrapper forwards through the null-conditional operator, so a null logger turns
            // the call into a no-op.
            logger?.Debug(message);
        }

        public static void Debug(Exception exception, string message)
        {
            logger?.Debug(exception, message);
        }

        public static void Fatal(string message)
        {
            logger?.Fatal(message);
        }

        public static void Fatal(Exception exception, string message)
        {
            logger?.Fatal(exception, message);
        }

        public static void Error(string message)
        {
            logger?.Error(message);
        }

        public static void Error(Exception exception, string message)
        {
            logger?.Error(exception, message);
        }

        public static void Warning(string message)
        {
            logger?.Warning(message);
        }

        public static void Warning(Exception exception, string message)
        {
            logger?.Warning(exception, message);
        }

        public static void Information(string message)
        {
            logger?.Information(message);
        }

        public static void Information(Exception exception, string message)
        {
            logger?.Information(exception, message);
        }
    }
}
