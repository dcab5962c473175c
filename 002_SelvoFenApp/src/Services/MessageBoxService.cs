/*
 * Shows message boxes through eight host-supplied delegates that Initialize sets all at once. Each
 * public method forwards to its delegate and returns a fixed default when that delegate is unset.
 * Yes/no questions default to true, so callers continue as if confirmed. The entry and choice
 * prompts default to a false flag with an empty value. The "Tuple<bool, X>" results carry whether
 * the user confirmed plus the entered value.
 */
using SelvoFen.Strings.Enums;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.Services
{
    public class MessageBoxService : IDisposable
    {
        #region Singleton

        private static readonly Lazy<MessageBoxService> Instance = new Lazy<MessageBoxService>(
            () => new MessageBoxService(), System.Threading.LazyThreadSafetyMode.ExecutionAndPublication);

        public static MessageBoxService Current { get { return Instance.Value; } }

        #endregion

        /// <summary>
        /// Takes the message text and the enterValidate flag, and returns the user's answer.
        /// </summary>
        Func<string, bool, bool> showMessageBoxAndWaitReponse;
        Func<string, bool, Task<bool>> showMessageBoxAndWaitReponseNotTopMostAsync;

        /// <summary>
        /// The four entry delegates return a tuple whose first item tells whether the entry was
        /// confirmed and whose second item holds the typed value, or null for the nullable kinds.
        /// </summary>
        Func<string, bool, Tuple<bool, string>> showMessageBoxAndWaitForEntry_Text;
        Func<string, bool, Tuple<bool, DateTime?>> showMessageBoxAndWaitForEntry_Date;
        Func<string, bool, Tuple<bool, double?>> showMessageBoxAndWaitForEntry_Double;
        Func<string, bool, Tuple<bool, int?>> showMessageBoxAndWaitForEntry_Int;
        Action<string, bool> showMessageBoxInformation;
        /// <summary>
        /// Takes the message and a list of (id, label) pairs, and returns whether a choice was made
        /// plus the chosen id.
        /// </summary>
        Func<string, List<Tuple<long, string>>, Tuple<bool, long>> showMessageBoxWhithChoices;

        /// <summary>
        /// The parameter order differs from the field order (the information action is fourth), so
        /// callers must match this signature. Null arguments leave the matching methods on their
        /// defaults.
        /// </summary>
        public void Initialize(Func<string, bool, bool> _showMessageBoxAndWaitReponse, 
            Func<string, bool, Task<bool>> _showMessageBoxAndWaitReponseNotTopMostAsync, 
            Func<string, bool, Tuple<bool, string>> _showMessageBoxAndWaitForEntry_Text,
            Action<string, bool> _showMessageBoxInformation,
            Func<string, bool, Tuple<bool, DateTime?>> _showMessageBoxAndWaitForEntry_Date,
            Func<string, bool, Tuple<bool, double?>> _showMessageBoxAndWaitForEntry_Double,
            Func<string, bool, Tuple<bool, int?>> _showMessageBoxAndWaitForEntry_Int,
            Func<string, List<Tuple<long, string>>, Tuple<bool, long>> _showMessageBoxWhithChoices)
        {
            this.showMessageBoxAndWaitReponse = _showMessageBoxAndWaitReponse;
            this.showMessageBoxAndWaitReponseNotTopMostAsync = _showMessageBoxAndWaitReponseNotTopMostAsync;
            this.showMessageBoxAndWaitForEntry_Text = _showMessageBoxAndWaitForEntry_Text;
            this.showMessageBoxInformation = _showMessageBoxInformation;
            this.showMessageBoxAndWaitForEntry_Date = _showMessageBoxAndWaitForEntry_Date;
            this.showMessageBoxAndWaitForEntry_Double = _showMessageBoxAndWaitForEntry_Double;
            this.showMessageBoxAndWaitForEntry_Int = _showMessageBoxAndWaitForEntry_Int;
            this.showMessageBoxWhithChoices = _showMessageBoxWhithChoices;
        }

        /// <summary>
        /// Nothing is shown and no error is raised when the host delegate is unset.
        /// </summary>
        public void ShowMessageBoxInformation(string content, bool enterValidate = true)
        {
            if (showMessageBoxInformation != null)
            {
                showMessageBoxInformation(content, enterValidate);

            }
        }

        [Obsolete("??? C'est quoi cette fonction un peu louche ? A remplacer par ShowMessageBoxInformation ?")]
        public async Task<bool> ShowMessageBoxAndWaitReponseNotTopMostAsync(string content, bool enterValidate = true)
        {
            // Like the synchronous variant, this answers true when no host delegate is registered.
            return (showMessageBoxAndWaitReponseNotTopMostAsync == null)
                ? true
                : await showMessageBoxAndWaitReponseNotTopMostAsync(content, enterValidate);
        }


        public bool ShowMessageBoxAndWaitReponse(string content, bool enterValidate = true)
        {
            // The default of true means that, before Initialize, every question counts as
            // accepted.
            return (showMessageBoxAndWaitReponse == null) ? true : showMessageBoxAndWaitReponse(content, enterValidate);
        }

        /// <summary>
        /// The same question; the host's message box has one look for every kind, so the kind
        /// only tells the caller's intent.
        /// </summary>
        public bool ShowMessageBoxAndWaitReponse(string content, bool enterValidate, TypeMessageBox type)
        {
            return ShowMessageBoxAndWaitReponse(content, enterValidate);
        }

        public Tuple<bool, string> ShowMessageBoxAndWaitForEntry_Text(string content, bool enterValidate = true)
        {
            if (showMessageBoxAndWaitForEntry_Text != null)
            {
                return showMessageBoxAndWaitForEntry_Text(content, enterValidate);
            }

            // A false first item marks "no entry"; callers should test it before using the empty
            // string.
            return new Tuple<bool, string>(false, string.Empty);
        }

        public Tuple<bool, DateTime?> ShowMessageBoxAndWaitForEntry_Date(string content, bool enterValidate = true)
        {
            if (showMessageBoxAndWaitForEntry_Date != null)
            {
                return showMessageBoxAndWaitForEntry_Date(content, enterValidate);
            }

            // No entry: the flag is false and the date is null.
            return new Tuple<bool, DateTime?>(false, null);
        }


        public Tuple<bool, double?> ShowMessageBoxAndWaitForEntry_Double(string content, bool enterValidate = true)
        {
            if (showMessageBoxAndWaitForEntry_Double != null)
            {
                return showMessageBoxAndWaitForEntry_Double(content, enterValidate);
            }

            // No entry: the flag is false and the number is null.
            return new Tuple<bool, double?>(false, null);
        }
        public Tuple<bool, int?> ShowMessageBoxAndWaitForEntry_Int(string content, bool enterValidate = true)
        {
            if (showMessageBoxAndWaitForEntry_Int != null)
            {
                return showMessageBoxAndWaitForEntry_Int(content, enterValidate);
            }

            // No entry: the flag is false and the integer is null.
            return new Tuple<bool, int?>(false, null);
        }

        public Tuple<bool, long > ShowMessageBoxWhithChoices(string content, List<Tuple<long, string>> listChoices)
        {
            if (showMessageBoxWhithChoices != null )
            {
                return showMessageBoxWhithChoices(content, listChoices );
            }
            // The 0 id means nothing here; only the false flag tells the caller that no choice was
            // made.
            return new Tuple<bool, long>(false, 0);
        }

        #region IDisposable

        public void Dispose()
        {
        }
        #endregion
    }
}
