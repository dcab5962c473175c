using System;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;

namespace SelvoFen.App.Rise.Mvvm.ViewModels
{
    /// <summary>
    /// Modules whose edit form another form opens in a window (the company form adds a contact
    /// or bank details this way); the form hands its record back to the action whose code it is
    /// given.
    /// </summary>
    public class AppViewModel
    {
        public static AppViewModel Instance { get; } = new AppViewModel();

        public ModuleEditionViewModel<Items.ContactEditItemViewModel> Contact { get; } =
            new ModuleEditionViewModel<Items.ContactEditItemViewModel>(code => new Items.ContactEditItemViewModel(null, code));

        public ModuleEditionViewModel<Items.Informations_Bancaire_EntrepriseEditItemViewModel> Informations_Bancaire_Entreprise { get; } =
            new ModuleEditionViewModel<Items.Informations_Bancaire_EntrepriseEditItemViewModel>(code => new Items.Informations_Bancaire_EntrepriseEditItemViewModel(null, code));
    }

    public class ModuleEditionViewModel<T> where T : ObservableEditItemViewModel
    {
        private readonly Func<string, T> creation;

        public ModuleEditionViewModel(Func<string, T> creation)
        {
            this.creation = creation;
        }

        /// <summary>
        /// A new edit form of the module each time, handing its record back to the action of the
        /// given code.
        /// </summary>
        public LazyViewModel<T> Edition(string identifierFromAnotherModule) => new LazyViewModel<T>(() => creation(identifierFromAnotherModule));
    }
}
