using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls
{
    /// <summary>
    /// Customer return entry window.
    /// App registers it with its view; no screen of the first commit opens it and its view binds
    /// nothing, so it holds only the window title.
    /// </summary>
    public class RetourClientWindowViewModel : ObservableWindowViewModel
    {
        #region Constructors

        public RetourClientWindowViewModel() : base("Retour client")
        {
            EndConstructor();
        }

        #endregion Constructors
    }
}
