using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace SelvoFen.App.Rise.Mvvm.Logging
{
    /// <summary>
    /// Class to log any kind of information in NLogger.
    /// </summary>
    public class Log
    {
        #region Construction

        /// <summary>
        /// Les différents éléments d'un logue
        /// </summary>
        /// <inheritdoc cref="Log"/>
        private Log()
        {
        }

        /// <summary>
        /// Pour le log pour utiliser un Object
        /// </summary>
        /// <inheritdoc cref="Log"/>
        public static Log ForObject(object obj)
        {
            // obj must not be null: GetType() on null throws NullReferenceException before any
            // logger is created.
            return ForType(obj.GetType());
        }

        /// <summary>
        /// Pour le log en utilisant un type défini
        /// </summary>
        /// <inheritdoc cref="Log"/>
        public static Log ForType<TClass>()
        {
            return ForType(typeof(TClass));
        }

        /// <summary>
        /// Log pour une classe ( type défini
        /// </summary>
        /// <inheritdoc cref="Log"/>
        public static Log ForType(Type type)
        {
            // Each call returns a new builder, so the chained state of one log entry is never
            // shared with another.
            return new() { classType = type };
        }

        /// <summary>
        /// Le message a logguer
        /// </summary>
        /// <returns>La classe pour pouvoir concaténer</returns>
        public Log Message(string message)
        {
            // Overwrites any earlier message; only the last call before Send is logged.
            this.message = message;
            return this;
        }

        /// <summary>
        /// Le message a logguer avec des arguments de formatage
        /// </summary>
        /// <returns>La classe pour pouvoir concaténer </returns>
        [SuppressMessage("Perfomance", "CA131:", Justification = "Hacked !")]
        public Log Message(string format, params object[] args)
        {
            // Formatting happens here, so a format string whose placeholders exceed args throws
            // FormatException at the call site, not inside the logging service.
            return Message(string.Format(format, args));
        }

        /// <summary>
        /// Log Info
        /// </summary>
        /// <inheritdoc cref="Log"/>
        /// <inheritdoc cref="Log"/>
        public Log Info()
        {
            // If none of Info, Error or Crash is called, logType keeps its enum default value.
            logType = LogType.Info;
            return this;
        }

        /// <summary>
        /// Log Exception
        /// </summary>
        /// <inheritdoc cref="Log"/>
        /// <inheritdoc cref="Log"/>
        /// <inheritdoc cref="Log"/>
        public Log Error(Exception ex)
        {
            logType = LogType.Exception;
            exception = ex;
            return this;
        }

        /// <summary>
        /// Log Crash
        /// </summary>
        [SuppressMessage("Design", "CA1822:", Justification = "Modelisable, peut-être plus utile dans une version future")]
        public Log Crash(Exception ex)
        {
            logType = LogType.Crash;
            exception = ex;
            return this;
        }

        /// <summary>
        /// Envoi le message d'erreur dans les logs
        /// </summary>
        public void Send(Object identifier = null, [CallerMemberName] string callerMemberName = null)
        {
            callingMethod = callerMemberName;
            // Appends the identifier to the message, so calling Send twice on the same builder
            // appends it twice.
            SetIdentifierInMessage(identifier!=null? identifier.ToString():null);
            // Any failure inside LogService.Log is swallowed there, so Send does not throw once it
            // gets this far.
            LogService.Instance.Log(classType, logType, message, exception, callingMethod);
        }

        [SuppressMessage("Performance", "CA1307:", Justification = "Pas optimisable (de toute façon ça ne sert pas souvent)")]
        private void SetIdentifierInMessage(string identifier)
        {
            // With message "Saved" and identifier 42 the result is "Saved : identifier 42"; a null
            // identifier leaves the message unchanged.
            this.message+= identifier == null ? string.Empty : " : identifier " + identifier;
        }

        #endregion

        #region Private variables

        private Type classType;

        private LogType logType;

        private string message;

        private Exception exception;

        private string callingMethod;

        #endregion
    }
}
