using SelvoFen.Entities;
using ReactiveUI.Fody.Helpers;

namespace SelvoFen.App.Rise.Mvvm.ViewModels
{
    public partial class ShellViewModel
    {
        /// <summary>Application-wide settings read by the preparation window.</summary>
        [Reactive] public GlobalParameters GlobalParameter { get; set; } = new GlobalParameters();
    }

    public class GlobalParameters
    {
        /// <summary>A pallet may be reserved for several orders of one preparation.</summary>
        public bool IsMultiCommandeParPreparationAllowed { get; set; }
    }

    /// <summary>Data of the running application: the signed-in user's account.</summary>
    public class ApplicationDatas
    {
        public static ApplicationDatas Current { get; } = new ApplicationDatas();

        public Utilisateur UserAccount => ShellViewModel.Current.ConnectedUser;
    }
}
