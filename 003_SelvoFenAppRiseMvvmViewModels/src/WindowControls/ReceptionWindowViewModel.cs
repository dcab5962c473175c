using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls
{
    /// <summary>
    /// Quantity entry window of a reception.
    /// App registers it with its view; no screen of the first commit opens it and its view binds
    /// nothing, so it holds only the window title.
    /// </summary>
    public class ReceptionWindowViewModel : ObservableWindowViewModel
    {
        #region Constructors

        public ReceptionWindowViewModel() : base("Réception")
        {
            EndConstructor();
        }

        #endregion Constructors
    }
}
