using System;

namespace SelvoFen
{
    /// <summary>A date compared by value; Max keeps the later one.</summary>
    public class FuzzyDate
    {
        public FuzzyDate(DateTime date)
        {
            Date = date;
        }

        public DateTime Date { get; }

        public static FuzzyDate Max(FuzzyDate fuzzyDate, DateTime date)
        {
            return fuzzyDate.Date >= date ? fuzzyDate : new FuzzyDate(date);
        }
    }

    public static class Const
    {
        /// <summary>Separator of the parts of an address code.</summary>
        public const char CodeSeparator = '-';
    }

    public static class ConstCommon
    {
        /// <summary>Dock address of a depot: rangée, colonne and niveau.</summary>
        public const string LabelAdresseQuai = "QUAI-0-0";
    }

    public enum EnumTypeAdresseDepot : uint
    {
        Quai = 1
    }

    public static partial class Logger
    {
        /// <summary>The application's logger, for the calls written Logger.New().LogError(...).</summary>
        public static LoggerEntry New()
        {
            return new LoggerEntry();
        }

        public class LoggerEntry
        {
            public void LogError(string message)
            {
                Error(message);
            }
        }
    }
}
