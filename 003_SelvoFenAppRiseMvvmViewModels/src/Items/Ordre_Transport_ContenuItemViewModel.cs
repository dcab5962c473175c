/*
 * Keeps the editable state of one content line of a transport order, which is edited inside a
 * parent Ordre_TransportEditItemViewModel. Setup is split into numbered override steps. First,
 * choice lists are borrowed from the parent. Next, the row's stored ids are resolved into selected
 * entries, and then the reactive subscriptions are wired. After that, picking a client, supplier,
 * depot, carrier or order runs through the subscriptions: dependent lists and addresses are
 * reloaded, dates and hours are copied, pallets and weight are recomputed, and comments are
 * imported. The parent is shared state: it supplies lists, receives carrier-filter, pallet and
 * tariff recalculation calls, and has its IsLoading flag raised while an order is applied.
 */
using DynamicData;
using SelvoFen.App.Rise.Mvvm.Helpers;
using SelvoFen.App.Services;
using SelvoFen.Attributes;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Views;
using SelvoFen.Helpers;
using Newtonsoft.Json;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// The reactive properties hold the line's editable state. The row's foreign-key columns, such
    /// as Client or Depot_Chargement, are held here as list entries selected in
    /// Initialize_1_FKAsync.
    /// </summary>
    public class Ordre_Transport_ContenuItemViewModel : ObservableItemViewModel<Vue_Ordre_Transport_Contenu_List, Ordre_Transport_Contenu>
    {


        #region Properties Override


        [Reactive]
        public Int64 Identifiant { get; set; }
        /// <summary>
        /// The date properties carry a StringFormat of day/month/year for display.
        /// </summary>
        [Reactive]
        [StringFormat(format: "{0:dd/MM/yyyy}")]
        public DateTime? Date_Chargement { get; set; }
        [Reactive]
        [StringFormat(format: "{0:dd/MM/yyyy}")]
        public DateTime? Date_Livraison { get; set; }
        /// <summary>
        /// CalculFrancoClient and CalculFrancoFournisseur overwrite both counts. Nb_Palette is the
        /// rounded plain pallet count, and Nb_Palette_Calcul_Transport is the weighted count,
        /// scaled by 33 and rounded up.
        /// </summary>
        [Reactive]
        public int? Nb_Palette { get; set; }
        [Reactive]
        public int? Nb_Palette_Calcul_Transport { get; set; }
        /// <summary>
        /// Set by CalculPoids, rounded to two decimals, or null when no order is selected.
        /// </summary>
        [Reactive]
        public double? Poid { get; set; }
        [Reactive]
        public double? Montant_Transitaire { get; set; }
        [Reactive]
        [StringFormat(format: "{0:dd/MM/yyyy}")]
        public DateTime? Date_Arrivee_Transitaire { get; set; }
        [Reactive]
        [StringFormat(format: "{0:dd/MM/yyyy}")]
        public DateTime? Date_Depart_Transitaire { get; set; }
        /// <summary>
        /// ImportCommentaireClient overwrites this whenever Adresse_Livraison changes.
        /// </summary>
        [Reactive]
        public string Commentaire { get; set; }
        /// <summary>
        /// ImportCommentaireChargement replaces this when Adresse_Chargement changes, and
        /// LoadFournisseursSpecifiques may append text to it.
        /// </summary>
        [Reactive]
        public string Commentaire_Chargement { get; set; }
        [Reactive]
        public string Commentaire_Retard { get; set; }
        [Reactive]
        public string Reference_A_Rappeler { get; set; }
        [Reactive]
        public Int64? Ordre_Transport { get; set; }
        /// <summary>
        /// Adresse_Chargement and Adresse_Transitaire are picked from List_Adresse_Chargement and
        /// List_Adresse_Transitaire. Adresse_Livraison has no list and is fetched directly.
        /// </summary>
        [Reactive]
        public Vue_Adresse_List Adresse_Chargement { get; set; }
        [Reactive]
        public Vue_Adresse_List Adresse_Transitaire { get; set; }
        [Reactive]
        public Vue_Adresse_List Adresse_Livraison { get; set; }
        /// <summary>
        /// Changing either selected order starts the cascades wired in Initialize_3_WhenAnyAsync.
        /// </summary>
        [Reactive]
        public Vue_Commande_Client_List Commande_Client { get; set; }
        [Reactive]
        public Vue_Commande_Fournisseur_List Commande_Fournisseur { get; set; }
        [Reactive]
        public Vue_Depot_List Depot_Livraison { get; set; }
        [Reactive]
        public Vue_Depot_List Depot_Chargement { get; set; }
        /// <summary>
        /// Through the IsEnabled flags below, Client excludes Depot_Livraison and Fournisseur
        /// excludes Depot_Chargement.
        /// </summary>
        [Reactive]
        public Vue_Entreprise_List Client { get; set; }
        [Reactive]
        public Vue_Entreprise_List Fournisseur { get; set; }
        [Reactive]
        public Vue_Transporteur_List Transitaire { get; set; }
        [Reactive]
        public Vue_Avoir_Client_List Avoir_Client { get; set; }

        /// <summary>
        /// The Load methods rebuild the address and order lists as new List instances on each
        /// reload. The other lists are taken from the parent in Initialize_0_LoadListsAsync.
        /// </summary>
        [Reactive]
        public List<Vue_Adresse_List> List_Adresse_Chargement { get; set; }
        [Reactive]
        public List<Vue_Adresse_List> List_Adresse_Transitaire { get; set; }
        [Reactive]
        public List<Vue_Commande_Client_List> List_Commande_Client { get; set; }
        [Reactive]
        public List<Vue_Commande_Fournisseur_List> List_Commande_Fournisseur { get; set; }
        [Reactive]
        public List<Vue_Depot_List> List_Depot_Livraison { get; set; }
        [Reactive]
        public List<Vue_Depot_List> List_Depot_Chargement { get; set; }
        [Reactive]
        public List<Vue_Entreprise_List> List_Fournisseur { get; set; }
        [Reactive]
        public List<Vue_Transporteur_List> List_Transitaire { get; set; }
        [Reactive]
        public List<Vue_Entreprise_List> List_Client { get; set; }
        [Reactive]
        public List<Vue_Avoir_Client_List> List_Avoir_Client { get; set; }

        /// <summary>
        /// A fixed set of delay comment choices, filled in Initialize_0_LoadListsAsync.
        /// </summary>
        [Reactive]
        public List<string> Commentaires_Retard { get; set; }

        /// <summary>
        /// The delivery Hayon flag and time window are copied from the client order. The window can
        /// also come from the delivery depot's opening hours.
        /// </summary>
        [Reactive]
        public bool Livraison_Hayon { get; set; }
        [Reactive]
        public TimeSpan? Livraison_Debut { get; set; }
        [Reactive]
        public TimeSpan? Livraison_Fin { get; set; }
        /// <summary>
        /// The loading Hayon flag and time window are copied from the supplier order. The window
        /// can also come from the loading depot's opening hours.
        /// </summary>
        [Reactive]
        public bool Chargement_Hayon { get; set; }
        [Reactive]
        public TimeSpan? Chargement_Debut { get; set; }
        [Reactive]
        public TimeSpan? Chargement_Fin { get; set; }

        /// <summary>
        /// ToPropertyEx in Initialize_3_WhenAnyAsync feeds these flags. They make supplier and
        /// loading depot exclude each other, and likewise client and delivery depot. They enable
        /// order choice only once the matching partner is set.
        /// </summary>
        [ObservableAsProperty]
        public bool IsEnabledDepot_Chargement { get; }
        [ObservableAsProperty]
        public bool IsEnabledDepot_Livraison { get; }
        [ObservableAsProperty]
        public bool IsEnabledFournisseur { get; }
        [ObservableAsProperty]
        public bool IsEnabledClient { get; }
        [ObservableAsProperty]
        public bool IsEnabledCommande_Fournisseur { get; }
        [ObservableAsProperty]
        public bool IsEnabledCommande_Client { get; }

        /// <summary>
        /// When true, a Client or Fournisseur change still reloads the order list but leaves the
        /// delivery or loading address untouched.
        /// </summary>
        [Reactive]
        public bool SkipIt { get; set; }



        #endregion Properties Override


        #region Constructor


        /// <summary>
        /// The parent must be set before Initialize_0_LoadListsAsync, which reads its shared lists.
        /// It also receives the carrier filter, pallet and tariff recalculation calls.
        /// </summary>
        [Reactive]
        public Ordre_TransportEditItemViewModel Ordre_TransportItem { get; set; }


        /// <summary>
        /// Passes null to the base and takes the parent from ByPassService_WithReturn under the
        /// DialogByPass key.
        /// </summary>
        public Ordre_Transport_ContenuItemViewModel() : base(null)
        {
            Ordre_TransportItem = ByPassService_WithReturn.Current.Get<Ordre_TransportEditItemViewModel>(ByPassService_WithReturn_Keys.DialogByPass);

            EndConstructor();
        }

        /// <summary>
        /// Same parent lookup as above, but for an existing row.
        /// </summary>
        public Ordre_Transport_ContenuItemViewModel(Vue_Ordre_Transport_Contenu_List item) : base(item)
        {
            Ordre_TransportItem = ByPassService_WithReturn.Current.Get<Ordre_TransportEditItemViewModel>(ByPassService_WithReturn_Keys.DialogByPass);

            EndConstructor();
        }

        /// <summary>
        /// Takes the parent directly rather than from ByPassService_WithReturn.
        /// </summary>
        public Ordre_Transport_ContenuItemViewModel(Vue_Ordre_Transport_Contenu_List item, Ordre_TransportEditItemViewModel parent) : base(item)
        {
            Ordre_TransportItem = parent;

            EndConstructor();
        }


        #endregion Constructor


        #region Methods Override


        /// <summary>
        /// Assigns the parent's forChildrenToOptimize lists instead of loading them per line.
        /// Initialize_1_FKAsync calls FirstOrDefault on these lists without null checks, so they
        /// must be set here first.
        /// </summary>
        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            Commentaires_Retard = new List<string>() { "Retard", "Retard Signalé", "Report", "Casse Marchandise", "Doc Manquant", "Avance", "Avance Signalée", "Second Retard", "Litige Tarif" };
            List_Client = Ordre_TransportItem.forChildrenToOptimize_List_Client;
            List_Fournisseur = Ordre_TransportItem.forChildrenToOptimize_List_Fournisseur;
            List_Transitaire = Ordre_TransportItem.forChildrenToOptimize_List_Transitaire;
            List_Depot_Chargement = Ordre_TransportItem.forChildrenToOptimize_List_Depot_Chargement;
            List_Depot_Livraison = Ordre_TransportItem.forChildrenToOptimize_List_Depot_Livraison;
            List_Avoir_Client = Ordre_TransportItem.forChildrenToOptimize_List_Avoir_Client;

        }

        public override async Task Initialize_1_FKAsync(Vue_Ordre_Transport_Contenu_List item)
        {
            await base.Initialize_1_FKAsync(item);

            Client = List_Client.FirstOrDefault(x => x.Identifiant == item?.Client);
            Fournisseur = List_Fournisseur.FirstOrDefault(x => x.Identifiant == item?.Fournisseur);
            Transitaire = List_Transitaire.FirstOrDefault(x => x.Identifiant == item?.Transitaire);
            Depot_Chargement = List_Depot_Chargement.FirstOrDefault(x => x.Identifiant == item?.Depot_Chargement);
            Depot_Livraison = List_Depot_Livraison.FirstOrDefault(x => x.Identifiant == item?.Depot_Livraison);
            Avoir_Client = List_Avoir_Client.FirstOrDefault(x => x.Identifiant == item?.Avoir_Client);

            // A credit note missing from the parent's list is fetched on its own and appended so
            // it can still be selected. If that fetch returns null, the selection stays null.
            if (item?.Avoir_Client != null && Avoir_Client is null)
            {
                Vue_Avoir_Client_List avoir = await DataAccessService.Current.Avoir_ClientDataStore.GetViewItemAsync(AssociatedItem?.Avoir_Client, false);
                if (avoir != null)
                    List_Avoir_Client.Add(avoir);
                Avoir_Client = List_Avoir_Client.FirstOrDefault(x => x.Identifiant == AssociatedItem?.Avoir_Client);
            }

            // LoadAdressesChargementAsync may preselect an address, but the next line replaces it
            // with the row's stored one. If the stored address is absent from the rebuilt list, it
            // is fetched and appended, as for the credit note.
            await LoadAdressesChargementAsync();
            Adresse_Chargement = List_Adresse_Chargement.FirstOrDefault(x => x.Identifiant == AssociatedItem?.Adresse_Chargement);
            if (Adresse_Chargement is null)
            {
                Vue_Adresse_List adr = await DataAccessService.Current.AdresseDataStore.GetViewItemAsync(AssociatedItem?.Adresse_Chargement);
                if (adr != null)
                {
                    List_Adresse_Chargement.Add(adr);
                }
                Adresse_Chargement = List_Adresse_Chargement.FirstOrDefault(x => x.Identifiant == AssociatedItem?.Adresse_Chargement);
            }
            // The carrier address has no fetch fallback: if the stored id is not in the rebuilt
            // list, the selection becomes null.
            await LoadAdressesTransitaireAsync();
            Adresse_Transitaire = List_Adresse_Transitaire.FirstOrDefault(x => x.Identifiant == AssociatedItem?.Adresse_Transitaire);

            // The order lists are loaded after Client and Fournisseur are set above, because the
            // loaders read those selections.
            await LoadCommandesClientAsync();
            Commande_Client = List_Commande_Client?.FirstOrDefault(x => x.Identifiant == item?.Commande_Client);
            // Fetched directly by the stored id rather than picked from a list.
            Adresse_Livraison = await DataAccessService.Current.AdresseDataStore.GetViewItemAsync(AssociatedItem?.Adresse_Livraison);

            await LoadCommandesFournisseurAsync();
            Commande_Fournisseur = List_Commande_Fournisseur?.FirstOrDefault(x => x.Identifiant == item?.Commande_Fournisseur);
        }

        public override async Task Initialize_2_NNAsync(Vue_Ordre_Transport_Contenu_List item)
        {
            await base.Initialize_2_NNAsync(item);
        }

        /// <summary>
        /// WhenAnyValue emits the current value on subscription. So the Skip(1) handlers react only
        /// to later changes, while the ToPropertyEx flags and the carrier filter also run once now.
        /// Subscribe does not await the async lambdas, so a handler can still be running when the
        /// next change starts another.
        /// </summary>
        public override async Task Initialize_3_WhenAnyAsync(Vue_Ordre_Transport_Contenu_List item)
        {
            await base.Initialize_3_WhenAnyAsync(item);

            // Example: picking a supplier makes IsEnabledDepot_Chargement false and
            // IsEnabledCommande_Fournisseur true, and picking a loading depot makes
            // IsEnabledFournisseur false. Clearing a selection turns these back.
            this.WhenAnyValue(x => x.Fournisseur)
            .Select(x => x is null)
            .ToPropertyEx(this, x => x.IsEnabledDepot_Chargement, false);

            this.WhenAnyValue(x => x.Fournisseur)
            .Select(x => x is not null)
            .ToPropertyEx(this, x => x.IsEnabledCommande_Fournisseur, false);

            this.WhenAnyValue(x => x.Client)
            .Select(x => x is null)
            .ToPropertyEx(this, x => x.IsEnabledDepot_Livraison, false);

            this.WhenAnyValue(x => x.Client)
            .Select(x => x is not null)
            .ToPropertyEx(this, x => x.IsEnabledCommande_Client, false);

            this.WhenAnyValue(x => x.Depot_Livraison)
            .Select(x => x is null)
            .ToPropertyEx(this, x => x.IsEnabledClient, false);

            this.WhenAnyValue(x => x.Depot_Chargement)
            .Select(x => x is null)
            .ToPropertyEx(this, x => x.IsEnabledFournisseur, false);

            // A client change reloads the client's orders. The delivery address is recomputed only
            // while SkipIt is false.
            this.WhenAnyValue(x => x.Client)
                .Skip(1)
                .Subscribe(async x =>
            {
                await LoadCommandesClientAsync();

                if (!SkipIt)
                    await LoadAdresseLivraisonAsync();
            });

            // There is no Skip here, so the parent filters carriers for the current client right
            // away and again on each change. It passes 0 when no client is selected.
            this.WhenAnyValue(x => x.Client)
                .Subscribe(async x =>
            {
                await Ordre_TransportItem.FiltreTransporteursAsync(x?.Identifiant ?? 0);
            });

            // A new delivery depot reloads the delivery address and copies the depot's opening
            // hours. Clearing the depot leaves the previous hours in place.
            this.WhenAnyValue(x => x.Depot_Livraison)
                .Skip(1)
                .Subscribe(async x =>
            {
                await LoadAdresseLivraisonAsync();

                if(x is not null)
                {
                    Livraison_Debut = x.Ouverture_Debut;
                    Livraison_Fin = x.Ouverture_Fin;
                }
            });

            // A supplier change reloads the supplier's orders and, unless SkipIt is set, the
            // loading addresses.
            this.WhenAnyValue(x => x.Fournisseur)
                .Skip(1)
                .Subscribe(async x =>
                {
                    await LoadCommandesFournisseurAsync();

                    if (!SkipIt)
                        await LoadAdressesChargementAsync();
                });

            this.WhenAnyValue(x => x.Transitaire)
                .Skip(1)
                .Subscribe(async x =>
                {
                    await LoadAdressesTransitaireAsync();
                });

            // Works like the delivery depot: loading addresses are rebuilt and the depot's hours
            // copied, and the hours are kept when the depot is cleared.
            this.WhenAnyValue(x => x.Depot_Chargement)
                .Skip(1)
                .Subscribe(async x =>
                {
                    await LoadAdressesChargementAsync();

                    if (x is not null)
                    {
                        Chargement_Debut = x.Ouverture_Debut;
                        Chargement_Fin = x.Ouverture_Fin;
                    }
                });

            // Applies a client order while holding the parent's IsLoading true: dates, Hayon flag
            // and delivery window are copied, then pallets and weight are recomputed. Clearing the
            // order nulls those dates and times and sets Hayon to false. Setting Date_Chargement
            // and Nb_Palette here also fires the pallet subscription below.
            this.WhenAnyValue(x => x.Commande_Client)
                .Skip(1)
                .Subscribe(async x =>
                {
                    await LoadAdresseLivraisonAsync();

                    Ordre_TransportItem.IsLoading = true;

                    Date_Chargement = x?.Date_Depart;
                    Livraison_Hayon = Commande_Client?.Hayon ?? false;
                    Date_Livraison = Commande_Client?.Date_Livraison;
                    Livraison_Debut = Commande_Client?.Livraison_Debut;
                    Livraison_Fin = Commande_Client?.Livraison_Fin;

                    await CalculFrancoClient();

                    await CalculPoids();

                    Ordre_TransportItem.IsLoading = false;
                });

            // The loading addresses are rebuilt first so that CalculFrancoFournisseur can pick
            // Adresse_Chargement from them.
            this.WhenAnyValue(x => x.Commande_Fournisseur)
                .Skip(1)
                .Subscribe(async x =>
                {
                    Ordre_TransportItem.IsLoading = true;

                    await LoadAdressesChargementAsync();

                    long? cdec = await CalculFrancoFournisseur();

                    await CalculPoids();

                    // If a detail line of the supplier order points to a client order, that order
                    // is selected from List_Commande_Client. This fires the Commande_Client
                    // subscription above, with its own recalculation.
                    if(cdec.HasValue)
                    Commande_Client = List_Commande_Client.FirstOrDefault(c => c.Identifiant == cdec);

                    // Runs before the Hayon flag and loading window are copied, and may append
                    // text to Commentaire_Chargement.
                    await LoadFournisseursSpecifiques();

                    Chargement_Hayon = Commande_Fournisseur?.Hayon ?? false;
                    Chargement_Debut = Commande_Fournisseur?.Chargement_Debut;
                    Chargement_Fin = Commande_Fournisseur?.Chargement_Fin;

                    Ordre_TransportItem.IsLoading = false;
                });

            // A change to either the pallet count or the loading date makes the parent recalculate
            // its pallet totals.
            this.WhenAnyValue(x => x.Nb_Palette, x => x.Date_Chargement)
                .Skip(1)
                .Subscribe(async x =>
                {
                    await Ordre_TransportItem.RecalculNbPalettesAsync();
                });

            // Tariff recalculation needs both a carrier and its address, so a change that leaves
            // either one null does nothing.
            this.WhenAnyValue(x => x.Transitaire, x => x.Adresse_Transitaire)
                .Skip(1)
                .Subscribe(async x =>
                {
                    if (x.Item1 != null && x.Item2 != null)
                        await Ordre_TransportItem.RecalculTarifTransportAsync();
                });

            // Address changes re-import the matching comment, replacing any text typed into
            // Commentaire_Chargement or Commentaire.
            this.WhenAnyValue(x => x.Adresse_Chargement)
                .Skip(1)
                .Subscribe(async x =>
                {
                    await ImportCommentaireChargement();
                });

            this.WhenAnyValue(x => x.Adresse_Livraison)
                .Skip(1)
                .Subscribe(async x =>
                {
                    await ImportCommentaireClient();
                });
        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Vue_Ordre_Transport_Contenu_List item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);
        }


        #endregion Methods Override


        #region Custom Methods

        /// <summary>
        /// Picks the delivery address in priority order. First comes the client order's delivery
        /// address, with 0 when it has none. Next is the delivery depot's address, then the
        /// client's default delivery addresses through AdresseEntrepriseImport.Import, and
        /// otherwise null. In the client branch, a null import result keeps the current address.
        /// </summary>
        private async Task LoadAdresseLivraisonAsync()
        {
            if (Commande_Client != null)
            {
                Adresse_Livraison = await DataAccessService.Current.AdresseDataStore.GetViewItemAsync(Commande_Client.Adresse_Livraison ?? 0, false);
            }
            else
            if (Depot_Livraison != null)
            {
                Adresse_Livraison = await DataAccessService.Current.AdresseDataStore.GetViewItemAsync(Depot_Livraison.Adresse, false);
            }
            else
            if (Client != null)
            {
                Vue_Adresse_Entreprise_List adrent = await AdresseEntrepriseImport.Import((await DataAccessService.Current.EntrepriseDataStore.GetAdresse_EntreprisesAsync(Client.Identifiant)).Where(x => x.MappedInformation_Default_For_Livraison).ToList(), null, " de livraison");
                Adresse_Livraison = adrent != null
                    ? await DataAccessService.Current.AdresseDataStore.GetViewItemAsync(adrent.Adresse, false)
                    : Adresse_Livraison;
            }
            else
            {
                Adresse_Livraison = null;
            }
        }

        /// <summary>
        /// Chargement différé
        /// </summary>
        public async Task LoadAdressesChargementAsync()
        {
            // Fournisseur is checked before Depot_Chargement. The supplier's address records are
            // fetched one by one, then the supplier order's loading address is appended and
            // selected, even when already present; FirstOrDefault then selects the first entry
            // with that identifier. Without an order address, a single-address list selects that
            // address; otherwise the current selection stays.
            if (Fournisseur != null)
            {
                List<Vue_Adresse_List> lads = new List<Vue_Adresse_List>();
                IEnumerable<Vue_Adresse_Entreprise_List> Adresses_fr = await DataAccessService.Current.EntrepriseDataStore.GetAdresse_EntreprisesAsync(Fournisseur?.Identifiant);
                foreach (Vue_Adresse_Entreprise_List item in Adresses_fr ?? new List<Vue_Adresse_Entreprise_List>())
                {
                    lads.Add(await DataAccessService.Current.AdresseDataStore.GetViewItemAsync(item.Adresse, false));
                }
                List_Adresse_Chargement = lads;
                Vue_Adresse_List adrchcmdef = await DataAccessService.Current.AdresseDataStore.GetViewItemAsync(Commande_Fournisseur?.Adresse_Chargement ?? 0, false);
                if(adrchcmdef != null)
                {
                    List_Adresse_Chargement.Add(adrchcmdef);
                    Adresse_Chargement = List_Adresse_Chargement.FirstOrDefault(adr => adr.Identifiant == adrchcmdef.Identifiant);
                }
                else
                if(List_Adresse_Chargement.Count() == 1)
                {
                    Adresse_Chargement = List_Adresse_Chargement.FirstOrDefault();
                }
            }
            else
            if(Depot_Chargement != null)
            {
                // The depot branch's list holds only the depot's address, which is then selected.
                // If that fetch returns null, the list is empty and the selection is left as it
                // was.
                List<Vue_Adresse_List> lads = new List<Vue_Adresse_List>();
                Vue_Adresse_List adrchcmdef = await DataAccessService.Current.AdresseDataStore.GetViewItemAsync(Depot_Chargement?.Adresse ?? 0, false);
                if (adrchcmdef != null)
                {
                    lads.Add(adrchcmdef);
                }
                List_Adresse_Chargement = lads;
                if (List_Adresse_Chargement.Count() == 1)
                {
                    Adresse_Chargement = List_Adresse_Chargement.FirstOrDefault();
                }
            }
            else
            {
                // With no supplier or depot, both the list and the selection are cleared.
                List_Adresse_Chargement = new List<Vue_Adresse_List>();
                Adresse_Chargement = null;
            }
        }

        /// <summary>
        /// Follows the same pattern for the carrier: its address records are fetched one by one, a
        /// lone address is selected, and list and selection are cleared when no carrier is set.
        /// </summary>
        public async Task LoadAdressesTransitaireAsync()
        {
            if (Transitaire != null)
            {
                List<Vue_Adresse_List> lats = new List<Vue_Adresse_List>();
                IEnumerable<Vue_Adresse_Entreprise_List> Adresses_fr = await DataAccessService.Current.EntrepriseDataStore.GetAdresse_EntreprisesAsync(Transitaire?.Identifiant);
                foreach (Vue_Adresse_Entreprise_List item in Adresses_fr ?? new List<Vue_Adresse_Entreprise_List>())
                {
                    lats.Add(await DataAccessService.Current.AdresseDataStore.GetViewItemAsync(item.Adresse, false));
                }
                List_Adresse_Transitaire = lats;
                if (List_Adresse_Transitaire.Count() == 1)
                {
                    Adresse_Transitaire = List_Adresse_Transitaire.FirstOrDefault();
                }
            }
            else
            {
                List_Adresse_Transitaire = new List<Vue_Adresse_List>();
                Adresse_Transitaire = null;
            }
        }

        /// <summary>
        /// Resolves the client record from the selected client, using 0 when none is selected.
        /// While the parent order is new (Identifiant 0), only client orders with no transport
        /// order mapped, or mapped as "Enlèvement", are offered. An existing parent gets the full
        /// list returned for the client, and a missing client record yields an empty list.
        /// </summary>
        public async Task LoadCommandesClientAsync()
        {
            Vue_Client_List cli = await DataAccessService.Current.ClientDataStore.GetViewItemAsync(Client?.Identifiant ?? 0, false);
            if (cli != null)
            {
                List_Commande_Client = Ordre_TransportItem.Identifiant.Value == 0 ?
                    ((await DataAccessService.Current.ClientDataStore.GetCommande_ClientsAsync(cli)).Where(cc => (cc.MappedInformation_Ordre_Transport ?? string.Empty) == string.Empty || (cc.MappedInformation_Ordre_Transport ?? string.Empty) == "Enlèvement")?.ToList() ?? new List<Vue_Commande_Client_List>()) :
                    ((await DataAccessService.Current.ClientDataStore.GetCommande_ClientsAsync(cli))?.ToList() ?? new List<Vue_Commande_Client_List>());
            }
            else
            {
                List_Commande_Client = new List<Vue_Commande_Client_List>();
            }
        }

        /// <summary>
        /// Both branches of the condition return the supplier's full order list with no
        /// transport-order filter. A missing supplier record yields an empty list.
        /// </summary>
        public async Task LoadCommandesFournisseurAsync()
        {
            Vue_Fournisseur_List cfr = await DataAccessService.Current.FournisseurDataStore.GetViewItemAsync(Fournisseur?.Identifiant ?? 0, false);
            if(cfr != null)
            {
                List_Commande_Fournisseur = Ordre_TransportItem.Identifiant.Value == 0 ? 
                    (await DataAccessService.Current.FournisseurDataStore.GetCommande_FournisseursAsync(cfr)).ToList() ?? new List<Vue_Commande_Fournisseur_List>() : 
                    (await DataAccessService.Current.FournisseurDataStore.GetCommande_FournisseursAsync(cfr))?.ToList() ?? new List<Vue_Commande_Fournisseur_List>();
            }
            else
            {
                List_Commande_Fournisseur = new List<Vue_Commande_Fournisseur_List>();
            }
        }


        /// <summary>
        /// Joins the client order's Commentaire_BL and the depot's Commentaire_Livraison without a
        /// separator, so "A" and "B" give "AB". A missing part counts as an empty string.
        /// </summary>
        public async Task ImportCommentaireClient()
        {
            Commentaire = (Commande_Client?.Commentaire_BL ?? string.Empty) + (Depot_Livraison?.Commentaire_Livraison ?? string.Empty);
        }



        /// <summary>
        /// The supplier branch matches the address entry against the current Adresse_Chargement, so
        /// that selection must be settled first. If no entry matches, the comment becomes null.
        /// </summary>
        public async Task ImportCommentaireChargement()
        {
            // The supplier order's loading comment wins when it is not empty. Otherwise the
            // comment comes from the supplier's address entry matching the loading address, or from the
            // depot's delivery comment.
            Commentaire_Chargement = (Commande_Fournisseur?.Commentaire_Chargement ?? string.Empty) == string.Empty
                    ? (Fournisseur != null
                        ?  (await DataAccessService.Current.EntrepriseDataStore.GetAdresse_EntreprisesAsync(Fournisseur.Identifiant))?.FirstOrDefault(ae => ae.Adresse == Adresse_Chargement?.Identifiant)?.Commentaire_Enlevement
                        : Depot_Chargement?.Commentaire_Livraison)
                    : Commande_Fournisseur?.Commentaire_Chargement;
        }

        /// <summary>
        /// The supplier order wins over the client order. The weight comes from
        /// Vue_Calcul_Poids_Commande by the order's id, is 0 when no record is found, and is
        /// rounded to two decimals, so 1234.567 becomes 1234.57.
        /// </summary>
        public async Task CalculPoids()
        {
            if (Commande_Fournisseur != null)
            {
                Vue_Calcul_Poids_Commande poids = await DataAccessService.Current.Vue_Calcul_Poids_CommandeDataStore.GetItemAsync(Commande_Fournisseur?.Identifiant ?? 0);
                Poid = Math.Round(poids != null ? poids.Poids_Total : 0, 2);
            }
            else
            if (Commande_Client != null)
            {
                Vue_Calcul_Poids_Commande poids = await DataAccessService.Current.Vue_Calcul_Poids_CommandeDataStore.GetItemAsync(Commande_Client?.Identifiant ?? 0);
                Poid = Math.Round(poids != null ? poids.Poids_Total : 0, 2);
            }
            else
            {
                Poid = null;
            }
        }

        /// <summary>
        /// Recomputes pallet counts from the supplier order's detail lines that have a Type_Palette
        /// and are merchandise. It returns the client order of the first such line that names one,
        /// or null. While Adresse_Chargement is null, a line's address is looked up in
        /// List_Adresse_Chargement. With no supplier order, the counts are left as they were and
        /// null is returned.
        /// </summary>
        public async Task<long?> CalculFrancoFournisseur()
        {
            long? is_cdec_attached = null;

            if (Commande_Fournisseur != null)
            {
                double nbpal = 0;
                double nbpaltrans = 0;
                foreach (Vue_Detail_Commande_Fournisseur_List dcf in (await DataAccessService.Current.Commande_FournisseurDataStore.GetDetails_Commande_FournisseurAsync(Commande_Fournisseur))?.Where(d => d.Type_Palette.HasValue && !d.MappedInformation_Article_IsNotMarchandise))
                {
                    // Worked example with coefficient 1: lines of 120 units at 40 per pallet and
                    // 50 at 25 per pallet give 3 and 2 pallets. Weighted, they add 99 and 66, so
                    // nbpaltrans is 165 and nbpal is 5. A missing PCB or coefficient counts as 1,
                    // and a missing quantity as 0.
                    double nbpalart = (dcf.Quantite.GetValueOrDefault() / dcf.PCB_UVC_Palette.GetValueOrDefault(1)) * (1 / dcf.MappedInformation_Type_Palette_Coefficient_Camion.GetValueOrDefault(1));
                    nbpalart *= 33;
                    nbpaltrans += nbpalart;
                    nbpal += (dcf.Quantite.GetValueOrDefault() / dcf.PCB_UVC_Palette.GetValueOrDefault(1));

                    if (!is_cdec_attached.HasValue)
                    {
                        if (dcf.Commande_Client.HasValue)
                        {
                            is_cdec_attached = dcf.Commande_Client;
                        }
                    }

                    if (Adresse_Chargement == null)
                        if (dcf.Adresse.HasValue)
                            Adresse_Chargement = List_Adresse_Chargement.FirstOrDefault(ad => ad.Identifiant == dcf.Adresse);
                }
                // The weighted count is rounded up with Math.Ceiling, so 164.2 gives 165. The
                // plain count uses Math.Round, which rounds midpoints to even.
                Nb_Palette_Calcul_Transport = Convert.ToInt32(Math.Ceiling(nbpaltrans));
                Nb_Palette = Convert.ToInt32(Math.Round(nbpal, 0));
            }

            return is_cdec_attached;
        }

        /// <summary>
        /// Does the same computation as CalculFrancoFournisseur over the client order's lines, also
        /// excluding Rupture lines. It returns nothing and sets no address, and with no client
        /// order the counts are left unchanged.
        /// </summary>
        public async Task CalculFrancoClient()
        {
            if (Commande_Client != null)
            {
                double nbpal = 0;
                double nbpaltrans = 0;
                foreach (Vue_Detail_Commande_Client_List dcc in (await DataAccessService.Current.Commande_ClientDataStore.GetDetails_Commande_ClientAsync(Commande_Client))?.Where(d => d.Type_Palette.HasValue && !d.MappedInformation_Article_IsNotMarchandise && !d.Rupture))
                {
                    double nbpalart = (dcc.Quantite.GetValueOrDefault() / dcc.PCB_UVC_Palette.GetValueOrDefault(1)) * (1 / dcc.MappedInformation_Type_Palette_Coefficient_Camion.GetValueOrDefault(1));
                    nbpalart *= 33;
                    nbpaltrans += nbpalart;
                    nbpal += (dcc.Quantite.GetValueOrDefault() / dcc.PCB_UVC_Palette.GetValueOrDefault(1));
                }
                Nb_Palette_Calcul_Transport = Convert.ToInt32(Math.Ceiling(nbpaltrans));
                Nb_Palette = Convert.ToInt32(Math.Round(nbpal, 0));
            }
        }

        /// <summary>
        /// Applies only to a supplier order whose Fournisseur is 93 and that has a detail line with
        /// Type_Conditionnement 11 or 8. It then appends the warning text to Commentaire_Chargement
        /// and shows an information box. Each call appends the text again, so two calls for the
        /// same order repeat it.
        /// </summary>
        public async Task LoadFournisseursSpecifiques()
        {
            if (Commande_Fournisseur?.Fournisseur == 93)
            if((await DataAccessService.Current.Commande_FournisseurDataStore.GetDetails_Commande_FournisseurAsync(Commande_Fournisseur)).Any(det => det.Type_Conditionnement == 11 || det.Type_Conditionnement == 8))
            {
                Commentaire_Chargement += " CAMION BACHE UNIQUEMENT";
                    MessageBoxService.Current.ShowMessageBoxInformation("CAMION BACHE UNIQUEMENT ajouté au commentaire de chargement", true);
            }
        }

        /// <summary>
        /// Recomputes everything for an imported line. The supplier pallet counts run after the
        /// client ones and overwrite them when a supplier order is set, and the returned client
        /// order is not used here. The specific supplier text is appended last, after
        /// ImportCommentaireChargement has replaced the loading comment.
        /// </summary>
        public async Task LoadEverythingWhenImporting()
        {
            await CalculFrancoClient();

            await CalculFrancoFournisseur();
            await CalculPoids();
            await ImportCommentaireChargement();
            await ImportCommentaireClient();

            await LoadFournisseursSpecifiques();
        }


        #endregion Custom Methods
    }
}
