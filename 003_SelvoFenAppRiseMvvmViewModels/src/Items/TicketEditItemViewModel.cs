using DynamicData;
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Rise.Mvvm.Extensions;
using SelvoFen.App.Rise.Mvvm.Helpers;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Extensions;
using SelvoFen.Helpers;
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
using System.Windows;
using Telerik.Windows.Data;
using TimeSpan = System.TimeSpan;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// A detailed view model for a Ticket.
    /// </summary>
    public class TicketEditItemViewModel : ObservableEditItemViewModel<Ticket>
    {
        public TicketEditItemViewModel(Ticket item = null, bool fromMyAccount = false, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Ticket_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Ticket_Edit_Title_Update, null, identifierFromAnotherModule)
        {
            Identifiant = new();
            Date_Creation = new();
            Sujet = new();
            Article_Libre = new();
            Date_Debut = new();
            Date_Fin = new();
            Quantite = new();
            Alerte_Creation = new();
            Demande_Etiquette = new();
            Demande_FT = new();
            Demande_Echantillon = new();
            Demande_Tarif = new();
            Aboutissement = new();
            Date_Cloture = new();
            Salarie_Repondeur = new();
            Type_Ticket = new();
            Client = new();
            Depot = new();
            Article = new();
            Famille = new();
            Statut_Ticket = new();
            Ticket_Demandeurs = new();
            ListArticle_Reservation_Ticket_Supprimes = new();
            // Opened from the page of my own tickets.
            FromMyAccount = fromMyAccount;
            EndConstructor();
        }

        private bool FromMyAccount;

        /// <summary>
        /// Gets the identifiant.
        /// </summary>
        [Reactive] public Verifications.VerificationField<long> Identifiant { get; set; }
        /// <summary>
        /// Gets the date_creation.
        /// </summary>
        [Reactive] public Verifications.VerificationField<DateTime?> Date_Creation { get; set; }
        /// <summary>
        /// Gets the sujet.
        /// </summary>
        [Reactive] public Verifications.VerificationField<string> Sujet { get; set; }
        /// <summary>
        /// Gets the article_libre.
        /// </summary>
        [Reactive] public Verifications.VerificationField<string> Article_Libre { get; set; }
        /// <summary>
        /// Gets the date_debut.
        /// </summary>
        [Reactive] public Verifications.VerificationField<DateTime?> Date_Debut { get; set; }
        /// <summary>
        /// Gets the date_fin.
        /// </summary>
        [Reactive] public Verifications.VerificationField<DateTime?> Date_Fin { get; set; }
        /// <summary>
        /// Gets the quantite.
        /// </summary>
        [Reactive] public Verifications.VerificationField<string> Quantite { get; set; }
        /// <summary>
        /// Gets the alerte_creation.
        /// </summary>
        [Reactive] public Verifications.VerificationField<bool> Alerte_Creation { get; set; }
        /// <summary>
        /// Gets the demande_etiquette.
        /// </summary>
        [Reactive] public Verifications.VerificationField<bool> Demande_Etiquette { get; set; }
        /// <summary>
        /// Gets the demande_ft.
        /// </summary>
        [Reactive] public Verifications.VerificationField<bool> Demande_FT { get; set; }
        /// <summary>
        /// Gets the demande_echantillon.
        /// </summary>
        [Reactive] public Verifications.VerificationField<bool> Demande_Echantillon { get; set; }
        /// <summary>
        /// Gets the demande_tarif.
        /// </summary>
        [Reactive] public Verifications.VerificationField<bool> Demande_Tarif { get; set; }
        /// <summary>
        /// Gets the aboutissement.
        /// </summary>
        [Reactive] public Verifications.VerificationField<string> Aboutissement { get; set; }
        /// <summary>
        /// Gets the date_cloture.
        /// </summary>
        [Reactive] public Verifications.VerificationField<DateTime?> Date_Cloture { get; set; }
        /// <summary>
        /// Gets the salarie_repondeur.
        /// </summary>
        [Reactive] public Verifications.VerificationField<Vue_Salarie_List> Salarie_Repondeur { get; set; }
        /// <summary>
        /// Gets the type_ticket.
        /// </summary>
        [Reactive] public Verifications.VerificationField<Vue_Type_Ticket_List> Type_Ticket { get; set; }
        /// <summary>
        /// Gets the client.
        /// </summary>
        [Reactive] public Verifications.VerificationField<Vue_Client_List_Light> Client { get; set; }
        /// <summary>
        /// Gets the depot.
        /// </summary>
        [Reactive] public Verifications.VerificationField<Vue_Depot_List> Depot { get; set; }
        /// <summary>
        /// Gets the article.
        /// </summary>
        [Reactive] public Verifications.VerificationField<Vue_Article_List> Article { get; set; }
        /// <summary>
        /// Gets the famille.
        /// </summary>
        [Reactive] public Verifications.VerificationField<Vue_Famille_List> Famille { get; set; }
        /// <summary>
        /// Gets the statut_ticket.
        /// </summary>
        [Reactive] public Verifications.VerificationField<Vue_Statut_Ticket_List> Statut_Ticket { get; set; }
        /// <summary>
        /// Gets the ticket_demandeurs.
        /// </summary>
        [Reactive] public Verifications.VerificationField<System.Collections.ObjectModel.ObservableCollection<Vue_Salarie_List>> Ticket_Demandeurs { get; set; }
        /// <summary>
        /// Gets the list ticket_demandeurs of Base values.
        /// </summary>
        [Reactive] public List<Vue_Salarie_List> Ticket_Demandeurs_Base { get; set; }

        /// <summary>
        /// Gets the list of removed items in ticket_demandeurs.
        /// </summary>
        public List<Vue_Salarie_List> Ticket_Demandeurs_Removed
        {
            get
            {
                // Rows that were in the snapshot taken at load but are no longer in the edited
                // collection. The list is rebuilt on every read, and a null on either side counts
                // as empty. Contains uses the element's equality, so a salarie re-added as a
                // different instance with the same identifiant counts as both removed and added.
                var retour = (Ticket_Demandeurs_Base ?? new List<Vue_Salarie_List>()).Where(x => !(Ticket_Demandeurs?.Value ?? new System.Collections.ObjectModel.ObservableCollection<Vue_Salarie_List>()).Contains(x)).ToList();
                return retour;
            }
        }

        /// <summary>
        /// Gets the list of added items in ticket_demandeurs.
        /// </summary>
        public List<Vue_Salarie_List> Ticket_Demandeurs_Added
        {
            get
            {
                // Rows in the edited collection that were not in the load snapshot. SaveAsync
                // reads this and Ticket_Demandeurs_Removed once each to decide which links to
                // insert and delete.
                var retour = (Ticket_Demandeurs?.Value ?? new System.Collections.ObjectModel.ObservableCollection<Vue_Salarie_List>()).Where(x => !(Ticket_Demandeurs_Base ?? new List<Vue_Salarie_List>()).Contains(x)).ToList();
                return retour;
            }
        }
        /// <summary>
        /// Gets or sets the list of Vue_Salarie_List for selection of Ticket_Demandeurs
        /// </summary>
        [Reactive] public List<Vue_Salarie_List> List_Ticket_Demandeurs { get; set; }
        /// <summary>
        /// Gets or sets the list of Vue_Salarie_List for selection of Salarie_Repondeur
        /// </summary>
        [Reactive] public List<Vue_Salarie_List> List_Salarie_Repondeur { get; set; }
        /// <summary>
        /// Gets or sets the list of Vue_Type_Ticket_List for selection of Type_Ticket
        /// </summary>
        [Reactive] public List<Vue_Type_Ticket_List> List_Type_Ticket { get; set; }
        /// <summary>
        /// Gets or sets the list of Vue_Famille_List for selection of Famille
        /// </summary>
        [Reactive] public List<Vue_Famille_List> List_Famille { get; set; }
        /// <summary>
        /// Gets or sets the list of Vue_Article_List for selection of Article
        /// </summary>
        [Reactive] public List<Vue_Article_List> List_Article { get; set; }
        /// <summary>
        /// Gets or sets the list of Vue_Depot_List for selection of Depot
        /// </summary>
        [Reactive] public List<Vue_Depot_List> List_Depot { get; set; }
        /// <summary>
        /// Gets or sets the list of Vue_Client_List_Light for selection of Client
        /// </summary>
        [Reactive] public List<Vue_Client_List_Light> List_Client { get; set; }
        /// <summary>
        /// Gets or sets the list of Vue_Statut_Ticket_List for selection of Statut_Ticket
        /// </summary>
        [Reactive] public List<Vue_Statut_Ticket_List> List_Statut_Ticket { get; set; }
        /// <summary>
        /// Gets the list of Article_Reservation_Ticket.
        /// </summary>
        [Reactive] public System.ComponentModel.BindingList<Article_Reservation_TicketItemViewModel> ListArticle_Reservation_Ticket { get; set; }
        /// <summary>
        /// Gets the Article_Reservation_Ticket selected in view from list Article_Reservation_Ticket_Selectionne.
        /// </summary>
        [Reactive] public Article_Reservation_TicketItemViewModel Article_Reservation_Ticket_Selectionne { get; set; }
        /// <summary>
        /// Gets the list of Article_Reservation_Ticket removed for suppression.
        /// </summary>
        [Reactive] public List<Article_Reservation_TicketItemViewModel> ListArticle_Reservation_Ticket_Supprimes { get; set; }

        /// <summary>
        /// Gets or sets whether the ticket type is a sourcing.
        /// </summary>
        [Reactive] public bool IsSourcing { get; set; }
        /// <summary>
        /// Gets or sets whether the ticket type is a reservation.
        /// </summary>
        [Reactive] public bool IsReservation { get; set; }
        /// <summary>
        /// Gets or sets whether the ticket is a catalogue request.
        /// </summary>
        [Reactive] public bool IsDemandeCatalogue { get; set; }
        /// <summary>
        /// Gets or sets the SendMailFournisseurVisibility.
        /// </summary>
        [Reactive] public bool SendMailFournisseurVisibility { get; set; } = false;
        /// <summary>
        /// Gets or sets the FamilleReadOnly.
        /// </summary>
        [Reactive] public bool FamilleReadOnly { get; set; } = false;
        /// <summary>
        /// Gets or sets the AboutissementVisible.
        /// </summary>
        [Reactive] public bool AboutissementVisible { get; set; } = false;
        /// <summary>
        /// Gets or sets the CommunicationVisible.
        /// </summary>
        [Reactive] public bool CommunicationVisible { get; set; } = false;
        /// <summary>
        /// Gets or sets the AlerteQualite.
        /// </summary>
        [Reactive] public bool AlerteQualite { get; set; } = false;
        /// <summary>
        /// Gets or sets the AlerteRepondeur.
        /// </summary>
        [Reactive] public bool AlerteRepondeur { get; set; } = false;
        /// <summary>
        /// Gets or sets the AlerteDemandeur.
        /// </summary>
        [Reactive] public bool AlerteDemandeur { get; set; } = false;

        /// <summary>
        /// Gets or sets the initiale Statut.
        /// </summary>
        [Reactive] public long? initale_Statut { get; set; }

        #region Collections FilesLaps & Chats & SuiviLaps & Article_Reservation_Ticket
        public override async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFile_LapsListAsync(Ticket item)
        {
            // A null item passes a null identifier to the data store.
            return await DataAccessService.Current.FILE_LAPSDataStore.GetFILE_LAPSsOfTicketAsync(item?.Identifiant);
        }
        public override void SetForeignKeyFile_Laps (FILE_LAPS chat, long identifier)
        {
            chat.Ticket = identifier;
        }
        public override async Task<IEnumerable<Vue_SUIVI_LAPS_List>> GetSuivi_LapsListAsync(Ticket item)
        {
            return await DataAccessService.Current.SUIVI_LAPSDataStore.GetSUIVI_LAPSsOfTicketAsync(item?.Identifiant);
        }
        public override async Task<IEnumerable<Vue_CHAT_List>> GetChatListAsync(Ticket item)
        {
            return await DataAccessService.Current.CHATDataStore.GetChatsOfTicketAsync(item?.Identifiant);
        }
        public override bool SetForeignKeyChat(CHAT chat, long identifier)
        {
            // A null chat is ignored, and the method returns true either way.
            if (chat != null)
            {
                chat.Ticket = identifier;
            }

            return true;
        }
        #endregion

        /// <summary>
        /// Gets the remove Article_Reservation_Ticket command.
        /// </summary>
        public ReactiveCommand<object, Unit> RemoveArticle_Reservation_TicketCommand { get; private set; }
        /// <summary>
        /// Method invoked when the RemoveArticle_Reservation_TicketCommand command is executed.
        /// </summary>
        private async void RemoveArticle_Reservation_TicketCommandAsync(object sender)
        {
            // Task.Delay(0) returns a completed task, so the removal runs synchronously on the
            // calling thread.
            await Task.Delay(0);

            // The removed row goes into the deletion list that SaveAsync passes to the data store.
            ListArticle_Reservation_Ticket?.TryToRemove(Article_Reservation_Ticket_Selectionne, ListArticle_Reservation_Ticket_Supprimes);
        }

        /// <summary>
        /// Initializes the RemoveArticle_Reservation_TicketCommand command.
        /// </summary>
        private void InitializeRemoveArticle_Reservation_TicketCommand()
        {
            RemoveArticle_Reservation_TicketCommand = Command.Create(RemoveArticle_Reservation_TicketCommandAsync);
        }
        /// <summary>
        /// Gets the SendMailCommand command.
        /// </summary>
        public ReactiveCommand<object, Unit> SendMailCommand { get; private set; }

        private void SendMailCommandAsync(object sender)
        {
            // An identifiant of 0 means the ticket has not been saved, and a mail without a saved
            // ticket would have no tag to follow up on.
            if (this.Identifiant.Value != 0)
            {
                var subjectTag = SuiviTags.GetTag("TKT", this.Identifiant.Value) + " - ";
                List<string> pj = null;
                string bodyBegin = string.Empty;

                OutlookManipulator.OpenNewMailAndTestOutlookInstalled(string.Empty, ExchangeMail.MAIL_SUIVI, subjectTag + " " + (this.Sujet?.Value ?? string.Empty), pj, bodyBegin);
            }
            else
            {
                MessageBoxService.Current.ShowMessageBoxInformation($"Impossible d'envoyer un mail sur un ticket en création.", true);
            }
        }

        /// <summary>
        /// Initializes the SendMailCommand command.
        /// </summary>
        private void InitializeSendMailCommand()
        {
            SendMailCommand = Command.Create(SendMailCommandAsync);
        }
        /// <summary>
        /// Gets the SendMailFournisseurCommand command.
        /// </summary>
        public ReactiveCommand<object, Unit> SendMailFournisseurCommand { get; private set; }

        private void SendMailFournisseurCommandAsync(object sender)
        {
            if (this.Identifiant.Value != 0)
            {
                var subjectTag = SuiviTags.GetTag("TKT", this.Identifiant.Value) + " - ";
                List<string> pj = null;
                string bodyBegin = string.Empty;

                // The marker message is added only once, however often the supplier mail is
                // opened. Any chat that already contains the text counts.
                if (!Chats.Value.Any(x => x.ChatItem?.Message?.Contains("Demande faite au fournisseur") ?? false))
                {
                    this.Chat_Message = "Demande faite au fournisseur";
                    // Adding to Chats fires the ListChanged handler, which can change the status
                    // as the connected user's message.
                    Chats.Value.Add(new ChatLoader(new Vue_CHAT_List
                    {
                        Salarie_Saisie = ShellViewModel.Current.ConnectedUser?.Identifiant,
                        Date_Saisie = DateTime.Now,
                        Message = Chat_Message,
                        MappedInformation_Salarie_Saisie = ShellViewModel.Current.HomePageViewModel?.Value?.HomeUserViewModel?.Salarie?.Prenom+" "+ShellViewModel.Current.HomePageViewModel?.Value?.HomeUserViewModel?.Salarie?.Nom,
                        Fichier_Photo_Id = ShellViewModel.Current.HomePageViewModel?.Value?.HomeUserViewModel?.Salarie?.Fichier_Photo
                    }));
                    // Chat_Message is used only to carry the marker text, then it is reset so the
                    // input field is left empty.
                    this.Chat_Message = string.Empty;
                }

                OutlookManipulator.OpenNewMailAndTestOutlookInstalled(string.Empty, ExchangeMail.MAIL_SUIVI, subjectTag + " " + (this.Sujet?.Value ?? string.Empty), pj, bodyBegin);
            }
            else
            {
                MessageBoxService.Current.ShowMessageBoxInformation($"Impossible d'envoyer un mail sur un ticket en création.", true);
            }
        }

        /// <summary>
        /// Initializes the SendMailFournisseurCommand command.
        /// </summary>
        private void InitializeSendMailFournisseurCommand()
        {
            SendMailFournisseurCommand = Command.Create(SendMailFournisseurCommandAsync);
        }

        /// <summary>
        /// Initializes the More commands.
        /// </summary>
        protected override void InitializeMoreCommands()
        {
            // The base commands are created first, then the three commands of this view.
            base.InitializeMoreCommands();
            InitializeSendMailFournisseurCommand();
            InitializeSendMailCommand();
            InitializeRemoveArticle_Reservation_TicketCommand();
        }

        /// <summary>
        /// 0 - Initialize the Lists to load.
        /// </summary>
        /// <returns></returns>
        public override async Task Initialize_0_LoadListsAsync()
        {
            // Step 1 looks every foreign key up in these lists, so they must be loaded before it
            // runs.
            await base.Initialize_0_LoadListsAsync();

            // Both staff lists exclude departed staff and are fetched separately, so records
            // appended to one during step 1 do not appear in the other.
            AddLoadListTask(async () => List_Ticket_Demandeurs = (await DataAccessService.Current.SalarieDataStore.GetViewItemsAsync(false))?.Where(x => !x.Parti)?.ToList());
            AddLoadListTask(async () => List_Salarie_Repondeur = (await DataAccessService.Current.SalarieDataStore.GetViewItemsAsync(false))?.Where(x => !x.Parti)?.ToList());
            AddLoadListTask(async () => List_Type_Ticket = (await DataAccessService.Current.Type_TicketDataStore.GetViewItemsAsync(false)).ToList());
            AddLoadListTask(async () => List_Statut_Ticket = (await DataAccessService.Current.Statut_TicketDataStore.GetViewItemsAsync(false)).ToList());
            AddLoadListTask(async () => List_Famille = (await DataAccessService.Current.FamilleDataStore.GetViewItemsAsync(false)).ToList());
            AddLoadListTask(async () => List_Article = (await DataAccessService.Current.ArticleDataStore.GetViewItemsAsync(false)).ToList());
            AddLoadListTask(async () => List_Depot = (await DataAccessService.Current.DepotDataStore.GetViewItemsAsync(false)).ToList());
            AddLoadListTask(async () => List_Client = (await DataAccessService.Current.ClientDataStore.GetLightItemsAsync()).ToList());

        }

        /// <summary>
        /// 1 - Initialize the foreignKeys, depends from the item to edit.
        /// </summary>
        /// <param name="item">The item to edit to take its value.</param>
        /// <returns></returns>
        public override async Task Initialize_1_FKAsync(Ticket item)
        {
            await base.Initialize_1_FKAsync(item);

            // FK
            this.Salarie_Repondeur.Value = this.List_Salarie_Repondeur.FirstOrDefault(x => x.Identifiant == (item?.Salarie_Repondeur ?? ShellViewModel.Current.ConnectedUser?.Salarie));
            // The stored responder may have left, so it is fetched on its own and added to the
            // list so it can still be selected.
            if (this.Salarie_Repondeur.Value == null && item != null && item.Salarie_Repondeur != null)
            {
                var salarie = await DataAccessService.Current.SalarieDataStore.GetViewItemAsync(item?.Salarie_Repondeur);
                if (salarie != null)
                {
                    this.List_Salarie_Repondeur.Add(salarie);
                    this.Salarie_Repondeur.Value = this.List_Salarie_Repondeur.FirstOrDefault(x => x.Identifiant == item?.Salarie_Repondeur);
                }
            }
            this.Type_Ticket.Value = this.List_Type_Ticket.FirstOrDefault(x => x.Identifiant == item?.Type_Ticket);
            this.Client.Value = this.List_Client.FirstOrDefault(x => x.Identifiant == item?.Client);
            this.Depot.Value = this.List_Depot.FirstOrDefault(x => x.Identifiant == item?.Depot);
            this.Article.Value = this.List_Article.FirstOrDefault(x => x.Identifiant == item?.Article);
            this.Famille.Value = this.List_Famille.FirstOrDefault(x => x.Identifiant == item?.Famille);
            // A ticket with no status uses the status whose identifiant is 1.
            this.Statut_Ticket.Value = this.List_Statut_Ticket.FirstOrDefault(x => x.Identifiant == (item?.Statut_Ticket ?? 1));

            // Multi NN
            {
                // A new ticket passes 0, so the reservations are loaded for identifier 0.
                var listArticle_Reservation_Ticket = await DataAccessService.Current.Article_Reservation_TicketDataStore.GetItemsOfTicketAsync(item?.Identifiant ?? 0);
                this.ListArticle_Reservation_Ticket = new BindingList<Article_Reservation_TicketItemViewModel>(listArticle_Reservation_Ticket.Select(x => new Article_Reservation_TicketItemViewModel(x)).ToList());
                this.ListArticle_Reservation_Ticket.AddingNew += (s,e) =>
                {
                    var book = e.NewObject;
                };
            }

            // NN
            {
                // A new ticket passes 0 as its identifier.
                var list_ticket_demandeurs = (await DataAccessService.Current.Ticket_DemandeurDataStore.GetItemsLeftAsync(item?.Identifiant ?? 0)).ToList();
                var ticket_demandeurs = new List<Vue_Salarie_List>();
                foreach (var gr in list_ticket_demandeurs)
                {
                    // The selection list leaves out departed staff, so a demandeur who has left is
                    // fetched on its own and added to the list. Without this, that demandeur could
                    // not be shown as selected.
                    var salarie_Demandeur = this.List_Ticket_Demandeurs.FirstOrDefault(x => x.Identifiant == gr.Demandeur);
                    if (salarie_Demandeur == null)
                    {
                        salarie_Demandeur = await DataAccessService.Current.SalarieDataStore.GetViewItemAsync(gr.Demandeur);
                        if (salarie_Demandeur != null)
                        {
                            this.List_Ticket_Demandeurs.Add(salarie_Demandeur);
                        }
                    }
                    ticket_demandeurs.Add(salarie_Demandeur);
                }
                this.Ticket_Demandeurs.Value = ticket_demandeurs.AsObservableCollection();

                // The snapshot that the Added and Removed lists are compared against. It must be
                // taken from the same loaded rows, after the lookup loop, or every existing
                // demandeur would be treated as newly added.
                this.Ticket_Demandeurs_Base = ticket_demandeurs;
            }
        }

        /// <summary>
        /// 2 - Initialize the foreignKeys NN, depends from the item to edit.
        /// </summary>
        /// <param name="item">The item to edit to take its value.</param>
        /// <returns></returns>
        public override async Task Initialize_2_NNAsync(Ticket item)
        {
            await base.Initialize_2_NNAsync(item);
        }


        /// <summary>
        /// 3 - Initiate the WhenAnyValue.
        /// </summary>
        /// <param name="item">The item to edit to take its value.</param>
        /// <returns></returns>
        public override async Task Initialize_3_WhenAnyAsync(Ticket item)
        {
            await base.Initialize_3_WhenAnyAsync(item);
            // The supplier mail button depends on the connected user's service, on having any
            // ticket type, or on the security group. Any one of the three is enough.
            this.SendMailFournisseurVisibility = ShellViewModel.Current.Salarie.Service == 2 || ShellViewModel.Current.ConnectedUserType_Ticket.Any() || ShellViewModel.Current.ConnectedUser.Security_Group == 1;

            this.IsSourcing = Type_Ticket.Value?.IsSourcing ?? false;
            this.IsReservation = Type_Ticket.Value?.IsReservation ?? false;
            // Catalogue request means neither sourcing nor reservation.
            this.IsDemandeCatalogue = !IsSourcing && !IsReservation;
            // The flags are set directly above, so the first emission is skipped. That keeps the
            // loaded article and free text from being cleared on open.
            this.WhenAnyValue(x => x.Type_Ticket.Value).Skip(1).Subscribe(x =>
            {
                this.IsSourcing = x?.IsSourcing ?? false;
                this.IsReservation = x?.IsReservation ?? false;
                this.IsDemandeCatalogue = !IsSourcing && !IsReservation;

                // A sourcing ticket drops the catalogue article and keeps the free text. Any other
                // type clears the free text and keeps the article.
                Article.Value = x?.IsSourcing == true ? null : Article.Value;
                Article_Libre.Value = x?.IsSourcing == true ? Article_Libre.Value : string.Empty;
            });

            // No Skip here, so the loaded status also sets the visibility of Aboutissement.
            this.WhenAnyValue(x => x.Statut_Ticket.Value).Subscribe(x =>
            {
                this.AboutissementVisible = x?.IsEchec ?? false;
            });

            // Skip(1) means a label request already stored does not raise the quality alert. Only
            // switching it on during this edit does. Nothing in this class clears AlerteQualite
            // once it is set.
            this.WhenAnyValue(x => x.Demande_Etiquette.Value).Skip(1).Subscribe(x =>
            {
                if (x) AlerteQualite = true;
            });

            this.WhenAnyValue(x => x.Demande_FT.Value).Skip(1).Subscribe(x =>
            {
                if (x) AlerteQualite = true;
            });

            // Picking an article forces the famille to the article's famille and locks the field.
            // Skip(1) keeps the famille loaded with the ticket.
            this.WhenAnyValue(x => x.Article.Value).Skip(1).Subscribe(x => { Famille.Value = this.List_Famille.FirstOrDefault(f => f.Identifiant == x?.Famille); FamilleReadOnly = x != null; });

            // WhenAnyValue emits the current values straight away, so the flag is computed once at
            // subscription and again on each change of any of the seven fields.
            this.WhenAnyValue(x => x.Depot.Value, x => x.Client.Value, x => x.Article_Libre.Value, x => x.Famille.Value, x => x.Article.Value, x => x.Statut_Ticket.Value, x => x.Type_Ticket.Value)
            .Subscribe(x => {
                    this.CommunicationVisible = Type_Ticket.Value != null && Famille.Value != null && Client.Value != null&& Depot.Value != null && Statut_Ticket.Value != null && (Article.Value != null || Article_Libre.Value != string.Empty);
            });

            // This runs on every change to the chat list, including the marker added by
            // SendMailFournisseurCommand. The responder's user account is looked up again each
            // time.
            Chats.Value.ListChanged += async (s, e) =>
            {
                var utilisateurs = (await SelvoFen.App.Services.DataAccessService.Current.UtilisateurDataStore.GetViewItemsAsync(false)).ToList();
                var utilisateurRepondeur = utilisateurs.FirstOrDefault(y => y.Salarie == Salarie_Repondeur?.Value?.Identifiant);
                // Si un demandeur n'a pas répondu en dernier
                List<long> list_ticket_demandeurs_of_utilisateur = Ticket_Demandeurs?.Value == null ? null : utilisateurs.Where(u => Ticket_Demandeurs.Value.Any(ud => ud.Identifiant == u.Salarie)).Select(u => u.Identifiant).ToList();
                // When the last message was not written by a demandeur, the status moves to
                // "Réponse Achat". An empty chat list gives 0 here and takes this branch. If the
                // status already had that value, nothing visible changes, so AlerteDemandeur is
                // raised to still warn the demandeurs on save.
                if (list_ticket_demandeurs_of_utilisateur != null && !list_ticket_demandeurs_of_utilisateur.Contains((Chats.Value.LastOrDefault())?.ChatItem.Salarie_Saisie ?? 0))
                {
                    var statutPrecedent = Statut_Ticket.Value;
                    // The status is found by its label. If no status carries that label, the
                    // status becomes null.
                    Statut_Ticket.Value = List_Statut_Ticket.FirstOrDefault(st => st.Libelle == "Réponse Achat");
                    if (statutPrecedent?.Identifiant == this.Statut_Ticket.Value?.Identifiant)
                    {
                        AlerteDemandeur = true;
                    }
                }

                // Si Salarie_Repondeur n'a pas répondu en dernier
                if (list_ticket_demandeurs_of_utilisateur != null && list_ticket_demandeurs_of_utilisateur.Contains((Chats.Value.LastOrDefault())?.ChatItem.Salarie_Saisie ?? 0) &&
                    Chats.Value.Any(c => c.ChatItem.Salarie_Saisie == utilisateurRepondeur?.Identifiant))
                {
                    var statutPrecedent = Statut_Ticket.Value;
                    Statut_Ticket.Value = List_Statut_Ticket.FirstOrDefault(ch => ch.Libelle == "Réponse Demandeur");
                    // As above, an unchanged status raises AlerteRepondeur instead.
                    if (statutPrecedent?.Identifiant == this.Statut_Ticket.Value?.Identifiant)
                    {
                        AlerteRepondeur = true;
                    }
                }
            };
        }

        /// <summary>
        /// 4 - Initialize Specificities of the item to take its value from the item to edit AFTER WhenAnyValue so notify need to be send.
        /// </summary>
        /// <param name="item">The item to edit to take its value.</param>
        /// <returns></returns>
        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Ticket item)
        {
            await Task.Delay(0);
            // The status is captured after the subscriptions are in place. The after-save step
            // compares against it to choose between alerts tied to the status and alerts raised by
            // the chat handler.
            this.initale_Statut = Statut_Ticket?.Value?.Identifiant;

            this.Date_Creation.Value = item?.Date_Creation ?? DateTime.Now;
            // This runs after the combined subscription and replaces its first result. It does not
            // require an article or free text.
            this.CommunicationVisible = Type_Ticket.Value != null && Famille.Value != null && Client.Value != null && Depot.Value != null && Statut_Ticket.Value != null;
        }

        /// <summary>
        /// 5 - Initialize the VerificationRules.
        /// </summary>
        /// <param name="item">The item to edit to take its value.</param>
        /// <returns></returns>
        public override async Task Initialize_5_VerificationRules(Ticket item)
        {
            await Task.Delay(0);
            Type_Ticket.ResetVerificationRule(x =>
            {
                return Verifications.Object.NotNull(x);
            });
            Famille.ResetVerificationRule(x =>
            {
                return Verifications.Object.NotNull(x);
            });
            Client.ResetVerificationRule(x =>
            {
                return Verifications.Object.NotNull(x);
            });
            Depot.ResetVerificationRule(x =>
            {
                return Verifications.Object.NotNull(x);
            });
            Salarie_Repondeur.ResetVerificationRule(x =>
            {
                return Verifications.Object.NotNull(x);
            });
            Ticket_Demandeurs.ResetVerificationRule(x =>
            {
                return Verifications.Object.NotNull(x);
            });
            Statut_Ticket.ResetVerificationRule(x =>
            {
                return Verifications.Object.NotNull(x);
            });

            // Linking the two fields makes a status change re-check Aboutissement. Aboutissement
            // is required only when the status is a failure.
            Statut_Ticket.AddTestAssocie(Aboutissement);
            Aboutissement.ResetVerificationRule(x =>
            { if (Statut_Ticket?.Value?.IsEchec ?? false)
                {
                    return Verifications.String.NotEmptyOrWhitespace(x);
                }
                else
                {
                    return new Tuple<bool, string>(Verifications.OK, string.Empty);
                }
            });

        }

        /// <summary>
        /// Saves the ticket and its related collections.
        /// </summary>
        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            Tuple<bool, long> retour;

            // The closure date is filled only for a closed status. An existing date is kept.
            if (Statut_Ticket.Value.IsClos)
            {
                this.toAddOrUpdate.Date_Cloture = Date_Cloture.Value ?? DateTime.Now;
            }

            if (IsEditing)
            {
                retour = await DataAccessService.Current.TicketDataStore.UpdateEntityAsync(toAddOrUpdate);
            }
            else
            {
                retour = await DataAccessService.Current.TicketDataStore.AddEntityAsync(toAddOrUpdate);
            }

            // The link tables are written only after the ticket itself is saved, because they need
            // its identifier from retour.Item2. That is also the new identifier after an add.
            if (retour.Item1)
            {
                await SaveCollectionMappedNNWithIdentifier_ItemViewModel(
                    ListArticle_Reservation_Ticket.Where(x => x.Identifiant == 0 && x.Article_Selected != null).ToList(),
                    ListArticle_Reservation_Ticket.Where(x => x.Identifiant != 0).ToList(),
                    ListArticle_Reservation_Ticket_Supprimes,
                    DataAccessService.Current.Article_Reservation_TicketDataStore,
                    (x) => { x.Ticket = retour.Item2; });

                // The demandeur links are found by comparing with the load snapshot at this point.
                // Unchanged demandeurs are not written again.
                await SaveCollectionMappedNNWithoutIdentifier_Entity(
                    Ticket_Demandeurs_Added,
                    Ticket_Demandeurs_Removed,
                    DataAccessService.Current.Ticket_DemandeurDataStore,
                    true, retour.Item2,
                    x => new Ticket_Demandeur()
                    {
                        Ticket = retour.Item2,
                        Demandeur = x.Identifiant
                    }
                    );
            }
            return retour;
        }
        /// <summary>
        /// Method to execute after save to do some actions in background.
        /// </summary>
        /// <param name="identifier">Identifier of the entity to call notify to refresh on list.</param>
        /// <param name="isAfterAdd">Indicates if it is called after an add.</param>
        public override async Task ActionsToDoInBackgroundAfterSaveAsync(long identifier, bool isAfterAdd)
        {
            await Task.Delay(0);

            if (isAfterAdd)
            {
                // After an add, the responder is always warned.
                var ticket = await DataAccessService.Current.TicketDataStore.GetViewItemAsync(identifier);
                await DataAccessService.Current.TicketDataStore.WarningTicketAsync(identifier, "r", true);

                var utilisateur = await SelvoFen.App.Services.DataAccessService.Current.UtilisateurDataStore.GetViewItemAsync(ticket.Salarie_Saisie);
                // Verif si pas demandeur dans Ticket_Demandeur
                var list_TicketDemandeurs = (await DataAccessService.Current.Ticket_DemandeurDataStore.GetItemsLeftAsync(ticket?.Identifiant ?? 0))?.ToList();

                // The demandeurs are warned only if at least one of them is not the salarie linked
                // to the creator's user account. A creator who is the only demandeur gets no "d"
                // warning.
                if (list_TicketDemandeurs != null && list_TicketDemandeurs.Any(td => td.Demandeur != utilisateur?.Salarie))
                {
                    await DataAccessService.Current.TicketDataStore.WarningTicketAsync(identifier, "d", true);
                }

            }
            else
            {
                // Warning
                if (Statut_Ticket.Value.Identifiant != initale_Statut)
                {
                    if (Statut_Ticket.Value.IsAlerte_Createur)
                    {
                        await DataAccessService.Current.TicketDataStore.WarningTicketAsync(identifier, "d", false);
                    }

                    if (Statut_Ticket.Value.IsAlerte_Repondeur)
                    {
                        await DataAccessService.Current.TicketDataStore.WarningTicketAsync(identifier, "r", false);
                    }
                }
                else
                {
                    if (AlerteDemandeur)
                    {
                        await DataAccessService.Current.TicketDataStore.WarningTicketAsync(identifier, "d", false, true);
                    }

                    if (AlerteRepondeur)
                    {
                        await DataAccessService.Current.TicketDataStore.WarningTicketAsync(identifier, "r", false, true);
                    }
                }
            }

            // The quality alert goes out after both an add and an edit.
            if (AlerteQualite)
            {
                await DataAccessService.Current.TicketDataStore.WarningTicketAsync(identifier, "q", false);
            }
        }
    }
}
