using ReactiveUI.Fody.Helpers;
using System;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls
{
    /// <summary>
    /// Asks for the credit note date of a complaint and, unless askTypeRetour is false, the kind of
    /// return. TypeRetour stays null when no return kind is chosen (no credit note, the complaint
    /// stays a draft); the openers read Date_Avoir once Result is true.
    /// </summary>
    public class AskTypeRetourReclamationWindowViewModel : ObservableWindowViewModel
    {
        #region Properties

        [Reactive]
        public DateTime? Date_Avoir { get; set; }

        /// <summary>
        /// Kind of return handed to the automatic return generation of the complaint.
        /// </summary>
        [Reactive]
        public bool? TypeRetour { get; set; }

        /// <summary>
        /// False when the opener only needs the credit note date.
        /// </summary>
        [Reactive]
        public bool AskTypeRetour { get; set; }

        #endregion Properties

        #region Constructors

        public AskTypeRetourReclamationWindowViewModel(bool askTypeRetour = true) : base("Merci de saisir les informations de l'avoir")
        {
            AskTypeRetour = askTypeRetour;
            Date_Avoir = DateTime.Today;
            TypeRetour = null;

            EndConstructor();
        }

        #endregion Constructors
    }
}
