using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls
{
    /// <summary>
    /// Routine launch window.
    /// App registers it with its view; no screen of the first commit opens it and its view binds
    /// nothing, so it holds only the window title.
    /// </summary>
    public class LaunchRoutineWindowViewModel : ObservableWindowViewModel
    {
        #region Constructors

        public LaunchRoutineWindowViewModel() : base("Lancement de routine")
        {
            EndConstructor();
        }

        #endregion Constructors
    }
}
