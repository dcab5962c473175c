using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls
{
    /// <summary>
    /// Generation of sales appointments.
    /// App registers it with its view; no screen of the first commit opens it and its view binds
    /// nothing, so it holds only the window title.
    /// </summary>
    public class GenerationRDV_CommercialWindowViewModel : ObservableWindowViewModel
    {
        #region Constructors

        public GenerationRDV_CommercialWindowViewModel() : base("Génération des RDV commerciaux")
        {
            EndConstructor();
        }

        #endregion Constructors
    }
}
