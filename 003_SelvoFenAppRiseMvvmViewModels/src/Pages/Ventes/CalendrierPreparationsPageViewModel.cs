/*
 * Shows preparation calendar entries for client orders, filtered by a depot chosen in the header,
 * and offers order actions from a radial menu. LoadHeaderZoneAsync fills the depot list and picks
 * the first depot. GetAllItemsAsync then asks the client-order store for that depot's calendar, so
 * if the list loads before the header, DepotSelectionne is still null and a null depot is sent.
 * Each action in the More submenu reads SelectedItem when clicked, fetches that order's view item
 * again from the store and passes it to a static helper on Commandes_ClientPageViewModel. No
 * security key is supplied for add, edit or delete.
 */
using FontAwesome.WPF;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Views;
using SelvoFen.Strings.Enums;
using SelvoFen.Strings.Helpers;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive;
using System.Threading;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Ventes
{
    public class CalendrierPreparationsPageViewModel : CrudPageViewModel<Calendrier_Preparation>
    {
        /// <summary>
        /// Returning null for all three means the page declares no key for these operations; how a
        /// null key is treated is decided by the base class.
        /// </summary>
        public override SecurityKeys? GetSecurityKey_Add() => null;
        public override SecurityKeys? GetSecurityKey_Edit() => null;
        public override SecurityKeys? GetSecurityKey_Delete() => null;

        /// <summary>
        /// The depot whose Identifiant filters the calendar query; LoadHeaderZoneAsync sets it, and
        /// it stays null when no depot matches.
        /// </summary>
        [Reactive]
        public Vue_Depot_List DepotSelectionne { get; set; }

        [Reactive]
        public List<Vue_Depot_List> List_Depot { get; set; }
        /// <summary>
        /// [Reactive] has Fody weave change notification into these properties, so bound views
        /// update when a new value is assigned.
        /// </summary>
        [Reactive]
        public DateTime Timeline_Start { get; set; }
        [Reactive]
        public DateTime Timeline_End { get; set; }

        [Reactive]
        public DateTime Timeline_StartVisible { get; set; }

        [Reactive]
        public DateTime Timeline_EndVisible { get; set; }

        protected override async Task LoadHeaderZoneAsync()
        {
            // ToList turns the result into one fetched list, so the FirstOrDefault below and the
            // bound list both work on the same snapshot.
            this.List_Depot = (await DataAccessService.Current.DepotDataStore.GetViewItemsAsync()).ToList();
            // A depot equal to the shell's SelectedDepot wins; only when the shell has no depot
            // does the first one flagged IsDefault qualify. Example: with the shell depot null and
            // the list [A, B(IsDefault), C(IsDefault)], B is chosen; with the shell set to a depot
            // that is not in the list, the result is null.
            this.DepotSelectionne = this.List_Depot.FirstOrDefault(x => x == ShellViewModel.Current.SelectedDepot || (ShellViewModel.Current.SelectedDepot == null && x.IsDefault));
        }

        protected override void InitializeRadialMenu()
        {
            // The list is rebuilt from scratch, so calling this again replaces the entries instead
            // of adding duplicates.
            this.MenuItems = new List<SelvoFenRadialMenuItem>();

            // The print entry exists only when a report is set; without one, the menu holds only
            // the More entry.
            if (this.RapportImpression != null)
            {
                var printPdfReport_MenuItem = new SelvoFenRadialMenuItem(
                    text: Translation.GetTranslation(ResourceKeys.Print),
                    icon: FontAwesomeIcon.Print,
                    command: (id) => this.RapportCommand.Execute().Subscribe(),
                    isVisible: true); //Il ne faut pas de droit pour un rapport

                this.MenuItems.Add(printPdfReport_MenuItem);
            }

            /*Plus*/
            var more_MenuItem = new SelvoFenRadialMenuItem(
                text: Translation.GetTranslation(ResourceKeys.More),
                icon: FontAwesomeIcon.Times,
                command: null,
                isVisible: true)
            { ItemsSource = InitializeMoreRadialMenu() };

            // The More entry has no command of its own; its children come from
            // InitializeMoreRadialMenu.
            this.MenuItems.Add(more_MenuItem);
        }

        protected override async Task<IEnumerable<Calendrier_Preparation>> GetAllItemsAsync(CancellationToken cts)
        {
            // With no depot selected, depot: null is passed to GetCalendrierAsync; the result is
            // returned as is.
            var x = await DataAccessService.Current.Commande_ClientDataStore.GetCalendrierAsync(depot: this.DepotSelectionne?.Identifiant);

            return x;
        }

        /// <summary>
        /// A new collection is built on every call. Each entry resolves the order when it is
        /// clicked, from SelectedItem.idCommande, and falls back to 0 when nothing is selected, so
        /// the store is then queried with id 0.
        /// </summary>
        protected override ObservableCollection<SelvoFenRadialMenuItem> InitializeMoreRadialMenu()
        {
            var list = new ObservableCollection<SelvoFenRadialMenuItem>();
           
            var annul = new SelvoFenRadialMenuItem(
                text: Translation.GetTranslation(ResourceKeys.CancelOrder),
                icon: FontAwesomeIcon.Ban,
                command: async x =>
                {
                    // The calendar row itself is not passed on; only its idCommande is used to
                    // fetch the order's view item, and that item is what the helper receives.
                    await Commandes_ClientPageViewModel.AnnulerCommandeAsync(await DataAccessService.Current.Commande_ClientDataStore.GetViewItemAsync(this.SelectedItem?.idCommande ?? 0));
                },
                isVisible: true);
            
            list.Add(annul);

           
            var pro = new SelvoFenRadialMenuItem(
                text: Translation.GetTranslation(ResourceKeys.GenerateInvoiceProForma),
                icon: FontAwesomeIcon.PaperPlane,
                command: async x =>
                {
                    await Commandes_ClientPageViewModel.GenererFacture_ProformaAsync(await DataAccessService.Current.Commande_ClientDataStore.GetViewItemAsync(this.SelectedItem?.idCommande ?? 0));
                },
                isVisible: true);

            list.Add(pro);

            var livr = new SelvoFenRadialMenuItem(
                text: "Ajuster infos livr.",
                icon: FontAwesomeIcon.Truck,
                command: async x =>
                {
                    await Commandes_ClientPageViewModel.UpdateInfosLivraisonAsync(await DataAccessService.Current.Commande_ClientDataStore.GetViewItemAsync(this.SelectedItem?.idCommande ?? 0));

                },
                isVisible: true);

            list.Add(livr);


            var envoieMail = new SelvoFenRadialMenuItem(
                text: "Envoyer par mail",
                icon: FontAwesomeIcon.PaperPlane,
                command: async x =>
                {
                    // impression: true is passed along with the mail send; its effect is decided inside
                    // SendAsync.
                    await Commandes_ClientPageViewModel.SendAsync(await DataAccessService.Current.Commande_ClientDataStore.GetViewItemAsync(this.SelectedItem?.idCommande ?? 0), impression: true);
                },
                isVisible: true);

            list.Add(envoieMail);


            var SentBl = new SelvoFenRadialMenuItem(
                text: "Envoyer le BL",
                icon: FontAwesomeIcon.PaperPlane,
                command: async x =>
                {
                    await Commandes_ClientPageViewModel.SendBLAsync(await DataAccessService.Current.Commande_ClientDataStore.GetViewItemAsync(this.SelectedItem?.idCommande ?? 0));
                },
                isVisible: true);

            list.Add(SentBl);


            var ViewBl = new SelvoFenRadialMenuItem(
                text: "Afficher le BL",
                icon: FontAwesomeIcon.FilePdfOutline,
                command: async x =>
                {
                    await Commandes_ClientPageViewModel.AfficherBLAsync(await DataAccessService.Current.Commande_ClientDataStore.GetViewItemAsync(this.SelectedItem?.idCommande ?? 0));
                },
                isVisible: true);

            list.Add(ViewBl);

            list.Add(new SelvoFenRadialMenuItem(
                text: "Générer un OT",
                icon: FontAwesomeIcon.Truck,
                command: async x =>
                {
                    await Commandes_ClientPageViewModel.GenererOTAsync(await DataAccessService.Current.Commande_ClientDataStore.GetViewItemAsync(this.SelectedItem?.idCommande ?? 0));
                },
                isVisible: true));

            list.Add(new SelvoFenRadialMenuItem(
                text: Translation.GetTranslation(ResourceKeys.GenerateInvoice),
                icon: FontAwesomeIcon.FilePdfOutline,
                command: async x =>
                {
                    // This follows the same fetch-then-delegate pattern as the entries above; the
                    // order in which entries are added is the order the submenu receives them.
                    await Commandes_ClientPageViewModel.GenererFactureAsync(await DataAccessService.Current.Commande_ClientDataStore.GetViewItemAsync(this.SelectedItem?.idCommande ?? 0));
                },
                isVisible: true));

            return list;
        }

        private async void SelvoFenRadialMenuItem_Def_ChangedAsync(Vue_Depot_List x)
        {
            // Reruns the page search with true; the depot argument x is not read here.
            await this.SearchCommandAsync(true);
        }
    }
}
