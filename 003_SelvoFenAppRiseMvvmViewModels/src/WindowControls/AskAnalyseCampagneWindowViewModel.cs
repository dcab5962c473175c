using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls
{
    /// <summary>
    /// Campaign analysis dialog.
    /// App registers it with its view; no screen of the first commit opens it and its view binds
    /// nothing, so it holds only the window title.
    /// </summary>
    public class AskAnalyseCampagneWindowViewModel : ObservableWindowViewModel
    {
        #region Constructors

        public AskAnalyseCampagneWindowViewModel() : base("Analyse de campagne")
        {
            EndConstructor();
        }

        #endregion Constructors
    }
}
