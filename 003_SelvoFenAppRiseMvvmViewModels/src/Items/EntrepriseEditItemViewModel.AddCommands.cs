/*
 * Handles the add commands for an enterprise's contacts and bank details. Each handler gets a
 * waiting-form action code, opens the matching edition window with that code, waits for the window
 * and then for the action's result, and adds that result to the matching list.
 */
using System;
using SelvoFen.Entities;
using System.Reactive.Linq;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities_Lists;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Splat;
using SelvoFen.Extensions;
using static SelvoFen.App.Rise.Mvvm.Verifications;
using Object = System.Object;
using Newtonsoft.Json;
using System.Reactive.Disposables;
using SelvoFen.Strings;
using FluentFTP;
using Telerik.Windows.Controls;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Manage a Entreprise
    /// </summary>
    public partial class EntrepriseEditItemViewModel : ObservableEditItemViewModel<Entreprise>
    {
        async void When_ContactAddCommand_Executed()
        {
            // Nothing opens while no contact row is selected, though the selected row is not
            // passed on.
            if (Contacts_Selected != null)
            {
                var code = WaitingFormService.Current.InitializeAction("Entreprise");
                await AppViewModel.Instance.Contact.Edition(code).NavigateInWindowAndWaitAsync();
            
                // Read only after the window is awaited; the as-cast turns a result of another
                // type into null.
                var res = await WaitingFormService.Current.WaitForActionEndingAsync(code);

                Contacts?.Value?.TryToAdd(res as Vue_Contact_List);
            }
        }

        async void When_InfoBanqueAddCommand_Executed()
        {
            if (Informations_Bancaires_Selected != null)
            {
                var code = WaitingFormService.Current.InitializeAction("Entreprise");
                var param = new NavigationParam(){Object = Informations_Bancaires_Selected};
                await AppViewModel.Instance.Informations_Bancaire_Entreprise.Edition(code).NavigateInWindowAndWaitAsync();
            
                var res = await WaitingFormService.Current.WaitForActionEndingAsync(code);

                // Null-conditionals skip the add when the list or its value is null.
                Informations_Bancaires?.Value?.TryToAdd(res as Vue_Informations_Bancaire_Entreprise_List);
            }
        }
    }
}
