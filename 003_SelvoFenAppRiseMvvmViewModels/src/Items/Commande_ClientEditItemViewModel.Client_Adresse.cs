using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;
using SelvoFen.Helpers;
using SelvoFen.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// The client handed over to the order screen (piece ClientSelection): the incoming client at its company
    /// address, the clients already read, the client's invoices and the staff to choose from,
    /// and the presets of the order's addresses.
    /// </summary>
    public partial class Commande_ClientEditItemViewModel
    {
        #region Incoming client
        /// <summary>
        /// The client (at a company address) the screen was handed or picked.
        /// </summary>
        [Reactive] public Client_Adresse IncomingItem { get; set; } = new Client_Adresse();

        /// <summary>
        /// The incoming client as last read from the store.
        /// </summary>
        [Reactive] public Client_Adresse Client_Actuel { get; set; } = new Client_Adresse();

        /// <summary>
        /// Clients (at a company address) already read, each once.
        /// </summary>
        public List<Client_Adresse> Clients { get; } = new List<Client_Adresse>();

        [Reactive] public List<Vue_Facture_Client_List> Factures { get; set; } = new List<Vue_Facture_Client_List>();
        [Reactive] public List<Vue_Salarie_List> Salaries { get; set; } = new List<Vue_Salarie_List>();

        /// <summary>
        /// Copies of the default staff members added to the staff list.
        /// </summary>
        public List<Vue_Salarie_List> CacheData_Salaries { get; } = new List<Vue_Salarie_List>();

        [Reactive] public BaseGridControlViewModel<interface_Class, Client_Adresse> DetailGridContext { get; set; }

        private ClientDataStoreCloud cs_client => DataAccessService.Current.ClientDataStore;

        /// <summary>
        /// A client row handed over by another screen, as a Client_Adresse (properties of the same
        /// name are copied).
        /// </summary>
        private Client_Adresse Client_AdresseConvert(IList_out client_Interface)
        {
            return new Client_Adresse().SetParent<Client_Adresse, object>(client_Interface);
        }
        #endregion

        #region Relations presets
        /// <summary>
        /// True once the presets of both addresses have been loaded.
        /// </summary>
        public bool RelationsPresetsSet { get; set; }

        /// <summary>
        /// Makes the order's address editors ready: the principal one is the billing address, the
        /// secondary one the delivery address; an address preset waits for its editor to load,
        /// a country preset fills the editor's country list.
        /// </summary>
        public async Task LoadRelationsPresets(bool adresse_principale, bool pays_principal, bool adresse_secondaire, bool pays_secondaire)
        {
            if (adresse_principale && Adresse_Facturation?.Value != null)
                await Adresse_Facturation.Value.WaitUntilEndOfLoadingAsync();
            if (pays_principal && Adresse_Facturation?.Value != null && Adresse_Facturation.Value.List_Pays == null)
                Adresse_Facturation.Value.List_Pays = forChildrenToOptimize_ListPays ?? (await DataAccessService.Current.PaysDataStore.GetViewItemsAsync(false))?.ToList();
            if (adresse_secondaire && Adresse_Livraison?.Value != null)
                await Adresse_Livraison.Value.WaitUntilEndOfLoadingAsync();
            if (pays_secondaire && Adresse_Livraison?.Value != null && Adresse_Livraison.Value.List_Pays == null)
                Adresse_Livraison.Value.List_Pays = forChildrenToOptimize_ListPays ?? (await DataAccessService.Current.PaysDataStore.GetViewItemsAsync(false))?.ToList();

            RelationsPresetsSet = RelationsPresetsSet || (adresse_principale && pays_principal && adresse_secondaire && pays_secondaire);
        }
        #endregion

        #region Screen state
        /// <summary>
        /// Enables or disables the form's relation tabs (chats, files, follow-ups): a disabled tab
        /// has its field locked.
        /// </summary>
        public void AreTabsEnabled(bool chats, bool fichiers, bool suivis)
        {
            if (Chats != null)
                Chats.IsLocked = !chats;
            if (File_Laps != null)
                File_Laps.IsLocked = !fichiers;
            if (Suivi_Laps != null)
                Suivi_Laps.IsLocked = !suivis;
        }

        /// <summary>
        /// The order's dates (order, delivery, departure), for the views that show them together.
        /// </summary>
        public IEnumerable<DateTime?> DatesUsingItem => new[] { Date_Commande?.Value, Date_Livraison?.Value, Date_Depart?.Value };

        /// <summary>
        /// Sets the order's currency (devise) when it has none: the one marked as default.
        /// </summary>
        public async Task DevicesInitialization()
        {
            if (Devise.Value == null)
            {
                await List_Devise.LoadItemsAsync();
                await List_Devise.WaitForLoaded();
                Devise.Value = List_Devise?.Items?.FirstOrDefault(y => y.IsDefault);
            }
        }
        #endregion

        #region When any
        /// <summary>
        /// The order screen in use is the one its lines (myCommande_Client) and
        /// Static_Non_Static.Application.DataContext read.
        /// </summary>
        public override void SetByPassService()
        {
            base.SetByPassService();
            ByPassService_WithReturn.Current.Initialize(ByPassService_WithReturn_Keys.CurrentCommandSelectedi, () => this);
        }

        public override async Task Initialize_3_WhenAnyAsync(Commande_Client item)
        {
            await base.Initialize_3_WhenAnyAsync(item);

            // A client picked in the client combo box goes to the combo box hook, with the list it
            // was picked from (not while the order is loading).
            this.WhenAnyValue(x => x.Client.Value).Skip(1)
                .Where(_ => !IsLoading)
                .Subscribe(x => OnComboBoxItemSelectingAsync(new ComboBoxItemEventArgs(x, List_Client?.Items?.ToList())));

            // The client picked also reloads what depends on it (delivery delay, addresses,
            // warnings: ReloadData), and a new order reference of the client is checked against
            // the client's other orders (CheckAlerteRefClient); not while the order is loading.
            this.WhenAnyValue(x => x.Client.Value).Skip(1)
                .Where(_ => !IsLoading)
                .Subscribe(async x => await ReloadData(x));
            this.WhenAnyValue(x => x.Numero_Client.Value).Skip(1)
                .Where(_ => !IsLoading)
                .Subscribe(CheckAlerteRefClient);

            // A new order date or floor pallet count changes the lines' prices (by date, by
            // pallet bracket, so the brackets of their contract lines are read first); not while
            // the order is loading.
            this.WhenAnyValue(x => x.Date_Commande.Value, x => x.Nombre_Palette_Sol.Value).Skip(1)
                .Where(_ => !IsLoading)
                .Subscribe(async x =>
                {
                    await Detail_Commande_Clients.Where(y => y.Detail_Contrat != null).ForEachAsync(y => y.LoadTranches_Detail_ContratAsync());
                    await RecalculateTotal(x.Item1);
                });
        }
        #endregion
    }
}
