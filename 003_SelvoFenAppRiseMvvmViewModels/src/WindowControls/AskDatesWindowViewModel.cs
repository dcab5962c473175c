using ReactiveUI.Fody.Helpers;
using System;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls
{
    /// <summary>
    /// Asks for a date, or a start and an end date. The openers read Date_Debut once Result is
    /// true; with onlyOneDate the end date is not asked.
    /// </summary>
    public class AskDatesWindowViewModel : ObservableWindowViewModel
    {
        #region Properties

        [Reactive]
        public DateTime Date_Debut { get; set; }

        [Reactive]
        public DateTime Date_Fin { get; set; }

        /// <summary>
        /// True when only Date_Debut is asked.
        /// </summary>
        [Reactive]
        public bool OnlyOneDate { get; set; }

        #endregion Properties

        #region Constructors

        public AskDatesWindowViewModel(string title, bool onlyOneDate) : base(title)
        {
            OnlyOneDate = onlyOneDate;
            Date_Debut = DateTime.Today;
            Date_Fin = DateTime.Today;

            EndConstructor();
        }

        #endregion Constructors
    }
}
