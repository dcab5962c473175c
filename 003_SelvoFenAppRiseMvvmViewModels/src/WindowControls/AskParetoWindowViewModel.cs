using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls
{
    /// <summary>
    /// Pareto dialog.
    /// App registers it with its view; no screen of the first commit opens it and its view binds
    /// nothing, so it holds only the window title.
    /// </summary>
    public class AskParetoWindowViewModel : ObservableWindowViewModel
    {
        #region Constructors

        public AskParetoWindowViewModel() : base("Pareto")
        {
            EndConstructor();
        }

        #endregion Constructors
    }
}
