/*
 * Handles client selection for the order edit view model. When a combo box item is picked, it
 * fetches the client's invoices and a merged employee list, writes the chosen client and company
 * address into IncomingItem, and resets the dependent invoice and employee codes. ClientAsync
 * takes a client from another view model, loads relation presets if they are not set, and
 * refreshes Client_Actuel from cs_client when the code/address pair changes. It adds Client_Actuel
 * to Clients only if that pair is absent, then either adopts a supplied client address or runs
 * device initialization. A separate check warns when the company name is blank.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Extensions;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Library.Static_Non_Static;
using static SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base.ObservableEditItemViewModel<SelvoFen.Entities.Client_Adresse>;
using Ex = SelvoFen.App.Extensions;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class Commande_ClientEditItemViewModel : BaseCommandeEditItemViewModel<Entities.Commande_Client>
    {
        #region Handle Events
        /// <summary>
        /// The whole body runs only when the one SelectedValue object matches both
        /// Vue_Adresse_Entreprise_List and Vue_Client_List; otherwise the handler does nothing.
        /// </summary>
        public override async void OnComboBoxItemSelectingAsync(ComboBoxItemEventArgs item)
        {
            if (item.SelectedValue is Entities_Lists.Vue_Adresse_Entreprise_List adresseEntreprise)
            {
                if (item.SelectedValue is Entities_Lists.Vue_Client_List client)
                {
                    // Starts empty, so Factures is still replaced with an empty list when the
                    // service returns nothing.
                    var factures = new List<Entities_Lists.Vue_Facture_Client_List>();
                    if (client is not null)
                    {
                        var res=
                        await Services.DataAccessService.Current.ClientDataStore.GetFacture_ClientsAsync(client);
                        if (res.Any())
                            factures=res.ToList();
                    }
                    var salaries = new List<Entities_Lists.Vue_Salarie_List>();
                    if (client is not null)
                    {
                        var defaut_Salaries = Application.Instance.Defaut_Salaries;

                        // The idea is to complete Defaut_Salaries from CacheData_Salaries,
                        // then assign the list to Salaries

                        // Get result from web service
                        var res=
                        await Services.DataAccessService.Current.SalarieDataStore.GetViewItemsAsync();
                        // First at all take the list of Cache Salaries
                        if (res.Any())
                            salaries=res.ToList();

                        // Second update salaries list from Default_Salaries (if any salaries is in defaut)
                        var id = 0;
                        // Defaults are appended only when no employee from the service has the
                        // same email, compared case-insensitively. Every default is numbered from
                        // 0 whether or not it is added. For example, with service emails a@x and
                        // b@x and defaults B@X and c@x, B@X takes Identifiant 0 and is skipped,
                        // while c@x takes Identifiant 1 and is added to both salaries and
                        // CacheData_Salaries.
                        foreach (Entities_Lists.Vue_Salarie_List _salarie in defaut_Salaries.Clone())
                        {
                            _salarie.Identifiant = id++;
                            if (salaries is not null)
                                if (salaries.All(_i => _i.Email.ToLower() != _salarie.Email.ToLower()))
                                {
                                    salaries.Add(_salarie);
                                    CacheData_Salaries.Add(_salarie.Clone<Entities_Lists.Vue_Salarie_List>());
                                }
                        }
                    }

                    // The new values are applied only when the application's DataContext is an
                    // order view model and the combo box is bound to a client list.
                    if (Application.Instance.DataContext is Commande_ClientEditItemViewModel commande)
                    {
                        if (item.ItemsSource is List<Entities_Lists.Vue_Client_List>)
                        {
                           // Loads presets for the primary address and country only; the secondary
                           // ones are left unloaded here.
                           await LoadRelationsPresets(adresse_principale: true, pays_principal: true, adresse_secondaire: false, pays_secondaire: false);

                           IncomingItem.Adresse_Entreprise = adresseEntreprise.Identifiant;
                           IncomingItem.Code_Client = client.Identifiant;
                           IncomingItem.Raison_Sociale = client.Raison_Sociale;

                           Factures = factures;
                           // Factures and Salaries are replaced for the new client, so the
                           // previously chosen codes are reset to 0 rather than kept against the
                           // new lists.
                           IncomingItem.Code_Facture=0;

                           Salaries=salaries;
                           IncomingItem.Code_Salarie=0;

                            // All three tabs are disabled after a client change, and
                            // DatesUsingItem is re-raised so bindings read it again.
                            AreTabsEnabled(false, false, false);
                            this.RaisePropertyChanged(nameof(DatesUsingItem));
                        }
                   }
                 }
            }
        }
        #endregion Handle Events

        public async Task ClientAsync(Interfaces.IList_out? client_Interface=null
                                     ,Entities.Client_Adresse? client_Wish=null)
        {

            //The code below is to transport a Client from another ViewModel to CVM

            // Un objet client était fourni en tant que paramètre d'entrée
            if (client_Interface is ILive)
             {
               // Only an ILive input is converted; any other value leaves IncomingItem as it was.
               IncomingItem=Client_AdresseConvert(client_Interface);
             }

            // All four presets are loaded here, and only if an earlier call has not already set
            // them.
            if (!RelationsPresetsSet)
               await LoadRelationsPresets(adresse_principale: true, pays_principal: true, adresse_secondaire: true, pays_secondaire: true);

            // Nettoyer la prop BA du client (addr sec) pr qu'il n'y ait pas de bugs
            if (IncomingItem.Adresse_Livraison is not null)
               IncomingItem.Adresse_Livraison=null;

            // Client_Actuel is fetched again only when the code or the company address differs
            // from IncomingItem.
            if (Client_Actuel.Code_Client != IncomingItem.Code_Client
             || Client_Actuel.Adresse_Entreprise != IncomingItem.Adresse_Entreprise)
            {
                Client_Actuel=(await cs_client.GetItemAsync(IncomingItem.Code_Client
                       ,IncomingItem.Adresse_Entreprise))
                                        .Clone();
            }

            #region Client
            if (Client_Actuel is not null)
            {
                var clients = 
                (await cs_client.GetItemsAsync(IncomingItem.Code_Client
                                              ,IncomingItem.Adresse_Entreprise))
                                                .Clone()
                                                .AsEnumerable();
               
                if (clients.Any())
                {
                   // If the fetched client still does not match the incoming pair, the first
                   // client from the list is used instead.
                   if (Client_Actuel.Code_Client != IncomingItem.Code_Client
                    || Client_Actuel.Adresse_Entreprise != IncomingItem.Adresse_Entreprise)
                       Client_Actuel=clients.FirstOrDefault();

                   // Clients is searched on the code and company address pair, so the same client
                   // is never added twice.
                   var data = Clients.ToList()
                     .FirstOrDefault(x => x.Code_Client == Client_Actuel.Code_Client
                                       && x.Adresse_Entreprise == Client_Actuel.Adresse_Entreprise);

                   if (data is null)
                        Clients.Add(Client_Actuel);
                 }
           }
            #endregion Client

            // Clonage du client arrivé
            if (client_Wish is not null)
            {
                // A supplied client address replaces IncomingItem, gets a fresh detail grid
                // context and raises change notifications for both. The early return skips
                // DevicesInitialization.
                IncomingItem=client_Wish.Clone().Clone<Entities.Client_Adresse>();
                DetailGridContext=new BaseGridControlViewModel<interface_Class, Entities.Client_Adresse>();
                this.RaisePropertyChanged(nameof(IncomingItem));
                this.RaisePropertyChanged(nameof(DetailGridContext));
                return;
            }

            await DevicesInitialization();

        }

        /// <summary>
        /// Only warns; the return stops nothing further, so the caller is not told the check
        /// failed.
        /// </summary>
        private async void Check_Raison_Sociale()
        {
            #region  Checking product
            // Trim makes a whitespace-only name such as " " count as empty and trigger the
            // warning.
            if (IncomingItem.Raison_Sociale == null || IncomingItem.Raison_Sociale.Trim() == "")
            {
                Message_Manager(MessageType.WarningType
                    , "Il faut que la raison sociale soit renseignée"
                    , "CommandeP édit");

                return;
            }
            #endregion  Checking product
        }

        #region Scenario Test 
        /// <summary>
        /// Always returns default, which is null for this reference type.
        /// </summary>
        private Entities.Client_Adresse? CreerNouveauClient()
        {
            return default;
        }
        #endregion
    }
}
