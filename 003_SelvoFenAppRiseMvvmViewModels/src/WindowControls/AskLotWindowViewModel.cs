using ReactiveUI.Fody.Helpers;
using System;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls
{
    /// <summary>
    /// Asks for a batch number and its date. The openers look the batch up, or create it, from
    /// Numero_Lot and Date_Lot once Result is true (a missing date counts as today there).
    /// </summary>
    public class AskLotWindowViewModel : ObservableWindowViewModel
    {
        #region Properties

        [Reactive]
        public string Numero_Lot { get; set; }

        [Reactive]
        public DateTime? Date_Lot { get; set; }

        #endregion Properties

        #region Constructors

        public AskLotWindowViewModel() : base("Merci de saisir le lot")
        {
            Numero_Lot = string.Empty;
            Date_Lot = null;

            EndConstructor();
        }

        #endregion Constructors
    }
}
