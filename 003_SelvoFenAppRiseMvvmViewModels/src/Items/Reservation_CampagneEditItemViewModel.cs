/*
 * Edit view model for a campaign reservation: a client, an article, a start and end date, a
 * quantity, a balance and a member flag, each held in a verification field. The base class runs
 * numbered hooks in order. Lists are loaded first, then the article subscription is set up, then
 * the stored identifiers are matched to list items, then the verification rules are set. Two
 * commands query the client data store for historical quantities. One proposes the client's
 * quantity for the previous year, and the other builds a per-company comparison for the client's
 * group.
 */
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using ReactiveUI.Fody.Helpers;
using ReactiveUI;
using System.Reactive;
using System.Reactive.Linq;
using System.Windows;
using SelvoFen.App.Rise.Mvvm.Commands;
using System.ComponentModel;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    //reservation
    public class Reservation_CampagneEditItemViewModel : Base.ObservableEditItemViewModel<SelvoFen.Entities.Reservation_Campagne>
    {
        public Reservation_CampagneEditItemViewModel(SelvoFen.Entities.Reservation_Campagne item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Reservation_Campagne_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Reservation_Campagne_Edit_Title_Update, null, identifierFromAnotherModule)
        {
            // Every field is created here, before EndConstructor, because the hooks and commands
            // below read or subscribe to .Value on these fields without null checks.
            Identifiant = new();
            Client = new();
            Article = new();
            Date_Debut = new();
            Date_Fin = new();
            Quantite = new();
            Solde = new();
            Adherent = new();
            EndConstructor();
        }

        /// <summary>
        /// Row of the member breakdown: a company name, its quantity for the same dates one year
        /// earlier, its quantity for the current dates, and a color name used to highlight the row.
        /// </summary>
        public class Reservation_Detail
        {
            public Reservation_Detail()
            {
            }

            public Reservation_Detail(string _client, double _qte_n_1, double _qte_en_cours, string _color)
            {
                Client = _client;
                Quantite_N_1 = _qte_n_1;
                Quantite_En_Cours = _qte_en_cours;
                Color = _color;
            }

            public string Client { get; set; }
            public double Quantite_N_1 { get; set; }
            public double Quantite_En_Cours { get; set; }
            public string Color { get; set; }
        }

        public override async Task<IEnumerable<Vue_CHAT_List>> GetChatListAsync(SelvoFen.Entities.Reservation_Campagne item)
            => await DataAccessService.Current.CHATDataStore.GetChatsOfReservation_CampagneAsync(item);

        /// <summary>
        /// Links a chat to this reservation by writing identifier into its Reservation_Campagne
        /// key. A null chat is ignored, and true is returned in both cases.
        /// </summary>
        public override bool SetForeignKeyChat(SelvoFen.Entities.CHAT chat, long identifier)
        {
            if (chat != null)
                chat.Reservation_Campagne = identifier;

            return true;
        }

        #region Specific Properties

        [Reactive] public Verifications.VerificationField<long> Identifiant { get; set; }
        [Reactive] public Verifications.VerificationField<Vue_Client_List> Client { get; set; }
        [Reactive] public Verifications.VerificationField<Vue_Article_List> Article { get; set; }
        [Reactive] public Verifications.VerificationField<DateTime?> Date_Debut { get; set; }
        [Reactive] public Verifications.VerificationField<DateTime?> Date_Fin { get; set; }
        [Reactive] public Verifications.VerificationField<double?> Quantite { get; set; }
        [Reactive] public Verifications.VerificationField<double?> Solde { get; set; }
        [Reactive] public Verifications.VerificationField<bool> Adherent { get; set; }
        [Reactive] public List<Vue_Client_List> List_Client { get; set; }
        [Reactive] public List<Vue_Article_List> List_Article { get; set; }
        [Reactive] public BindingList<Reservation_Detail> List_Reservation_Detail { get; set; }
        [Reactive] public bool IsAdherentsVisible { get; set; }

        #endregion

        #region Commands

        public ReactiveCommand<object, Unit> ImportHistoriqueCommand { get; private set; }
        /// <summary>
        /// Proposes a quantity taken from history. Both dates are shifted back one year, so the
        /// figure covers the matching period of the previous campaign. Exceptions are swallowed,
        /// leaving Quantite unchanged, and IsLoading is cleared in finally whatever the outcome.
        /// </summary>
        private async void ImportHistoriqueCommandAsync(object sender)
        {
            IsLoading = true;

            try
            {
                // A missing client or article becomes identifier 0, and a missing date becomes
                // today. The member flag is passed as 1 or 0.
                Quantite.Value = await DataAccessService.Current.ClientDataStore
                    .GetHistoriqueOfClientArticleDebutFinAsync( 
                        Client.Value?.Identifiant??0,
                        Article.Value?.Identifiant ?? 0,
                        Date_Debut.Value?.AddYears(-1) ?? DateTime.Today,
                        Date_Fin.Value?.AddYears(-1) ?? DateTime.Today,
                        (Adherent.Value ? 1 : 0));
            }
            catch (Exception)
            {}
            finally
            {
                IsLoading = false;
            }
        }

        private void InitializeImportHistoriqueCommand()
        {
            ImportHistoriqueCommand = Command.Create<object>(ImportHistoriqueCommandAsync, this);
        }

        public ReactiveCommand<object, Unit> LoadAdherentsCommand { get; private set; }
        /// <summary>
        /// Does nothing unless Adherent is checked. Otherwise it replaces the detail rows with one
        /// row per company in the selected client's group. Each company gets two queries: the
        /// previous-year period and the current period, both with member flag 0.
        /// </summary>
        private async void LoadAdherentsCommandAsync(object sender)
        {
            IsLoading = true;

            try
            {
                if (Adherent.Value)
                {
                    var entreprises = await DataAccessService.Current
                        .GroupeDataStore.GetEntreprisesofGroupeAsync(Client.Value?.Identifiant);

                    this.List_Reservation_Detail.Clear();

                    foreach (Vue_Entreprise_List ent in entreprises)
                    {
                        double qte_n_1 = 0;
                        double qte_en_cours = 0;

                        qte_n_1 = await DataAccessService.Current
                        .ClientDataStore.GetHistoriqueOfClientArticleDebutFinAsync(
                        ent?.Identifiant ?? 0,
                        Article.Value?.Identifiant ?? 0,
                        Date_Debut.Value?.AddYears(-1) ?? DateTime.Today,
                        Date_Fin.Value?.AddYears(-1) ?? DateTime.Today,
                        0);

                        qte_en_cours = await DataAccessService.Current.ClientDataStore.GetHistoriqueOfClientArticleDebutFinAsync(
                            ent?.Identifiant ?? 0,
                            Article.Value?.Identifiant ?? 0,
                            Date_Debut.Value ?? DateTime.Today,
                            Date_Fin.Value ?? DateTime.Today,
                            0);

                        // Companies with nothing in either period are left out. For example, prior
                        // 120 and current 150 gives a "Tomato" row, while prior 150 and current
                        // 120, or equal values, give "Transparent".
                        if ((qte_n_1 > 0) || (qte_en_cours > 0))
                            this.List_Reservation_Detail.Add(new Reservation_Detail(ent.Raison_Sociale, qte_n_1, qte_en_cours, qte_en_cours > qte_n_1 ? "Tomato" : "Transparent"));
                    }

                    // The panel is only made visible after the loop completes. If a query throws,
                    // the exception is swallowed and the flag keeps its previous value.
                    this.IsAdherentsVisible = true;

                }                
            }
            catch (Exception)
            { }
            finally
            {
                IsLoading = false;
            }
        }

        private void InitializeLoadAdherentsCommand()
        {
            LoadAdherentsCommand = Command.Create<object>(LoadAdherentsCommandAsync, this);
        }
        
        /// <summary>
        /// The base commands are created first, then the two commands specific to this view model.
        /// </summary>
        protected override void InitializeMoreCommands()
        {
            base.InitializeMoreCommands();

            InitializeImportHistoriqueCommand();
            InitializeLoadAdherentsCommand();
        }
        
        #endregion

        #region Initialization

        #region Methods

        /// <summary>
        /// Registers the client and article loads after the base lists. The later hooks resolve
        /// stored identifiers and referent articles by searching these two lists.
        /// </summary>
        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            this.AddLoadListTask(async () =>
            {
                List_Client = new List<Vue_Client_List>(await DataAccessService.Current.ClientDataStore.GetViewItemsAsync(false));
            });

            this.AddLoadListTask(async () =>
             {
                 List_Article = new List<Vue_Article_List>(await DataAccessService.Current.ArticleDataStore.GetViewItemsAsync(false));
             });
        }

        public override async Task Initialize_3_WhenAnyAsync(Reservation_Campagne item)
        {
            // Skip(1) drops the value current at subscription time, so only later changes are
            // checked. When an article has a referent, the referent from List_Article is selected
            // instead and the user is informed. Assigning Article.Value re-enters this handler
            // with the referent, so the check repeats along the chain of referents. If the
            // referent is not in List_Article, FirstOrDefault gives null and the selection is
            // cleared.
            this.WhenAnyValue(x => x.Article.Value)
            .Skip(1)
            .Subscribe(x =>
            {
                if ((x != null) && (x.Article_Referent != null))
                {
                    Article.Value = List_Article.FirstOrDefault(ar => ar.Identifiant == x.Article_Referent);
                    MessageBoxService.Current.ShowMessageBoxInformation(
                    "Cet article n'est pas référent, son parent a donc été selectionné", true);
                }
            });
        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Reservation_Campagne item)
        {
            await Task.Delay(0);

            // The stored client and article identifiers are matched against the loaded lists, and
            // a null item leaves both selections null. This hook runs after the subscription
            // above, so assigning Article here passes through the referent check.
            Client.Value = List_Client.FirstOrDefault(x => x.Identifiant == item?.Client);
            Article.Value = List_Article.FirstOrDefault(x => x.Identifiant == item?.Article);
        }

        public override async Task Initialize_5_VerificationRules(Reservation_Campagne item)
        {
            await Task.Delay(0);

            // The start date must be set and earlier than the end date. The end date must be set
            // and later than the start date. Each rule reads the other field's Value at the moment
            // it is evaluated, and each field registers the other with AddTestAssocie.
            Date_Debut.ResetVerificationRule(x => Verifications.AndInferior(
                from: Verifications.DateTimePicker.NotEmpty(x),
                x,
                Date_Fin.Value));
            Date_Debut.AddTestAssocie(Date_Fin);

            Date_Fin.ResetVerificationRule(x => Verifications.AndSuperior(
                from: Verifications.DateTimePicker.NotEmpty(x),
                x,
                Date_Debut.Value));
            Date_Fin.AddTestAssocie(Date_Debut);

            // The quantity must be set and positive. Solde, Adherent and Identifiant get no rule
            // here.
            Quantite.ResetVerificationRule(x => Verifications.AndPositive(
                from: Verifications.Double.NotEmpty(x),
                x));

            // Client and article must be selected before the item can pass verification.
            Client.ResetVerificationRule(x => Verifications.Object.NotNull(x));
            Article.ResetVerificationRule(x => Verifications.Object.NotNull(x));
        }
        #endregion


        #endregion

        #region Save
        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // IsEditing selects an update of the existing reservation, otherwise a new one is
            // added. Both calls receive toAddOrUpdate from the base class and return the data
            // store's result tuple as is.
            if (this.IsEditing) return await DataAccessService.Current.Reservation_CampagneDataStore.UpdateEntityAsync(toAddOrUpdate);
            else return await DataAccessService.Current.Reservation_CampagneDataStore.AddEntityAsync(toAddOrUpdate);
        }
        #endregion
    }
}
