/*
 * Edits one transport order (Ordre_Transport) through VerificationFields, its content rows and its
 * pallet-type rows, then validates it, saves it and pushes its dates back onto linked orders. The
 * numbered Initialize_ overrides depend on each other: Initialize_0_LoadListsAsync queues the
 * lookup-list loads, Initialize_4 binds the entity using those lists and wires the reactive
 * subscriptions, and Initialize_5 sets the field rules. A subscription keeps Montant_Total equal
 * to transport plus supplement. Changing the carrier or the pricing pallet count calls
 * RecalculTarifTransportAsync, which writes Montant_Transport. SaveAsync runs the business checks
 * before persisting, and ActionsToDoInBackgroundAfterSaveAsync then aligns the client and supplier
 * order dates.
 */
using DynamicData;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Rise.Mvvm.Extensions;
using SelvoFen.App.Services;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Views;
using SelvoFen.Extensions;
using SelvoFen.Helpers;
using SelvoFen.Strings;
using Newtonsoft.Json;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Splat;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Ordre_TransportEditItemViewModel : ObservableEditItemViewModel<Ordre_Transport>
    {
        /// <summary>
        /// Gives the base class a selector for the entity's Identifiant, the module title key twice
        /// and a selector for Numero as the display value; identifierFromAnotherModule is passed
        /// through unchanged.
        /// </summary>
        public Ordre_TransportEditItemViewModel(Ordre_Transport item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Ordre_Transport_Module_Title, SelvoFen.Strings.Enums.ResourceKeys.Ordre_Transport_Module_Title, x => x?.Numero, identifierFromAnotherModule)
        {
            // Every VerificationField is allocated here before EndConstructor, because
            // Initialize_4, the commands and SaveAsync read and write .Value on them without
            // checking the field itself for null. ListOrdre_Transport_Type_Palette is not created
            // here and stays null until Initialize_4 builds it.
            Envoye = new();
            Date_Envoye = new();
            Identifiant = new();
            Numero = new();
            Numero_Fournisseur = new();
            Date_Ordre_Transport = new();
            Commentaire_Entete = new();
            Commentaire_PiedPage = new();
            Montant_Supplement = new();
            Montant_Transport = new();
            Montant_Total = new();
            Transporteur = new();
            Taux_TVA = new();
            Nb_Palette = new();
            Nb_Palette_Calcul_Transport = new();
            NPFNP = new();
            Demi_Palette = new();
            Palette_Non_Geree_Transport = new();
            MappedInformation_Client_Dynamique = new();
            MappedInformation_Commande_Client_Dynamique = new();
            MappedInformation_Commandes_Fournisseur_Dynamique = new();
            MappedInformation_Factures_Dynamique = new();
            Annule = new();
            Sous_Traitant = new();
            Date_Sous_Traitant = new();
            Ordre_Transport_Contenus = new();
            Ordre_Transport_Contenus_Removed = new();
            ListOrdre_Transport_Type_Palette_Supprimes = new();
            EndConstructor();
        }

        #region lists of children to optimize

        /// <summary>
        /// These six lists are filled by tasks queued in Initialize_0_LoadListsAsync. They are
        /// plain public fields, not reactive properties, so assigning them raises no change
        /// notification. Fournisseur and Client load the same Entreprise view, and both Depot lists
        /// load the same Depot view, each into its own list instance.
        /// </summary>
        public List<Vue_Transporteur_List> forChildrenToOptimize_List_Transitaire;
        public List<Vue_Entreprise_List> forChildrenToOptimize_List_Fournisseur;
        public List<Vue_Entreprise_List> forChildrenToOptimize_List_Client;
        public List<Vue_Depot_List> forChildrenToOptimize_List_Depot_Livraison;
        public List<Vue_Depot_List> forChildrenToOptimize_List_Depot_Chargement;
        public List<Vue_Avoir_Client_List> forChildrenToOptimize_List_Avoir_Client;

        #endregion //lists of children to optimize

        #region .CHATs

        /// <summary>
        /// The chat, file and follow-up lists are each fetched from the matching data store,
        /// filtered on the given transport order.
        /// </summary>
        public async override Task<IEnumerable<Vue_CHAT_List>> GetChatListAsync(Ordre_Transport item)
        {
            return await DataAccessService.Current.CHATDataStore.GetChatsOfOrdre_TransportAsync(item);
        }

        /// <summary>
        /// Writes the order identifier into the chat's Ordre_Transport foreign key. A null chat is
        /// skipped, yet true is still returned.
        /// </summary>
        public override bool SetForeignKeyChat(CHAT chat, long identifier)
        {
            if (chat != null)
            {
                chat.Ordre_Transport = identifier;
            }
            return true;
        }

        public override async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFile_LapsListAsync(Ordre_Transport item)
        {
            return await DataAccessService.Current.FILE_LAPSDataStore.GetFILE_LAPSsOfOrdre_TransportAsync(item);
        }

        /// <summary>
        /// Links a FILE_LAPS record to the transport order by setting its Ordre_Transport foreign
        /// key to identifier.
        /// </summary>
        public override void SetForeignKeyFile_Laps(FILE_LAPS chat, long identifier)
        {
            chat.Ordre_Transport = identifier;
        }

        public override async Task<IEnumerable<Vue_SUIVI_LAPS_List>> GetSuivi_LapsListAsync(Ordre_Transport item)
        {
            return await DataAccessService.Current.SUIVI_LAPSDataStore.GetSUIVI_LAPSsOfOrdre_TransportAsync(item);
        }

        #endregion //.CHATs

        #region public fields

        #region observable fields


        [Reactive]
        public Verifications.VerificationField<bool> Envoye { get; set; }
        [Reactive]
        public Verifications.VerificationField<DateTime?> Date_Envoye { get; set; }
        [Reactive]
        public Verifications.VerificationField<long> Identifiant { get; set; }
        [Reactive]
        public Verifications.VerificationField<string> Numero { get; set; }
        [Reactive]
        public Verifications.VerificationField<string> Numero_Fournisseur { get; set; }
        [Reactive]
        public Verifications.VerificationField<DateTime?> Date_Ordre_Transport { get; set; }
        [Reactive]
        public Verifications.VerificationField<string> Commentaire_Entete { get; set; }
        [Reactive]
        public Verifications.VerificationField<string> Commentaire_PiedPage { get; set; }
        [Reactive]
        public Verifications.VerificationField<double?> Montant_Supplement { get; set; }
        [Reactive]
        public Verifications.VerificationField<double?> Montant_Transport { get; set; }
        [Reactive]
        public Verifications.VerificationField<double?> Montant_Total { get; set; }
        /// <summary>
        /// Holds a carrier view row taken from List_Transporteur_All or List_Transporteur. Its
        /// Identifiant, Taux_TVA_Transport and Non_Echange_Palette drive pricing, the VAT rate and
        /// the pallet flag.
        /// </summary>
        [Reactive]
        public Verifications.VerificationField<Vue_Transporteur_List> Transporteur { get; set; }
        [Reactive]
        public Verifications.VerificationField<Vue_Taux_TVA_List> Taux_TVA { get; set; }
        /// <summary>
        /// Both pallet counts are recomputed from the content rows by RecalculNbPalettesAsync. Only
        /// Nb_Palette_Calcul_Transport feeds the tariff lookups, and its later changes trigger
        /// repricing.
        /// </summary>
        [Reactive]
        public Verifications.VerificationField<int?> Nb_Palette { get; set; }
        [Reactive]
        public Verifications.VerificationField<int?> Nb_Palette_Calcul_Transport { get; set; }
        [Reactive]
        public Verifications.VerificationField<bool> NPFNP { get; set; }
        /// <summary>
        /// When true, every tariff lookup in this class switches to half-pallet prices and no
        /// pallet count is sent.
        /// </summary>
        [Reactive]
        public Verifications.VerificationField<bool> Demi_Palette { get; set; }
        [Reactive]
        public Verifications.VerificationField<bool> Palette_Non_Geree_Transport { get; set; }
        [Reactive]
        public Verifications.VerificationField<string> MappedInformation_Client_Dynamique { get; set; }
        [Reactive]
        public Verifications.VerificationField<string> MappedInformation_Commande_Client_Dynamique { get; set; }
        [Reactive]
        public Verifications.VerificationField<string> MappedInformation_Commandes_Fournisseur_Dynamique { get; set; }
        [Reactive]
        public Verifications.VerificationField<string> MappedInformation_Factures_Dynamique { get; set; }
        /// <summary>
        /// A plain nullable double rather than a VerificationField, so it carries no verification
        /// rule. It is refreshed from the carrier's average diesel indexation and used as a
        /// fraction: 0.08 multiplies amounts by 1.08 in ShowTarifKmsCommandAsync and SaveAsync.
        /// </summary>
        [Reactive]
        public double? TaxeGasoilSelected { get; set; }
        [Reactive]
        public Verifications.VerificationField<bool> Annule { get; set; }
        [Reactive]
        public Verifications.VerificationField<string> Sous_Traitant { get; set; }
        [Reactive]
        public Verifications.VerificationField<DateTime?> Date_Sous_Traitant { get; set; }

        #endregion //observable fields

        #region observable list fields

        /// <summary>
        /// Content rows sit in a BindingList wrapped by a VerificationField. Rows removed through
        /// RemoveOrdre_Transport_ContenuCommand go into Ordre_Transport_Contenus_Removed, and
        /// SaveAsync hands those with a non-zero Identifiant to the save helper as deletions.
        /// </summary>
        [Reactive]
        public Verifications.VerificationField<BindingList<Ordre_Transport_ContenuItemViewModel>> Ordre_Transport_Contenus { get; set; } //children formlist to optimize in which relationfield in list (Ordre_Transport2) is not in viewmodel
        [Reactive]
        public Ordre_Transport_ContenuItemViewModel Ordre_Transport_Contenus_Selected { get; set; }
        [Reactive]
        public List<Ordre_Transport_ContenuItemViewModel> Ordre_Transport_Contenus_Removed { get; set; }
        /// <summary>
        /// Pallet-type rows are a bare BindingList created in Initialize_4. Deleted rows collect in
        /// ListOrdre_Transport_Type_Palette_Supprimes, and that whole list is passed to the save
        /// helper.
        /// </summary>
        [Reactive]
        public BindingList<Ordre_Transport_Type_PaletteItemViewModel> ListOrdre_Transport_Type_Palette { get; set; } //children formlist to optimize in which relationfield in list (Ordre_Transport2) is not in viewmodel
        [Reactive]
        public Ordre_Transport_Type_PaletteItemViewModel Ordre_Transport_Type_Palette_Selectionne { get; set; }
        [Reactive]
        public List<Ordre_Transport_Type_PaletteItemViewModel> ListOrdre_Transport_Type_Palette_Supprimes { get; set; }


        #endregion //observable list fields

        #region NonObservable list fields

        [Reactive]
        public List<Vue_Salarie_List> List_Createur_OT { get; set; }
        /// <summary>
        /// The filtered carrier choice list is set only by FiltreTransporteursAsync, from
        /// List_Transporteur_All. Until that runs it is null, and ShowTarifsCommandAsync then keeps
        /// no tariff at all.
        /// </summary>
        [Reactive]
        public List<Vue_Transporteur_List> List_Transporteur { get; set; }
        [Reactive]
        public List<Vue_Transporteur_List> List_Transporteur_All { get; set; }
        [Reactive]
        public List<Vue_Taux_TVA_List> List_Taux_TVA { get; set; }

        #endregion //NonObservable list fields

        #endregion //public fields

        #region public commands


        #region RemoveOrdre_Transport_ContenuCommand

        public ReactiveCommand<object, Unit> RemoveOrdre_Transport_ContenuCommand { get; private set; }

        /// <summary>
        /// Does nothing when no content row is selected. Otherwise TryToRemove receives the removed
        /// list along with the selection, and SaveAsync later reads the rows to delete from that
        /// list.
        /// </summary>
        async void RemoveOrdre_Transport_ContenuCommandAsync(object sender)
        {
            await Task.Delay(0);
            if (Ordre_Transport_Contenus_Selected != null)
            {
                Ordre_Transport_Contenus?.Value?.TryToRemove(Ordre_Transport_Contenus_Selected, Ordre_Transport_Contenus_Removed);
            }
        }

        void InitializeRemoveOrdre_Transport_ContenuCommandCommand()
        {
            RemoveOrdre_Transport_ContenuCommand = Command.Create<object>(RemoveOrdre_Transport_ContenuCommandAsync, this);
        }

        #endregion //RemoveOrdre_Transport_ContenuCommand

        #region RemoveOrdre_Transport_Type_PaletteCommand

        public ReactiveCommand<object, Unit> RemoveOrdre_Transport_Type_PaletteCommand { get; private set; }

        /// <summary>
        /// Unlike the content command, this one does not check the selection for null before
        /// TryToRemove is called.
        /// </summary>
        async void RemoveOrdre_Transport_Type_PaletteCommandAsync(object sender)
        {
            await Task.Delay(0);
            ListOrdre_Transport_Type_Palette?.TryToRemove(Ordre_Transport_Type_Palette_Selectionne, ListOrdre_Transport_Type_Palette_Supprimes);
        }

        void InitializeRemoveOrdre_Transport_Type_PaletteCommand()
        {
            RemoveOrdre_Transport_Type_PaletteCommand = Command.Create<object>(RemoveOrdre_Transport_Type_PaletteCommandAsync, this);
        }

        #endregion //RemoveOrdre_Transport_Type_PaletteCommand

        #region ShowTarifsCommand

        public ReactiveCommand<object, Unit> ShowTarifsCommand { get; private set; }

        /// <summary>
        /// Lists the tariffs of the permitted carriers for the route of the earliest complete
        /// content and lets the user pick a carrier. Nothing happens when there are no contents,
        /// when Nb_Palette_Calcul_Transport is null, or when no content has both addresses and a
        /// loading date.
        /// </summary>
        async void ShowTarifsCommandAsync(object sender)
        {
            if (Ordre_Transport_Contenus.Value.Any())
            {
                if (Nb_Palette_Calcul_Transport.Value != null)
                {

                    // OrderBy runs before Where, so this keeps the earliest Date_Chargement among
                    // complete rows. Rows with a null loading date are excluded here, unlike in
                    // RecalculTarifTransportAsync.
                    Ordre_Transport_ContenuItemViewModel otc = Ordre_Transport_Contenus.Value.OrderBy(x => x.Date_Chargement).Where(x => x.Adresse_Chargement != null && x.Adresse_Livraison != null && x.Date_Chargement != null).FirstOrDefault();
                    if (otc != null)
                    {
                        // A missing country falls back to identifier 0. A null lookup result
                        // leaves the Code part empty, so the label then starts with the postal
                        // digits.
                        Vue_Pays_List pl = await DataAccessService.Current.PaysDataStore.GetViewItemAsync(otc.Adresse_Chargement?.Pays ?? 0);
                        string Libelle_Chargement = pl?.Code + otc.Adresse_Chargement?.Code_Postal?.Truncate(2);
                        // The arrival label is the country Code followed by the first two postal
                        // digits, except that a postal code starting with 20 becomes 2A when its
                        // third digit is 1 and 2B otherwise. With a country Code of FR, 75001
                        // gives FR75, 20167 gives FR2A and 20200 gives FR2B. The departure label
                        // on the line above always keeps the first two digits as they are. A
                        // postal code shorter than two characters is kept whole, one that is just
                        // 20 makes Substring throw. A null postal code leaves only the country
                        // Code.
                        string Libelle_Livraison = (await DataAccessService.Current.PaysDataStore.GetViewItemAsync(otc.Adresse_Livraison?.Pays ?? 0))?.Code + (otc.Adresse_Livraison?.Code_Postal?.Truncate(2) == "20" ? (otc.Adresse_Livraison?.Code_Postal?.Substring(2, 1) == "1" ? "2A" : "2B") : otc.Adresse_Livraison?.Code_Postal?.Truncate(2));
                        // Half-pallet prices are looked up by route and date only. Otherwise
                        // Nb_Palette_Calcul_Transport, or 0 if null, is sent as the pallet count.
                        // The loading date falls back to today.
                        IEnumerable<Vue_Tarif_Transport_List> tarifs = null;
                        if (Demi_Palette.Value)
                        {
                            tarifs = await DataAccessService.Current.Tarif_TransportDataStore.GetTarif_Transport_Demi_PaletteWhithDepart_Arrivee_Date_ValiditeAsync(Libelle_Chargement, Libelle_Livraison, otc.Date_Chargement ?? DateTime.Today);
                        }
                        else
                        {
                            tarifs = await DataAccessService.Current.Tarif_TransportDataStore.GetTarif_TransportWhithDepart_Arrivee_Franco_Date_ValiditeAsync(Libelle_Chargement, Libelle_Livraison, Nb_Palette_Calcul_Transport.Value ?? 0, otc.Date_Chargement ?? DateTime.Today);
                        }
                        // Keeps only tariffs whose Transporteur appears in List_Transporteur. When
                        // that list is null the test is never true, so every tariff is dropped and
                        // no dialog opens.
                        tarifs = tarifs.Where(tt => List_Transporteur?.Select(t => t.Identifiant).Contains(tt.Transporteur) == true);
                        if (tarifs != null && (tarifs.Any()))
                        {
                            // For 6 pallets the title reads Tarifs Franco 6 Palettes; in
                            // half-pallet mode it reads Tarifs Franco 1/2 Palettes.
                            string Titre = "Tarifs Franco " + (Demi_Palette.Value ? "1/2" : Nb_Palette_Calcul_Transport.Value.ToString()) + " Palettes";
                            List<Tuple<long, string>> list = new List<Tuple<long, string>>();
                            if (Demi_Palette.Value)
                            {

                                // Tariffs are sorted by half-pallet price, so the Any check keeps
                                // only the first, and therefore cheapest, line per carrier. With
                                // Prix_Demi_Palette 180 and Indexation_Moyenne 0.05, the line
                                // shows 180€, 5% and 189€, since (1 + 0.05) × 180 = 189.
                                foreach (Vue_Tarif_Transport_List item in tarifs.OrderBy(x => x.Prix_Demi_Palette))
                                {
                                    if (!list.Any(ch => ch.Item1 == item.Transporteur))
                                    {
                                        list.Add(new Tuple<long, string>(item.Transporteur, item.MappedInformation_Transporteur + " : " + Math.Round(item.Prix_Demi_Palette ?? 0, 0) + "€ " + Environment.NewLine
                                                                                           + "(Moyenne Indexation : " + (item.Indexation_Moyenne*100) + "% ) soit " + Math.Round(((1 + item.Indexation_Moyenne)*(item.Prix_Demi_Palette??0)), 2) + "€."));
                                    }
                                }
                            }
                            else
                            {
                                // Full-pallet lines are sorted by Prix_Index, which is also the
                                // indexed price shown. They are not deduplicated, so one carrier
                                // can appear more than once.
                                foreach (Vue_Tarif_Transport_List item in tarifs.OrderBy(x => x.Prix_Index))
                                {
                                    list.Add(new Tuple<long, string>(item.Transporteur, item.MappedInformation_Transporteur + " : " + Math.Round(item.Prix ?? 0, 0) + "€ " + Environment.NewLine
                                                                                           + "(Moyenne Indexation : " + (item.Indexation_Moyenne * 100) + "% ) soit " + item.Prix_Index + "€."));
                                }
                            }
                            // The dialog returns whether a choice was made and the identifier of
                            // the chosen carrier.
                            Tuple<bool, long> result = MessageBoxService.Current.ShowMessageBoxWhithChoices(Titre, list);
                            if (result.Item1)
                            {
                                // Setting Transporteur.Value is the change the Transporteur
                                // subscription in Initialize_4 listens for; that subscription
                                // resets the VAT rate, reloads the diesel indexation and reprices
                                // the order.
                                Transporteur.Value = List_Transporteur.FirstOrDefault(t => t.Identifiant == result.Item2);
                            }
                        }
                    }
                }
            }
        }

        void InitializeShowTarifsCommand()
        {
            ShowTarifsCommand = Command.Create<object>(ShowTarifsCommandAsync, this);
        }

        #endregion //ShowTarifsCommand

        #region ShowTarifKmsCommand

        public ReactiveCommand<object, Unit> ShowTarifKmsCommand { get; private set; }

        /// <summary>
        /// Shows the road distance between the loading and delivery places of the earliest complete
        /// content, and the total amount per kilometre with diesel indexation. It needs contents, a
        /// non-null Nb_Palette_Calcul_Transport and a Montant_Total; without a total it asks the
        /// user for one.
        /// </summary>
        async void ShowTarifKmsCommandAsync(object sender)
        {
            if (Ordre_Transport_Contenus.Value.Any())
            {
                if (Nb_Palette_Calcul_Transport.Value != null)
                {

                    Ordre_Transport_ContenuItemViewModel otc = Ordre_Transport_Contenus.Value.OrderBy(x => x.Date_Chargement)
                        .Where(x => x.Adresse_Chargement != null && x.Adresse_Livraison != null && x.Date_Chargement != null).FirstOrDefault();
                    if (otc != null)
                    {
                        if (Montant_Total.Value != null)
                        {

                            // The places are built from the full postal code and
                            // MappedInformation_Pays, not from the two-digit tariff labels. The
                            // Where filter above already ensures both addresses are non-null.
                            string chagement = otc.Adresse_Chargement.Code_Postal + " " + otc.Adresse_Chargement.MappedInformation_Pays;
                            string livraison = otc.Adresse_Livraison.Code_Postal + " " + otc.Adresse_Livraison.MappedInformation_Pays;
                            Tuple<double, string> itineraire = await DistanceMatrix.GetDistanceAsync(chagement, livraison);
                            if (itineraire != null)
                            {
                                // Only a positive distance shows a result, which keeps the
                                // division below from dividing by zero. With Montant_Total 500,
                                // TaxeGasoilSelected 0.1 and 250 km, the cost is 500 × 1.1 / 250 =
                                // 2.20 €/Km.
                                if (itineraire.Item1 > 0)
                                {
                                    string message = "Distance parcourue " + Math.Round(itineraire.Item1, 2).ToString("N2") + " Kms" + Environment.NewLine +
                                        "Coût au Kilomètre : " + Math.Round((Montant_Total.Value ?? 0) * (1 + (TaxeGasoilSelected ?? 0)) / itineraire.Item1, 2).ToString("N2") + " €/Km " + Environment.NewLine +
                                        "(Taxe Gasoil inclue)";

                                    MessageBoxService.Current.ShowMessageBoxInformation(message);
                                }
                            }
                            else
                            {
                                string message = "Erreur : " + itineraire?.Item2;
                                MessageBoxService.Current.ShowMessageBoxInformation(message);
                            }
                        }
                        else
                        {
                            MessageBoxService.Current.ShowMessageBoxInformation("Merci de saisir un Montant Total.");
                        }
                    }
                }
            }
        }

        void InitializeShowTarifKmsCommand()
        {
            ShowTarifKmsCommand = Command.Create<object>(ShowTarifKmsCommandAsync, this);
        }

        #endregion //ShowTarifKmsCommand

        /// <summary>
        /// Creates the four commands; Command.Create binds each handler to this view model.
        /// </summary>
        protected override void InitializeMoreCommands()
        {
            InitializeRemoveOrdre_Transport_ContenuCommandCommand();
            InitializeRemoveOrdre_Transport_Type_PaletteCommand();
            InitializeShowTarifsCommand();
            InitializeShowTarifKmsCommand();
        }

        #endregion //public commands

        #region InitializeLoadLists

        /// <summary>
        /// Calls the base loader first, then queues one task per list with AddLoadListTask. Each
        /// task writes only its own property, so their relative order does not matter. Initialize_4
        /// needs List_Transporteur_All and List_Taux_TVA to be set by these tasks.
        /// </summary>
        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            #region my ones
            AddLoadListTask(async () =>
            {
                List_Transporteur_All = (await DataAccessService.Current.TransporteurDataStore.GetViewItemsAsync()).ToList();
            });
            AddLoadListTask(async () =>
            {
                List_Taux_TVA = (await DataAccessService.Current.Taux_TVADataStore.GetViewItemsAsync()).ToList();
            });
            AddLoadListTask(async () =>
            {
                List_Createur_OT = (await DataAccessService.Current.SalarieDataStore.GetViewItemsAsync()).ToList();
            });

            #endregion //my ones

            #region Lists to optimize

            AddLoadListTask(async () =>
            {
                forChildrenToOptimize_List_Transitaire = (await DataAccessService.Current.TransporteurDataStore.GetViewItemsAsync()).ToList();
            });
            AddLoadListTask(async () =>
            {
                forChildrenToOptimize_List_Fournisseur = (await DataAccessService.Current.EntrepriseDataStore.GetViewItemsAsync()).ToList();
            });
            AddLoadListTask(async () =>
            {
                forChildrenToOptimize_List_Client = (await DataAccessService.Current.EntrepriseDataStore.GetViewItemsAsync()).ToList();
            });
            AddLoadListTask(async () =>
            {
                forChildrenToOptimize_List_Depot_Livraison = (await DataAccessService.Current.DepotDataStore.GetViewItemsAsync()).ToList();
            });
            AddLoadListTask(async () =>
            {
                forChildrenToOptimize_List_Depot_Chargement = (await DataAccessService.Current.DepotDataStore.GetViewItemsAsync()).ToList();
            });
            AddLoadListTask(async () =>
            {
                // Credit notes come from GetViewItemsRetoursAsync rather than from the plain view
                // list.
                forChildrenToOptimize_List_Avoir_Client = (await DataAccessService.Current.Avoir_ClientDataStore.GetViewItemsRetoursAsync()).ToList();
            });

            #endregion //Lists to optimize
        }

        #endregion //InitializeLoadLists

        #region Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny

        /// <summary>
        /// Binds the loaded entity to the fields, then wires three subscriptions. The lists from
        /// Initialize_0 must already be filled, because FirstOrDefault is called on
        /// List_Transporteur_All and List_Taux_TVA without a null check.
        /// </summary>
        public async override Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Ordre_Transport item)
        {
            await Task.Delay(0);

            // item may be null for a new order. The carrier is then null and the diesel indexation
            // is requested for identifier 0.
            Transporteur.Value = List_Transporteur_All.FirstOrDefault(x => x.Identifiant == item?.Transporteur);
            this.TaxeGasoilSelected = await DataAccessService.Current.TransporteurDataStore.GetIndexation_Gasoil_MoyenneAsync(Transporteur.Value?.Identifiant ?? 0);

            // A null item or a null Taux_TVA falls back to the rate whose Identifiant is 2. The
            // carrier subscription below uses the same fallback for Taux_TVA_Transport.
            Taux_TVA.Value = List_Taux_TVA.FirstOrDefault(x => x.Identifiant == (item?.Taux_TVA ?? 2));
            // An empty BindingList replaces a null result, so the commands and SaveAsync can
            // enumerate Ordre_Transport_Contenus.Value directly.
            Ordre_Transport_Contenus.Value = (await DataAccessService.Current.Ordre_TransportDataStore.GetOrdre_Transport_ContenusAsync(item))?.Select(x =>
            {
                return new Ordre_Transport_ContenuItemViewModel(x);
            }).AsBindingList() ?? new BindingList<Ordre_Transport_ContenuItemViewModel>();
            // Pallet types are read by AssociatedItem's identifier, or 0 when there is none,
            // rather than from item.
            IEnumerable<Vue_Ordre_Transport_Type_Palette_List> OTTypes = (await DataAccessService.Current.Ordre_Transport_Type_PaletteDataStore.GetItemsOfOrdre_TransportAsync(AssociatedItem?.Identifiant ?? 0));
            this.ListOrdre_Transport_Type_Palette = new BindingList<Ordre_Transport_Type_PaletteItemViewModel>(OTTypes.Select(x =>
            {
                return new Ordre_Transport_Type_PaletteItemViewModel(x);
            }).ToList());

            // Keeps Montant_Total equal to transport plus supplement, counting null as 0: 350 and
            // null give 350, and 350 and 40 give 390. There is no Skip here, so the stored total
            // is replaced by this sum as soon as the subscription starts.
            this.WhenAnyValue(x => x.Montant_Transport.Value, x => x.Montant_Supplement.Value)
                .Subscribe(x => Montant_Total.Value = (x.Item1 ?? 0) + (x.Item2 ?? 0));

            // Skip(1) ignores the value WhenAnyValue emits on subscription. Opening an existing
            // order therefore does not overwrite its VAT rate, pallet flag or transport price;
            // only later carrier changes do. Clearing the carrier sets the VAT back to identifier
            // 2 and Palette_Non_Geree_Transport to false.
            this.WhenAnyValue(x => x.Transporteur.Value)
                .Skip(1)
                .Subscribe(async x =>
                {
                    this.Taux_TVA.Value = List_Taux_TVA.FirstOrDefault(y => y.Identifiant == (x?.Taux_TVA_Transport ?? 2));
                    this.TaxeGasoilSelected = await DataAccessService.Current.TransporteurDataStore.GetIndexation_Gasoil_MoyenneAsync(x?.Identifiant ?? 0);

                    this.Palette_Non_Geree_Transport.Value = x?.Non_Echange_Palette ?? false;

                    await RecalculTarifTransportAsync();
                });

            // Also skips the initial value. Later changes of the pricing pallet count, including
            // those made by RecalculNbPalettesAsync, reprice the order.
            this.WhenAnyValue(x => x.Nb_Palette_Calcul_Transport.Value)
                .Skip(1)
                .Subscribe(async x =>
                {
                    await RecalculTarifTransportAsync();
                });
        }
        #endregion //Initialize_4_FromEntitySpecifics_FromAssociatedItem

        #region Initialize_5_VerificationRules

        /// <summary>
        /// An order date, the transport and total amounts, a carrier and a VAT rate are required,
        /// and Nb_Palette must pass the positive check.
        /// </summary>
        public override async Task Initialize_5_VerificationRules(Ordre_Transport item)
        {
            await Task.Delay(0);

            Date_Ordre_Transport.ResetVerificationRule((x) => Verifications.DateTimePicker.NotEmpty(x));
            Montant_Transport.ResetVerificationRule((x) => Verifications.Double.NotEmpty(x));
            Montant_Total.ResetVerificationRule((x) => Verifications.Double.NotEmpty(x));
            Transporteur.ResetVerificationRule((x) => Verifications.Object.NotNull(x));
            Taux_TVA.ResetVerificationRule((x) => Verifications.Object.NotNull(x));
            Nb_Palette.ResetVerificationRule((x) => Verifications.Int.Positive(x));




        }
        #endregion //Initialize_5_VerificationRules

        #region SaveAsync

        /// <summary>
        /// Runs the business checks in order, then persists the order and its child rows. An
        /// inventory day or a preparation quota overrun ends the method at once with (false, 0).
        /// Margin and closure refusals, and a carrier without pallet exchange, only clear
        /// canContinue, so every later prompt still appears before the save is refused.
        /// </summary>
        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            Tuple<bool, long> retour = new Tuple<bool, long>(false, 0);
            bool canContinue = true;
            foreach (Ordre_Transport_ContenuItemViewModel item in this.Ordre_Transport_Contenus.Value)
            {
                // Only contents linked to a saved client order, with an Identifiant above 0, get
                // the quota and contract-date checks.
                if (item.Commande_Client?.Identifiant > 0)
                {
                    Vue_Commande_Client_List cc = (await DataAccessService.Current.Commande_ClientDataStore.GetViewItemAsync(item?.Commande_Client?.Identifiant));
                    if (cc?.Depot == SocieteConstants.DEPOT_ENTREPOT)
                    {
                        // Days truncates the gap, so a difference under 24 hours counts as the
                        // same day. A missing date on either side yields an empty TimeSpan and
                        // skips the check. Users with Permission_Expedition_Digitale bypass the
                        // quota.
                        if ((((cc?.Date_Depart - item.Date_Chargement) ?? new TimeSpan()).Days != 0) && (!SecurityService.Current.GetSecurity(SecurityKeys.Permission_Expedition_Digitale)))
                        {
                            Vue_Parametre_Entreprise_List pe = await DataAccessService.Current.Parametre_EntrepriseDataStore.GetParametresActuelsAsync();
                            double prorataabsent = await DataAccessService.Current.SalarieDataStore.GetProrataAbsentEntrepotAsync(item.Date_Chargement ?? DateTime.Today);
                            Limitte_Preparation ValeursCumulees = await DataAccessService.Current.Commande_ClientDataStore.GetLimittePreparationAsync(item.Date_Chargement ?? DateTime.Today, cc?.Identifiant ?? 0);

                            // Both limits are scaled by the absent-staff prorata, and missing
                            // parameters fall back to 999999999. With a pallet limit of 20 and a
                            // prorata of 0.5, a cumulated 12 pallets exceeds 10 and blocks the
                            // save.
                            if (ValeursCumulees?.POIDS > (pe?.Limite_Preparation_POIDS ?? 999999999) * prorataabsent
                                || ValeursCumulees?.NB_PALETTE > (pe?.Limitte_Preparation_NB_PALETTE ?? 999999999) * prorataabsent)
                            {
                                MessageBoxService.Current.ShowMessageBoxInformation("Le quota maximum de préparation pour le " + item.Date_Chargement?.ToString("dd/MM/yyyy") + " est dépassé, impossible de faire partir une commande ce jour là, Merci de décaler votre date de départ ou de demander à l'entrepôt de la valider pour vous.");
                                return new Tuple<bool, long>(false, 0);
                            }
                        }
                    }

                    // This branch runs only when both delivery dates are set, since a null on
                    // either side gives a zero TimeSpan. That is what makes
                    // item.Date_Livraison.Value below safe to read.
                    if ((((cc?.Date_Livraison - item.Date_Livraison) ?? new TimeSpan()).Days != 0))
                    {
                        IEnumerable<Vue_Detail_Commande_Client_List> dets = await DataAccessService.Current.Commande_ClientDataStore.GetDetails_Commande_ClientAsync(cc?.Identifiant);
                        List<Vue_Detail_Commande_Client_List> details = new List<Vue_Detail_Commande_Client_List>();
                        foreach (Vue_Detail_Commande_Client_List det in dets)
                        {
                            Vue_Contrat_Vente_List cont = await DataAccessService.Current.Contrat_VenteDataStore.GetViewItemAsync(det.Contrat_Vente);
                            if (cont != null)
                            {
                                // A detail is flagged when its sales contract ends before, or
                                // starts after, the new delivery day; details without a contract
                                // are ignored. Any flagged detail leads to one WarningADVAsync
                                // call for the client order.
                                if (cont.Date_Fin < item.Date_Livraison.Value.Date || cont.Date_Debut > item.Date_Livraison.Value.Date)
                                {
                                    details.Add(det);
                                }
                            }
                        }
                        if (details.Any())
                        {
                            await DataAccessService.Current.Commande_ClientDataStore.WarningADVAsync(cc?.Identifiant ?? 0);
                        }

                    }
                }
            }

            // Margin checks apply only to back-to-back contents that carry both a client order and
            // a supplier order.
            IEnumerable<Ordre_Transport_ContenuItemViewModel> contenusAchatVente = this.Ordre_Transport_Contenus.Value.Where(x => x.Commande_Client != null && x.Commande_Fournisseur != null);
            if (contenusAchatVente.Any())
            {
                double? poidsTotal = contenusAchatVente.Sum(x => x.Poid);
                // A zero or null total weight skips all margin checks, which avoids dividing by
                // zero below.
                if (poidsTotal > 0)
                {
                    foreach (Ordre_Transport_ContenuItemViewModel item in contenusAchatVente)
                    {
                        // The transport cost with diesel indexation is shared by weight. With
                        // weights 6000 and 4000, Montant_Total 1000 and TaxeGasoilSelected 0.1,
                        // the first content bears 6000 / 10000 × 1100 = 660. A null
                        // TaxeGasoilSelected makes the share null, so marge is null and no margin
                        // prompt appears.
                        double? partTransport = item.Poid / poidsTotal * ((Montant_Total.Value ?? 0) * (1 + TaxeGasoilSelected));
                        double totalClient = item.Commande_Client?.Total ?? 0;
                        double totalFournisseur = item.Commande_Fournisseur?.Total ?? 0;
                        double? marge = totalClient - partTransport - totalFournisseur;
                        double txrfa = 0;
                        double prixTransportTranche = 0;
                        List<Vue_Detail_Commande_Client_List> detailsCommande = (await DataAccessService.Current.Commande_ClientDataStore.GetDetails_Commande_ClientAsync(item?.Commande_Client?.Identifiant))?.ToList() ?? new List<Vue_Detail_Commande_Client_List>();
                        // Only the first detail tied to a contract detail is used. txrfa sums the
                        // Valeur of its supplementary costs whose type has Defaut_Tarif. The
                        // tranche price is that of the smallest tranche whose Nb_UT is at least
                        // the order's Nombre_Palette_Sol, or 0 when there is none.
                        if (detailsCommande.Any(det => det.Detail_Contrat_Vente != null))
                        {
                            Vue_Detail_Contrat_Vente_List detailContrat = await DataAccessService.Current.Detail_Contrat_VenteDataStore.GetViewItemAsync(detailsCommande.FirstOrDefault(det => det.Detail_Contrat_Vente != null).Detail_Contrat_Vente);
                            await (await DataAccessService.Current.Detail_Contrat_VenteDataStore.GetCout_SupplementairesAsync(detailContrat)).ForEachAsync(async cs =>
                            {
                                if ((await DataAccessService.Current.Type_Cout_SupplementaireDataStore.GetViewItemAsync(cs?.Type_Cout_Supplementaire))?.Defaut_Tarif ?? false)
                                {
                                    txrfa += cs.Valeur ?? 0;
                                }
                            });
                            IEnumerable<Vue_Tranche_List> tranches = await DataAccessService.Current.Detail_Contrat_VenteDataStore.GetTranchesAsync(detailContrat);
                            prixTransportTranche = tranches.Where(t => t.Nb_UT >= item.Commande_Client.Nombre_Palette_Sol).OrderBy(t => t.Nb_UT).FirstOrDefault()?.Prix_Transport ?? 0;
                        }
                        // Continuing the example: a client total of 10000, a supplier total of
                        // 8500 and a share of 660 give 840. A txrfa of 2 removes 200, leaving 640.
                        // The threshold is round(10000 × 0.04 × 0.8) = 320, so no prompt appears.
                        marge = marge - Math.Round(totalClient * txrfa / 100, 2);
                        double seuil = Math.Round(totalClient * 0.04 * 0.8, 0);
                        // A margin below the threshold is tolerated when the tranche transport
                        // price is non-zero and at least the transport share. A negative margin
                        // always prompts. Answering No clears canContinue.
                        if ((marge < seuil && (prixTransportTranche == 0 || prixTransportTranche < partTransport)) || marge < 0)
                        {
                            double montantRfa = Math.Round(totalClient * txrfa / 100, 2);
                            canContinue &= MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Attention la marge de la commande " + item.Commande_Client.Numero + " sera inferieur à " + seuil + "€ (marge dossier : " + Math.Round(marge ?? 0, 2) + "€"
                                + (montantRfa > 0 ? "  - Comprend " + montantRfa + "€ de RFA" : string.Empty)
                                + ") si vous validez cet OT." + Environment.NewLine + "Une refacturation transport au client est recommandée." + Environment.NewLine + "Voulez vous quand même poursuivre?");
                        }
                    }
                }
            }

            // Inventory dates are compared as dd/MM/yyyy strings, so only the calendar day counts,
            // and inventories marked IsLight do not block. The loading depot is checked against
            // the loading date and the delivery depot against the delivery date.
            IEnumerable<Vue_Inventaire_List> inventaires = await DataAccessService.Current.InventaireDataStore.GetViewItemsAsync(); ;
            IEnumerable<Vue_Fournisseur_Fermeture_List> fermetures = await DataAccessService.Current.Fournisseur_FermetureDataStore.GetViewItemsAsync();
            foreach (Ordre_Transport_ContenuItemViewModel item in this.Ordre_Transport_Contenus.Value)
            {
                if (inventaires.Any(inv => inv.Depot == item.Depot_Chargement?.Identifiant && inv.Date_Inventaire?.ToString("dd/MM/yyyy") == item.Date_Chargement?.ToString("dd/MM/yyyy") && !inv.IsLight))
                {
                    MessageBoxService.Current.ShowMessageBoxInformation("Impossible de faire partir une commande un jour d'inventaire.");
                    return new Tuple<bool, long>(false, 0);
                }
                if (inventaires.Any(inv => inv.Depot == item.Depot_Livraison?.Identifiant && inv.Date_Inventaire?.ToString("dd/MM/yyyy") == item.Date_Livraison?.ToString("dd/MM/yyyy") && !inv.IsLight))
                {
                    MessageBoxService.Current.ShowMessageBoxInformation("Impossible de réceptionner une commande un jour d'inventaire.");
                    return new Tuple<bool, long>(false, 0);
                }
            }

            foreach (Ordre_Transport_ContenuItemViewModel item in this.Ordre_Transport_Contenus.Value)
            {
                // Contents without a supplier order are checked with identifier 0. A No answer
                // clears canContinue, and a Yes keeps any earlier refusal.
                if (await DataAccessService.Current.Commande_FournisseurDataStore.IsMyCommande_Fournisseur_FermeAsync(item.Date_Chargement ?? DateTime.Today, item.Commande_Fournisseur?.Identifiant ?? 0))
                {
                    canContinue &= MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Impossible de charger une commande pendant la fermeture du lieu de chargement. Voulez-vous quand même valider?");
                }
            }

            // PaletteToAdd becomes true if any content's supplier requires pallet exchange.
            bool PaletteToAdd = false;
            foreach (Ordre_Transport_ContenuItemViewModel item in this.Ordre_Transport_Contenus.Value)
            {
                if (item?.Fournisseur != null)
                {
                    Vue_Fournisseur_List four = await DataAccessService.Current.FournisseurDataStore.GetViewItemAsync(item.Fournisseur.Identifiant);
                    if (four?.Echange_Palette_Obligatoire == true)
                    {
                        PaletteToAdd = true;
                    }
                }
            }
            if (PaletteToAdd)
            {
                // The Contains check keeps the footer sentence from being appended again on each
                // save. The footer is changed even when the save is then refused.
                if (this.Commentaire_PiedPage.Value?.Contains("Echange de Palette au chargement obligatoire sous peine du refus de chargement par le fournisseur") != true)
                {
                    this.Commentaire_PiedPage.Value = (this.Commentaire_PiedPage.Value ?? string.Empty) + Environment.NewLine + "Echange de Palette au chargement obligatoire sous peine du refus de chargement par le fournisseur";
                }
                // A carrier flagged Non_Echange_Palette cannot load at such a supplier, so
                // canContinue is cleared; otherwise the user only gets a reminder.
                if ((this.Transporteur?.Value?.Non_Echange_Palette ?? false))
                {
                    MessageBoxService.Current.ShowMessageBoxInformation("Attention, vous allez charger chez un fournisseur nécessitant l'échange de palette avec un transporteur ne faisant pas d'échange palette (le chargement sera refusé)" + Environment.NewLine + "Merci de changer de transporteur");
                    canContinue = false;
                }
                else
                {
                    MessageBoxService.Current.ShowMessageBoxInformation("Attention, Echange Palette Obligatoire au chargement, Merci de confirmer avec le transporteur");
                }
            }

            // When a subcontractor name is entered and no date is set, the current time is written
            // straight into toAddOrUpdate, the entity then sent to the data store.
            if ((Date_Sous_Traitant.Value == null))
            {
                if ((Sous_Traitant.Value ?? string.Empty) != string.Empty)
                {
                    this.toAddOrUpdate.Date_Sous_Traitant = DateTime.Now;
                }
            }

            if (canContinue)
            {
                // IsEditing chooses between update and insert. retour carries the success flag and
                // the order identifier.
                if (IsEditing)
                {
                    retour = await DataAccessService.Current.Ordre_TransportDataStore.UpdateEntityAsync(toAddOrUpdate);
                }
                else
                {
                    retour = await DataAccessService.Current.Ordre_TransportDataStore.AddEntityAsync(toAddOrUpdate);
                }
                if (retour.Item1)
                {
                    // Child rows are saved only after the order itself succeeds, because each
                    // callback writes retour.Item2 into the child's Ordre_Transport. Pallet rows
                    // with Identifiant 0 are new and the others already exist. Rows whose
                    // Type_Palette is 0 are left out of both sets.
                    await SaveCollectionMappedNNWithIdentifier_ItemViewModel<Ordre_Transport_Type_PaletteItemViewModel, Ordre_Transport_Type_Palette, Vue_Ordre_Transport_Type_Palette_List>(
                        ListOrdre_Transport_Type_Palette.Where(x => x.Identifiant == 0 && x.Type_Palette != 0).ToList(),
                        ListOrdre_Transport_Type_Palette.Where(x => x.Identifiant != 0 && x.Type_Palette != 0).ToList(),
                         ListOrdre_Transport_Type_Palette_Supprimes, DataAccessService.Current.Ordre_Transport_Type_PaletteDataStore,
                    item =>
                    {
                        item.Ordre_Transport = retour.Item2;
                    });
                    // Contents use the same split. Removed contents that were never stored
                    // (Identifiant 0) are filtered out, so only stored rows are passed as
                    // deletions.
                    await SaveCollectionMappedNNWithIdentifier_ItemViewModel<Ordre_Transport_ContenuItemViewModel, Ordre_Transport_Contenu, Vue_Ordre_Transport_Contenu_List>(
                        Ordre_Transport_Contenus.Value.Where(x => x.Identifiant == 0).ToList(),
                        Ordre_Transport_Contenus.Value.Where(x => x.Identifiant != 0).ToList(),
                        Ordre_Transport_Contenus_Removed.Where(x => x.Identifiant != 0).ToList(), DataAccessService.Current.Ordre_Transport_ContenuDataStore,
                        item =>
                        {
                            item.Ordre_Transport = retour.Item2;
                        });
                }

                return retour;
            }
            else
            {
                return new Tuple<bool, long>(false, 0);
            }

        }
        #endregion //SaveAsync

        #region ActionsToDoInBackgroundAfterSaveAsync

        /// <summary>
        /// After an insert, shows the new order number in a flyout. Then, for each content whose
        /// client or supplier order uses DEPOT_ENTREPOT, it copies the content's loading and
        /// delivery dates onto that order when they differ. The numbers of updated orders are
        /// listed in one summary message.
        /// </summary>
        public async override Task ActionsToDoInBackgroundAfterSaveAsync(long identifier, bool isAfterAdd)
        {
            await Task.Delay(0);
            if (isAfterAdd)
            {
                Vue_Ordre_Transport_List item = await DataAccessService.Current.Ordre_TransportDataStore.GetViewItemAsync(identifier);
                if (item != null)
                {
                    FlyoutService.Current.ShowFlyout("Sauvegarde OK", "Votre ordre de transport a bien été ajouté (N° " + item.Numero + ")");
                }
            }

            List<string> MsgtoShow = new List<string>();
            foreach (Ordre_Transport_ContenuItemViewModel item in Ordre_Transport_Contenus.Value)
            {
                if (item.Commande_Client?.Identifiant > 0)
                {
                    Vue_Commande_Client_List cc = await DataAccessService.Current.Commande_ClientDataStore.GetViewItemAsync(item.Commande_Client?.Identifiant);
                    // Unlike SaveAsync, which compares whole days, this comparison uses != on the
                    // full date and time, so any difference triggers an update.
                    if (cc?.Depot == SelvoFen.Constants.SocieteConstants.DEPOT_ENTREPOT && (cc.Date_Depart != item.Date_Chargement || cc.Date_Livraison != item.Date_Livraison))
                    {
                        cc.Date_Livraison = item.Date_Livraison;
                        cc.Date_Depart = item.Date_Chargement;
                        await DataAccessService.Current.Commande_ClientDataStore.UpdateEntityAsync(cc);
                        MsgtoShow.Add(cc.Numero);
                    }
                }
                if (item.Commande_Fournisseur?.Identifiant > 0)
                {
                    Vue_Commande_Fournisseur_List cc = await DataAccessService.Current.Commande_FournisseurDataStore.GetViewItemAsync(item.Commande_Fournisseur?.Identifiant);
                    // The supplier order is handled the same way, so a content with both orders
                    // can add two numbers to the message.
                    if (cc?.Depot == SelvoFen.Constants.SocieteConstants.DEPOT_ENTREPOT && (cc?.Date_Livraison != item.Date_Livraison || cc?.Date_Depart != item.Date_Chargement))
                    {
                        cc.Date_Livraison = item.Date_Livraison;
                        cc.Date_Depart = item.Date_Chargement;
                        await DataAccessService.Current.Commande_FournisseurDataStore.UpdateEntityAsync(cc);
                        MsgtoShow.Add(cc.Numero);
                    }

                }
            }
            if (MsgtoShow.Any())
            {
                string Messageafficher = "Votre OT a mis a jour les dates de livraison/chargement des commandes suivantes:";
                foreach (string numdoc in MsgtoShow)
                {
                    Messageafficher += Environment.NewLine + "- " + numdoc;
                }
                MessageBoxService.Current.ShowMessageBoxInformation(Messageafficher);
            }
        }
        #endregion //ActionsToDoInBackgroundAfterSaveAsync

        #region RecalculNbPalettes

        /// <summary>
        /// The pricing pallet count is the sum of the contents' counts, but a sum of 0 becomes 1:
        /// counts 3 and 2 give 5, while 0 and 0, or an empty list, give 1. With no content list
        /// both sums are null, and so are the results. Nb_Palette is the plain sum with no such
        /// floor.
        /// </summary>
        public async Task RecalculNbPalettesAsync()
        {
            this.Nb_Palette_Calcul_Transport.Value = this.Ordre_Transport_Contenus?.Value?.Sum(x => x?.Nb_Palette_Calcul_Transport ?? 0) == 0 ? 1 : this.Ordre_Transport_Contenus?.Value?.Sum(x => x?.Nb_Palette_Calcul_Transport ?? 0);
            this.Nb_Palette.Value = this.Ordre_Transport_Contenus?.Value?.Sum(x => x?.Nb_Palette ?? 0);
        }

        #endregion //RecalculNbPalettes     

        #region FiltreTransporteurs

        /// <summary>
        /// Sets List_Transporteur to a new list built from List_Transporteur_All, minus the
        /// carriers that GetItemsLeftAsync returns for the client. A null clientid, or a null
        /// result from that call, keeps all carriers. A fresh list is assigned each time, so the
        /// reactive property always sees a new value.
        /// </summary>
        public async Task FiltreTransporteursAsync(long? clientid)
        {
            // s'il y en a, enlever les transporteurs non desires
            if (clientid != null)
            {
                var transporteur_exclus = (await DataAccessService.Current.Client_TransporteurDataStore.GetItemsLeftAsync((long)clientid))?.Select(ct => ct.Transporteur);
                List_Transporteur = new List<Vue_Transporteur_List>(List_Transporteur_All.Where(t => transporteur_exclus?.Contains(t.Identifiant) != true).ToList());
            }
            else
            {
                List_Transporteur = new List<Vue_Transporteur_List>(List_Transporteur_All);
            }

            return;
        }

        #endregion //FiltreTransporteurs  

        #region RecalculTarifTransportAsync

        /// <summary>
        /// Prices the order with the selected carrier, using the first content by loading date that
        /// has both addresses; rows with a null date sort first here. It runs only when a carrier
        /// is chosen and the pricing pallet count is not 0; a null count passes the guard and is
        /// sent as 0. IsLoading is raised while the prices are looked up.
        /// </summary>
        public async Task RecalculTarifTransportAsync()
        {
            if (Nb_Palette_Calcul_Transport?.Value != 0 && Transporteur?.Value?.Identifiant != null)
            {
                this.IsLoading = true;
                if (Ordre_Transport_Contenus?.Value?.Any() == true)
                {
                    Ordre_Transport_ContenuItemViewModel item = Ordre_Transport_Contenus?.Value?.OrderBy(x => x?.Date_Chargement)?.FirstOrDefault(x => x?.Adresse_Chargement != null && x?.Adresse_Livraison != null);
                    if (item != null)
                    {
                        string Libelle_Chargement = string.Empty;
                        string Libelle_Livraison = string.Empty;

                        // s'il y a un transitaire, ce n'est pas le transporteur qui fait le premier trajet !
                        if ((item.Transitaire != null) && (item.Adresse_Transitaire != null))
                        {
                            // With a forwarder, the price has two legs: the selected carrier from
                            // the loading address to the forwarder's address, then the forwarder
                            // from there to the delivery address. Messages about missing tariffs
                            // are collected in m, joined by line breaks, and shown once.
                            string m = string.Empty;


                            double tarifTransporteurTotal = 0;
                            double tarifTransitaireTotal = 0;

                            // The labels follow the same rule as in ShowTarifsCommandAsync:
                            // country Code plus two postal digits, with 20 turned into 2A or 2B
                            // only on the arrival side.
                            Libelle_Chargement = (await DataAccessService.Current.PaysDataStore.GetViewItemAsync(item.Adresse_Chargement?.Pays ?? 0))?.Code + item.Adresse_Chargement?.Code_Postal?.Truncate(2);
                            Libelle_Livraison = (await DataAccessService.Current.PaysDataStore.GetViewItemAsync(item.Adresse_Transitaire?.Pays ?? 0))?.Code + (item.Adresse_Transitaire?.Code_Postal?.Truncate(2) == "20" ? (item.Adresse_Transitaire?.Code_Postal?.Substring(2, 1) == "1" ? "2A" : "2B") : item.Adresse_Transitaire?.Code_Postal?.Truncate(2));

                            Vue_Tarif_Transport_List tarifTransporteur = null;

                            if (Demi_Palette.Value)
                            {
                                tarifTransporteur = await DataAccessService.Current.TransporteurDataStore.GetTarif_Transport_Demi_PaletteWhithTransporteur_Depart_ArriveeAsync(Transporteur.Value?.Identifiant ?? 0, Libelle_Chargement, Libelle_Livraison, item.Date_Chargement ?? DateTime.Today);
                            }
                            else
                            {
                                tarifTransporteur = await DataAccessService.Current.TransporteurDataStore.GetTarif_TransportWhithTransporteur_Depart_Arrivee_FrancoAsync(Transporteur.Value?.Identifiant ?? 0, Libelle_Chargement, Libelle_Livraison, Nb_Palette_Calcul_Transport?.Value ?? 0, item.Date_Chargement ?? DateTime.Today);
                            }

                            // A missing carrier tariff leaves the first leg at 0, but the second
                            // leg is still priced.
                            if (tarifTransporteur == null)
                            {
                                m = string.Concat(m, "Aucun tarif valide du transporteur ", Transporteur.Value?.Raison_Sociale, " ne couvre l'itinéraire : ", Libelle_Chargement, "-", Libelle_Livraison);
                            }
                            else
                            {
                                tarifTransporteurTotal = Demi_Palette.Value ? (tarifTransporteur?.Prix_Demi_Palette ?? 0) : tarifTransporteur?.Prix ?? 0;
                            }

                            // Cas particulier d'une commande sur laquelle le fournisseur a saisi un montant transport datant de la negociation avec le client
                            if ((item.Montant_Transitaire ?? 0) != 0)
                            {
                                // A non-zero amount already on the content is used as it is, and
                                // no forwarder tariff is looked up.
                                tarifTransitaireTotal = item.Montant_Transitaire ?? 0;
                            }
                            else
                            {
                                Libelle_Chargement = (await DataAccessService.Current.PaysDataStore.GetViewItemAsync(item.Adresse_Transitaire?.Pays ?? 0))?.Code + item.Adresse_Transitaire?.Code_Postal?.Truncate(2);
                                Libelle_Livraison = (await DataAccessService.Current.PaysDataStore.GetViewItemAsync(item.Adresse_Livraison?.Pays ?? 0))?.Code + (item.Adresse_Livraison?.Code_Postal?.Truncate(2) == "20" ? (item.Adresse_Livraison?.Code_Postal?.Substring(2, 1) == "1" ? "2A" : "2B") : item.Adresse_Livraison?.Code_Postal?.Truncate(2));

                                Vue_Tarif_Transport_List tarifTransitaire = null;
                                if (Demi_Palette.Value)
                                {
                                    tarifTransitaire = await DataAccessService.Current.TransporteurDataStore.GetTarif_Transport_Demi_PaletteWhithTransporteur_Depart_ArriveeAsync(item.Transitaire?.Identifiant ?? 0, Libelle_Chargement, Libelle_Livraison, item.Date_Chargement ?? DateTime.Today);
                                }
                                else
                                {
                                    tarifTransitaire = await DataAccessService.Current.TransporteurDataStore.GetTarif_TransportWhithTransporteur_Depart_Arrivee_FrancoAsync(item.Transitaire?.Identifiant ?? 0, Libelle_Chargement, Libelle_Livraison, Nb_Palette_Calcul_Transport?.Value ?? 0, item.Date_Chargement ?? DateTime.Today);
                                }
                                if (tarifTransitaire == null)
                                {
                                    m = string.Concat(m, m != string.Empty ? Environment.NewLine : string.Empty, "Aucun tarif valide du transporteur ", item.Transitaire?.Raison_Sociale, " ne couvre l'itinéraire : ", Libelle_Chargement, "-", Libelle_Livraison);
                                }
                                else
                                {
                                    tarifTransitaireTotal = Demi_Palette.Value ? (tarifTransitaire?.Prix_Demi_Palette ?? 0) : tarifTransitaire?.Prix ?? 0;
                                    // The found price is written back into the content, so later
                                    // recalculations take the branch above and reuse it instead of
                                    // querying again.
                                    item.Montant_Transitaire = tarifTransitaireTotal;
                                }
                            }

                            if (m != string.Empty)
                            {
                                MessageBoxService.Current.ShowMessageBoxInformation(m);
                            }
                            // With a carrier leg of 350 and a forwarder leg of 120, the transport
                            // amount is 470; a leg without a tariff adds 0. Montant_Total then
                            // follows through the subscription in Initialize_4.
                            Montant_Transport.Value = tarifTransporteurTotal + tarifTransitaireTotal;
                        }
                        else
                        {

                            // Without a forwarder, a single lookup covers the whole route from
                            // loading to delivery for the selected carrier.
                            Libelle_Chargement = (await DataAccessService.Current.PaysDataStore.GetViewItemAsync(item.Adresse_Chargement?.Pays ?? 0))?.Code + item.Adresse_Chargement?.Code_Postal?.Truncate(2);
                            Libelle_Livraison = (await DataAccessService.Current.PaysDataStore.GetViewItemAsync(item.Adresse_Livraison?.Pays ?? 0))?.Code + (item.Adresse_Livraison?.Code_Postal?.Truncate(2) == "20" ? (item.Adresse_Livraison?.Code_Postal?.Substring(2, 1) == "1" ? "2A" : "2B") : item.Adresse_Livraison?.Code_Postal?.Truncate(2));

                            Vue_Tarif_Transport_List tarif = null;
                            if (Demi_Palette.Value)
                            {
                                tarif = await DataAccessService.Current.TransporteurDataStore.GetTarif_Transport_Demi_PaletteWhithTransporteur_Depart_ArriveeAsync(Transporteur.Value?.Identifiant ?? 0, Libelle_Chargement, Libelle_Livraison, item.Date_Chargement ?? DateTime.Today);
                            }
                            else
                            {
                                tarif = await DataAccessService.Current.TransporteurDataStore.GetTarif_TransportWhithTransporteur_Depart_Arrivee_FrancoAsync(Transporteur.Value?.Identifiant ?? 0, Libelle_Chargement, Libelle_Livraison, Nb_Palette_Calcul_Transport?.Value ?? 0, item.Date_Chargement ?? DateTime.Today);
                            }

                            // When no tariff is found, Montant_Transport keeps its previous value.
                            // The forwarder path instead always writes the sum of the legs it
                            // found.
                            if (tarif == null)
                            {
                                MessageBoxService.Current.ShowMessageBoxInformation("Aucun tarif valide du transporteur " + Transporteur.Value?.Raison_Sociale + " ne couvre l'itinéraire : " + Libelle_Chargement + "-" + Libelle_Livraison);
                            }
                            else
                            {
                                Montant_Transport.Value = Demi_Palette.Value ? (tarif?.Prix_Demi_Palette ?? 0) : (tarif?.Prix ?? 0);
                            }
                        }
                    }
                }
                this.IsLoading = false;
            }
            return;
        }

        #endregion //RecalculTarifTransportAsync  

    }
}
