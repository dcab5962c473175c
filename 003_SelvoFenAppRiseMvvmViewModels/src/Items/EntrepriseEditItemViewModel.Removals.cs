/*
 * Handles editing and removing rows in the company edit form's three child lists: addresses,
 * contacts and bank information. Each removal method needs a selected row and a confirmed message
 * box before it calls TryToRemove with that list's Removed callback. Each edit method first gets
 * an action code from WaitingFormService. It opens the child editor in a window with that code,
 * then awaits the object returned for the same code. It casts that object to the list's row type
 * and passes it to TryToUpdate, which matches rows by Identifiant.
 */
using System;
using System.Reactive;
using System.Threading.Tasks;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;
using ReactiveUI;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class EntrepriseEditItemViewModel : SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base.ObservableEditItemViewModel<SelvoFen.Entities.Entreprise>
    {
        public async void Supprimer()
        {
            // Task.Delay(0) returns an already completed task, so the await does not pause and the
            // rest of the method runs synchronously.
            await Task.Delay(0);
            // The && short-circuits, so no confirmation box appears when nothing is selected.
            if (Adresse_Entreprises_Selected != null && MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Êtes-vous sûr de vouloir supprimer l'élément sélectionné ?", true))
            {
                // If the list or its Value is null, the null-conditional chain skips the removal
                // silently.
                this.Adresse_Entreprises?.Value?.TryToRemove(Adresse_Entreprises_Selected, Adresse_Entreprises_Removed);
            }
        }

        private async void PerformManageAdres_EntsAsync()
        {
            if (Adresse_Entreprises_Selected != null)
            {
                // This code links the child editor to the wait below; both calls must use the same
                // string.
                string code = WaitingFormService.Current.InitializeAction("Entreprise");
                // Copying the selection into a local makes the factory lambda build the editor for
                // the row selected now, even if the selection changes before the factory runs.
                SelvoFen.Entities_Lists.Vue_Adresse_Entreprise_List Adresse_Entreprise = Adresse_Entreprises_Selected;
                await new LazyViewModel<Adresse_EntrepriseEditItemViewModel>(() => new Adresse_EntrepriseEditItemViewModel(Adresse_Entreprise, code)).NavigateInWindowAndWaitAsync();

                // The result arrives as object; the as-cast below turns anything that is not a
                // Vue_Adresse_Entreprise_List into null.
                object _Modified = await WaitingFormService.Current.WaitForActionEndingAsync(code);

                // The selected row is passed as the row to replace, and Identifiant is the key
                // used to match it.
                this.Adresse_Entreprises?.Value?.TryToUpdate(_Modified as SelvoFen.Entities_Lists.Vue_Adresse_Entreprise_List, Adresse_Entreprises_Selected, (x) => x.Identifiant, Adresse_Entreprises_Updated);
            }
        }

        private async void PerformManageCtcsAsync()
        {
            if (Contacts_Selected != null)
            {
                string code = WaitingFormService.Current.InitializeAction("Entreprise");
                // Here the lambda reads Contacts_Selected when the factory runs, not at this line.
                await new LazyViewModel<ContactEditItemViewModel>(() => new ContactEditItemViewModel(Contacts_Selected, code)).NavigateInWindowAndWaitAsync();

                object _Modified = await WaitingFormService.Current.WaitForActionEndingAsync(code);

                this.Contacts?.Value?.TryToUpdate(_Modified as SelvoFen.Entities_Lists.Vue_Contact_List, Contacts_Selected, (x) => x.Identifiant, Contacts_Updated);
            }
        }

        /// <summary>
        /// This method has no await, so its whole body runs synchronously despite the async
        /// modifier.
        /// </summary>
        public async void Supprimer_4()
        {
            if (Contacts_Selected != null && MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Êtes-vous sûr de vouloir supprimer l'élément sélectionné ?", true))
            {
                this.Contacts?.Value?.TryToRemove(Contacts_Selected, Contacts_Removed);
            }
        }

        private async void PerformManageInfos_BancsAsync()
        {
            if (Informations_Bancaires_Selected != null)
            {
                string code = WaitingFormService.Current.InitializeAction("Entreprise");
                SelvoFen.Entities_Lists.Vue_Informations_Bancaire_Entreprise_List infobancaires = Informations_Bancaires_Selected;
                await new LazyViewModel<Informations_Bancaire_EntrepriseEditItemViewModel>(() => new Informations_Bancaire_EntrepriseEditItemViewModel(infobancaires, code)).NavigateInWindowAndWaitAsync();

                object _Modified = await WaitingFormService.Current.WaitForActionEndingAsync(code);

                this.Informations_Bancaires?.Value?.TryToUpdate(_Modified as SelvoFen.Entities_Lists.Vue_Informations_Bancaire_Entreprise_List, Informations_Bancaires_Selected, (x) => x.Identifiant, Informations_Bancaires_Updated);
            }
        }

        public async void Supprimer_5()
        {
            if (Informations_Bancaires_Selected != null && MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Êtes-vous sûr de vouloir supprimer l'élément sélectionné ?", true))
            {
                this.Informations_Bancaires?.Value?.TryToRemove(Informations_Bancaires_Selected, Informations_Bancaires_Removed);
            }
        }
    }
}
