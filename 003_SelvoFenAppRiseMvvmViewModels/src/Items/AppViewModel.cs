using System;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;

namespace SelvoFen.App.Rise.Mvvm.ViewModels
{
    /// <summary>
    /// Modules whose edit form another form opens in a window (the company form adds a contact
    /// or bank details this way); the form hands its record back to the "Entreprise" action.
    /// </summary>
    public class AppViewModel
    {
        public static AppViewModel Instance { get; } = new AppViewModel();

        public ModuleEditionViewModel<Items.ContactEditItemViewModel> Contact { get; } =
            new ModuleEditionViewModel<Items.ContactEditItemViewModel>(() => new Items.ContactEditItemViewModel(null, "Entreprise"));

        public ModuleEditionViewModel<Items.Informations_Bancaire_EntrepriseEditItemViewModel> Informations_Bancaire_Entreprise { get; } =
            new ModuleEditionViewModel<Items.Informations_Bancaire_EntrepriseEditItemViewModel>(() => new Items.Informations_Bancaire_EntrepriseEditItemViewModel(null, "Entreprise"));
    }

    public class ModuleEditionViewModel<T> where T : ObservableEditItemViewModel
    {
        private readonly Func<T> creation;

        public ModuleEditionViewModel(Func<T> creation)
        {
            this.creation = creation;
        }

        /// <summary>
        /// A new edit form of the module each time.
        /// </summary>
        public LazyViewModel<T> Edition => new LazyViewModel<T>(creation);
    }
}
