using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls
{
    /// <summary>
    /// Sales contract dialog.
    /// App registers it with its view; no screen of the first commit opens it and its view binds
    /// nothing, so it holds only the window title.
    /// </summary>
    public class AskContrat_VenteWindowViewModel : ObservableWindowViewModel
    {
        #region Constructors

        public AskContrat_VenteWindowViewModel() : base("Choix du contrat de vente")
        {
            EndConstructor();
        }

        #endregion Constructors
    }
}
