using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls
{
    /// <summary>
    /// Initial inventory entry window.
    /// App registers it with its view; no screen of the first commit opens it and its view binds
    /// nothing, so it holds only the window title.
    /// </summary>
    public class InventaireInitialWindowViewModel : ObservableWindowViewModel
    {
        #region Constructors

        public InventaireInitialWindowViewModel() : base("Inventaire initial")
        {
            EndConstructor();
        }

        #endregion Constructors
    }
}
