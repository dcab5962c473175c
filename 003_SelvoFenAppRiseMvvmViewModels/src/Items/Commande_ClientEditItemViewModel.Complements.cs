using SelvoFen.App.Rise.Mvvm.Extensions;
using SelvoFen.App.Rise.Mvvm.Helpers;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Strings.Enums;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Members of the customer order screen that its pieces and its lines use and none of them
    /// declares: the constructors, the lines, the customer, the order's own fields, the EDI order
    /// it may be made from, and the running totals.
    /// </summary>
    public partial class Commande_ClientEditItemViewModel
    {
        #region Constructors
        public Commande_ClientEditItemViewModel(Commande_Client item = null, string identifierFromAnotherModule = null)
            : this(item, identifierFromAnotherModule, null)
        {
        }

        /// <summary>
        /// With an EDI order and its lines (each with the sales contract line found for it), the
        /// order is built from that EDI order when it loads.
        /// </summary>
        public Commande_ClientEditItemViewModel(Commande_Client item, string identifierFromAnotherModule, Tuple<Vue_Commande_Client_EDI_List, List<Tuple<Vue_Detail_Commande_Client_EDI_List, Vue_Detail_Contrat_Vente_List_Light>>> commande_EDI_With_Details)
            : base(item, ResourceKeys.Commande_Client_Edit_Title_Create, ResourceKeys.Commande_Client_Edit_Title_Update, identifierFromAnotherModule)
        {
            Commande_EDI_With_Details = commande_EDI_With_Details;
            IsEDIGeneration = commande_EDI_With_Details != null;

            Client = new();
            List_Client = new ComboBoxCollection<Client, Vue_Client_List>(DataAccessService.Current.ClientDataStore, List_Client_predicate);
            Commande_Client_EDI = new();
            Numero_Client = new();
            Declare_Douane = new();
            Date_Decalartion_Douane = new();
            Attente = new();
            Parti_Camion = new();
            BL_Envoye = new();
            Container = new();
            Commentaire_BL = new();
            Nombre_Palette_Preparation = new();
            ForceDDP = new();
            Surcharge_Fret = new();
            Palette_Europe_Rendu = new();
            Hayon = new();
            Livraison_Debut = new();
            Livraison_Fin = new();
            Export = new();
            Nombre_Palette_Sol_Calcule = new();

            Date_Livraison_Init = item?.Date_Livraison;
            Date_Depart_Init = item?.Date_Depart;

            EndConstructor();
        }
        #endregion

        #region Order fields
        [Reactive] public VerificationField<Vue_Client_List> Client { get; set; }
        [Reactive] public ComboBoxCollection<Client, Vue_Client_List> List_Client { get; set; }
        [Reactive] public VerificationField<long?> Commande_Client_EDI { get; set; }
        [Reactive] public VerificationField<string> Numero_Client { get; set; }
        [Reactive] public VerificationField<bool> Declare_Douane { get; set; }
        [Reactive] public VerificationField<DateTime?> Date_Decalartion_Douane { get; set; }
        [Reactive] public VerificationField<bool> Attente { get; set; }
        [Reactive] public VerificationField<bool?> Parti_Camion { get; set; }
        [Reactive] public VerificationField<bool?> BL_Envoye { get; set; }
        [Reactive] public VerificationField<bool> Container { get; set; }
        [Reactive] public VerificationField<string> Commentaire_BL { get; set; }
        [Reactive] public VerificationField<int?> Nombre_Palette_Preparation { get; set; }
        [Reactive] public VerificationField<bool> ForceDDP { get; set; }
        [Reactive] public VerificationField<bool> Surcharge_Fret { get; set; }
        [Reactive] public VerificationField<int?> Palette_Europe_Rendu { get; set; }
        [Reactive] public VerificationField<bool> Hayon { get; set; }
        [Reactive] public VerificationField<TimeSpan?> Livraison_Debut { get; set; }
        [Reactive] public VerificationField<TimeSpan?> Livraison_Fin { get; set; }
        [Reactive] public VerificationField<bool> Export { get; set; }

        /// <summary>
        /// Floor pallets added up from the goods lines, and the unrounded figure shown as a tip.
        /// </summary>
        [Reactive] public VerificationField<double?> Nombre_Palette_Sol_Calcule { get; set; }
        [Reactive] public string Nombre_Palette_Sol_Calcule_Tooltip { get; set; }

        /// <summary>
        /// Delivery and departure dates as loaded, to tell whether the user moved them.
        /// </summary>
        public DateTime? Date_Livraison_Init { get; set; }
        public DateTime? Date_Depart_Init { get; set; }
        #endregion

        #region Lines
        [Reactive] public BindingList<Detail_Commande_ClientItemViewModel> Detail_Commande_Clients { get; set; } = new BindingList<Detail_Commande_ClientItemViewModel>();
        [Reactive] public Detail_Commande_ClientItemViewModel Detail_Commande_Clients_Selected { get; set; }
        [Reactive] public List<Detail_Commande_ClientItemViewModel> Detail_Commande_Clients_Removed { get; set; } = new List<Detail_Commande_ClientItemViewModel>();

        /// <summary>
        /// An opened order's client, from the client list (its entity holds only the client's
        /// identifier), and its depot (set again, the same, with the currency afterwards): the
        /// lines built next (Initialize_2_NNAsync) offer their articles by both (a free client or
        /// a sample depot takes any article).
        /// </summary>
        public override async Task Initialize_1_FKAsync(Commande_Client item)
        {
            await base.Initialize_1_FKAsync(item);

            Client.Value = List_Client.GetMySelectedItem(item?.Client);
            Depot.Value = List_Depot.GetMySelectedItem(item?.Depot);
        }

        /// <summary>
        /// The order's stored lines, read at the step the other master/detail forms read theirs:
        /// after the lists the lines share are loaded, before the freight-tier check and the
        /// totals (ConvertModelToItemViewModel) go over them. A new order has none.
        /// </summary>
        public override async Task Initialize_2_NNAsync(Commande_Client item)
        {
            await base.Initialize_2_NNAsync(item);

            Detail_Commande_Clients = ((await DataAccessService.Current.Commande_ClientDataStore.GetDetails_Commande_ClientAsync(item)) ?? new List<Vue_Detail_Commande_Client_List>())
                .Select(x => new Detail_Commande_ClientItemViewModel(x)).AsBindingList();
        }

        /// <summary>
        /// Set while lines are added or changed in a batch, so the totals are added up once at the
        /// end instead of after each line.
        /// </summary>
        public bool DisableCalculTotal { get; set; }

        /// <summary>
        /// Off while lines are imported, so the lines' list changes do not each start the work
        /// that follows a change.
        /// </summary>
        public bool TriggerListChange { get; set; } = true;

        /// <summary>
        /// True when no line is there yet (and always for the user whose identifier is 1).
        /// </summary>
        [Reactive] public bool HasNoDetails { get; set; }

        /// <summary>
        /// Warning shown when the customer's order reference is already used by another order.
        /// </summary>
        [Reactive] public string AlerteRefClient { get; set; }
        #endregion

        #region EDI
        /// <summary>
        /// The EDI order this order is made from, with its lines; null for an order entered by
        /// hand.
        /// </summary>
        public Tuple<Vue_Commande_Client_EDI_List, List<Tuple<Vue_Detail_Commande_Client_EDI_List, Vue_Detail_Contrat_Vente_List_Light>>> Commande_EDI_With_Details { get; set; }

        public bool IsEDIGeneration { get; set; }

        /// <summary>
        /// An order made from an EDI order is filled from it (InitWithEDI: reference, client,
        /// depot, dates, comment, lines) once the form has loaded (lists, fields, reactions,
        /// change tracking), before the loading ends. The reactions to a new client skip changes
        /// made while loading, so what follows the client (ReloadData: delays, the EDI delivery
        /// and billing addresses, warnings) is run here for the EDI client, once.
        /// </summary>
        public override async Task SomeStuffToDoBeforeEndLoaded()
        {
            await base.SomeStuffToDoBeforeEndLoaded();

            if (IsEDIGeneration)
            {
                // InitWithEDI picks the client in the client list: its read (started in
                // Initialize_0_LoadListsAsync) is awaited first.
                await List_Client.WaitForLoaded();
                await InitWithEDI();
                await ReloadData(Client.Value);
            }
        }
        #endregion

        #region Running totals and checks
        /// <summary>
        /// Screen opened after the save (the container of the supplier order made for a direct
        /// order).
        /// </summary>
        private LazyViewModel<ConteneurEditItemViewModel> toGoAfterSave;

        // Totals added up by GetTotal before they are written to the fields.
        private double total;
        private double total_TVA;
        private double total_TTC;
        private double total_Poid_Brut;
        private double total_Poid_Net;
        private double total_Poid_Net_Egoutte;
        private double nombre_Palette_Sol_Calcule;

        // Outcome of the contract checks of the lines, with the text that explains it.
        private string message = string.Empty;
        private bool LignesSansDetailContratVente;
        private bool LignesSansDetailContratAchat;
        private bool LignesDetailContratAchatNonValide;
        private bool LignesDetailContratVenteNonValide;
        #endregion
    }
}
