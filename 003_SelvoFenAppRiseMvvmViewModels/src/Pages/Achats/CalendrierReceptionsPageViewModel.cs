/*
 * Shows supplier-order reception calendar entries for one depot, with a radial menu of order
 * actions. LoadHeaderZoneAsync fills the depot list and picks the initial depot, and
 * GetAllItemsAsync reads that choice as its filter, so the depot picked in the header decides
 * which entries come back. The radial menu offers a print item only when a report is set, plus a
 * "more" submenu. Each submenu action loads the supplier order behind the selected entry and
 * passes it to a static helper on Commandes_FournisseurPageViewModel.
 */
using FontAwesome.WPF;

using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Views;
using SelvoFen.Strings.Enums;

using ReactiveUI.Fody.Helpers;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Achats
{
    public class CalendrierReceptionsPageViewModel : CrudPageViewModel<Calendrier_Reception>
    {
        public override SecurityKeys? GetSecurityKey_Add()
        {
            return null;
        }

        public override SecurityKeys? GetSecurityKey_Edit()
        {
            return null;
        }

        public override SecurityKeys? GetSecurityKey_Delete()
        {
            return null;
        }

        /// <summary>
        /// Filter for GetAllItemsAsync; when it is null, a null depot identifier is sent to the
        /// calendar query.
        /// </summary>
        [Reactive] public Vue_Depot_List DepotSelectionne { get; set; }
        [Reactive] public List<Vue_Depot_List> List_Depot { get; set; }

        [Reactive] public DateTime Timeline_Start { get; set; }
        [Reactive] public DateTime Timeline_End { get; set; }
        [Reactive] public DateTime Timeline_StartVisible { get; set; }
        [Reactive] public DateTime Timeline_EndVisible { get; set; }
        protected override async Task LoadHeaderZoneAsync()
        {
            // The cast exposes GetViewItemsAsync(false) on the depot store; if the store is not
            // that type, the cast throws InvalidCastException.
            List_Depot = (await ((BaseDataStoreCloudOnlyRead<Depot, Vue_Depot_List>)DataAccessService.Current.DepotDataStore).GetViewItemsAsync(false)).ToList();

            // When the shell has a depot with an identifier, its match in the list is chosen
            // (shell depot 7 picks the row with Identifiant 7); otherwise the first depot flagged
            // IsDefault is chosen, and null results if nothing matches.
            DepotSelectionne = List_Depot.FirstOrDefault(x => ShellViewModel.Current.SelectedDepot?.Identifiant is not null ? x.Identifiant == ShellViewModel.Current.SelectedDepot?.Identifiant : x.IsDefault);
        }

        protected override void InitializeRadialMenu()
        {
            MenuItems = new List<SelvoFenRadialMenuItem>();
            // The print item is added only when a report is configured.
            if (RapportImpression is not null)
            {
                // ReactiveUI's Execute returns an observable that runs nothing until subscribed,
                // so Subscribe is what triggers the report.
                var menu = new SelvoFenRadialMenuItem(Strings.Helpers.Translation.GetTranslation(ResourceKeys.RadialMenuItem_AssemblageCommandesFournisseurs), FontAwesomeIcon.Print, x => RapportCommand.Execute().Subscribe(), true);
                MenuItems.Add(menu);
            }

            // This item has no action of its own; its children come from InitializeMoreRadialMenu.
            var menuMore = new SelvoFenRadialMenuItem(Strings.Helpers.Translation.GetTranslation(ResourceKeys.RadialMenuItem_More), FontAwesomeIcon.Times, null, true) { ItemsSource = InitializeMoreRadialMenu() };
            MenuItems.Add(menuMore);
        }
        protected override async Task<IEnumerable<Calendrier_Reception>> GetAllItemsAsync(CancellationToken cts)
        {
            var res = await DataAccessService.Current.Commande_FournisseurDataStore.GetCalendrierAsync(DepotSelectionne?.Identifiant);
            return res;
        }
        protected override System.Collections.ObjectModel.ObservableCollection<SelvoFenRadialMenuItem> InitializeMoreRadialMenu()
        {
            var result = new System.Collections.ObjectModel.ObservableCollection<SelvoFenRadialMenuItem>();

            var menuEnvoyerpareMail = new SelvoFenRadialMenuItem("Envoyer par mail", FontAwesomeIcon.PaperPlane, async x =>
            {
                // With no selection, identifier 0 is requested and whatever the store returns for
                // it is passed to SendAsync.
                await Commandes_FournisseurPageViewModel.SendAsync(await DataAccessService.Current.Commande_FournisseurDataStore.GetViewItemAsync(SelectedItem?.idCommande ?? 0));
            }, true);
            result.Add(menuEnvoyerpareMail);
            var menuGenererOT = new SelvoFenRadialMenuItem("Générer un OT", FontAwesomeIcon.Truck, async x =>
            {
                await Commandes_FournisseurPageViewModel.GenererOTAsync(await DataAccessService.Current.Commande_FournisseurDataStore.GetViewItemAsync(SelectedItem?.idCommande ?? 0));
            }, true);
            result.Add(menuGenererOT);
            var menuVerouiller = new SelvoFenRadialMenuItem("Valider en Prod", FontAwesomeIcon.CheckSquare, async x =>
            {
                await Commandes_FournisseurPageViewModel.ValiderEnProdAsync(await DataAccessService.Current.Commande_FournisseurDataStore.GetViewItemAsync(SelectedItem?.idCommande ?? 0));
            }, true);
            result.Add(menuVerouiller);

            return result;
        }
    }
}
