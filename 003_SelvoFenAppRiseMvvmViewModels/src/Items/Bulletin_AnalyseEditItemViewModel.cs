/*
 * Edit-screen view model for one Bulletin_Analyse record. It holds each column as a
 * VerificationField, fills read-only MappedInformation values and a lot list from data-store
 * lookups, and saves through Bulletin_AnalyseDataStore. The constructor creates every field before
 * EndConstructor. Initialize_4 then reads the matching list-view record and the lots of the
 * bulletin's Detail_Commande_Client, and Initialize_5 requires Date_Demande. The chat, FILE_LAPS
 * and SUIVI_LAPS overrides fetch or link side records for this bulletin, and SaveAsync updates or
 * adds according to IsEditing.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Bulletin_AnalyseEditItemViewModel : ObservableEditItemViewModel<Bulletin_Analyse>
    {
        /// <summary>
        /// The base receives null-tolerant selectors that read Identifiant and Numero, plus
        /// separate resource keys for the create and update titles. Both arguments may be null, so
        /// the same constructor serves a new record and an existing one.
        /// </summary>
        public Bulletin_AnalyseEditItemViewModel(Bulletin_Analyse item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Bulletin_Analyse_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Bulletin_Analyse_Edit_Title_Update, x => x?.Numero, identifierFromAnotherModule)
        {
            // Every VerificationField is created here, before EndConstructor, because the
            // Initialize overrides below write to .Value or call ResetVerificationRule on them and
            // would throw on a null field.
            Identifiant = new();
            Detail_Commande_Client = new();
            Numero = new();
            Date_Demande = new();
            Date_Dernier_Envoi = new();
            Commentaire = new();
            Envoye = new();
            MappedInformation_Date_Livraison = new();
            MappedInformation_Fournisseur = new();
            MappedInformation_Client = new();
            MappedInformation_Article = new();
            MappedInformation_Commande_Client = new();
            MappedInformation_Commande_Fournisseur = new();
            EndConstructor();
        }

        private Verifications.VerificationField<long> _Identifiant;
        private Verifications.VerificationField<long> _Detail_Commande_Client;
        private Verifications.VerificationField<string> _Numero;
        private Verifications.VerificationField<DateTime?> _Date_Demande;
        private Verifications.VerificationField<DateTime?> _Date_Dernier_Envoi;
        private Verifications.VerificationField<string> _Commentaire;
        private Verifications.VerificationField<bool?> _Envoye;
        /// <summary>
        /// The MappedInformation fields come from the Vue_Bulletin_Analyse_List view, not from the
        /// entity itself, and SaveAsync here never copies them into toAddOrUpdate.
        /// </summary>
        private Verifications.VerificationField<DateTime?> _MappedInformation_Date_Livraison;
        private Verifications.VerificationField<string> _MappedInformation_Fournisseur;
        private Verifications.VerificationField<string> _MappedInformation_Client;
        private Verifications.VerificationField<string> _MappedInformation_Article;
        private Verifications.VerificationField<string> _MappedInformation_Commande_Client;
        private Verifications.VerificationField<string> _MappedInformation_Commande_Fournisseur;
        /// <summary>
        /// Lots tied to the bulletin's Detail_Commande_Client, replaced as a whole list in
        /// Initialize_4 so the property raises one change notification.
        /// </summary>
        private List<Vue_Lot_List> _List_Lots;
        

        /// <summary>
        /// Loads chat entries linked to the given bulletin through the CHAT data store.
        /// </summary>
        public override async Task<IEnumerable<Vue_CHAT_List>> GetChatListAsync(Bulletin_Analyse item)
        {
            return await DataAccessService.Current.CHATDataStore.GetChatsOfBulletin_AnalyseAsync(item);
        }

        /// <summary>
        /// Links a chat to a bulletin by writing the identifier into its Bulletin_Analyse column. A
        /// null chat is skipped, and the method still reports true in that case.
        /// </summary>
        public override bool SetForeignKeyChat(CHAT chat, long identifier)
        {
            if (chat != null)
            {
                chat.Bulletin_Analyse = identifier;
            }
            return true;
        }
        public override async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFile_LapsListAsync(Bulletin_Analyse item)
        {
            return await DataAccessService.Current.FILE_LAPSDataStore.GetFILE_LAPSsOfBulletin_AnalyseAsync(item);
        }

        /// <summary>
        /// Stores the bulletin identifier in the FILE_LAPS record's Bulletin_Analyse column.
        /// </summary>
        public override void SetForeignKeyFile_Laps(FILE_LAPS chat, long identifier)
        {
            chat.Bulletin_Analyse = identifier;
        }
        /// <summary>
        /// Same pattern as the chat and FILE_LAPS lookups, applied to SUIVI_LAPS entries of the
        /// bulletin.
        /// </summary>
        public override async Task<IEnumerable<Vue_SUIVI_LAPS_List>> GetSuivi_LapsListAsync(Bulletin_Analyse item)
        {
            return await DataAccessService.Current.SUIVI_LAPSDataStore.GetSUIVI_LAPSsOfBulletin_AnalyseAsync(item);
        }


        [ReactiveUI.Fody.Helpers.Reactive]
        public Verifications.VerificationField<long> Identifiant
        {
            get => _Identifiant;
            set => this.RaiseAndSetIfChanged(ref _Identifiant, value);
        }

        [ReactiveUI.Fody.Helpers.Reactive]
        public Verifications.VerificationField<long> Detail_Commande_Client
        {
            get => _Detail_Commande_Client;
            set => this.RaiseAndSetIfChanged(ref _Detail_Commande_Client, value);
        }

        [ReactiveUI.Fody.Helpers.Reactive]
        public Verifications.VerificationField<string> Numero
        {
            get => _Numero;
            set => this.RaiseAndSetIfChanged(ref _Numero, value);
        }

        [ReactiveUI.Fody.Helpers.Reactive]
        public Verifications.VerificationField<DateTime?> Date_Demande
        {
            get => _Date_Demande;
            set => this.RaiseAndSetIfChanged(ref _Date_Demande, value);
        }

        [ReactiveUI.Fody.Helpers.Reactive]
        public Verifications.VerificationField<DateTime?> Date_Dernier_Envoi
        {
            get => _Date_Dernier_Envoi;
            set => this.RaiseAndSetIfChanged(ref _Date_Dernier_Envoi, value);
        }

        [ReactiveUI.Fody.Helpers.Reactive]
        public Verifications.VerificationField<string> Commentaire
        {
            get => _Commentaire;
            set => this.RaiseAndSetIfChanged(ref _Commentaire, value);
        }

        [ReactiveUI.Fody.Helpers.Reactive]
        public Verifications.VerificationField<bool?> Envoye
        {
            get => _Envoye;
            set => this.RaiseAndSetIfChanged(ref _Envoye, value);
        }

        [ReactiveUI.Fody.Helpers.Reactive]
        public Verifications.VerificationField<DateTime?> MappedInformation_Date_Livraison
        {
            get => _MappedInformation_Date_Livraison;
            set => this.RaiseAndSetIfChanged(ref _MappedInformation_Date_Livraison, value);
        }

        [ReactiveUI.Fody.Helpers.Reactive]
        public Verifications.VerificationField<string> MappedInformation_Fournisseur
        {
            get => _MappedInformation_Fournisseur;
            set => this.RaiseAndSetIfChanged(ref _MappedInformation_Fournisseur, value);
        }

        [ReactiveUI.Fody.Helpers.Reactive]
        public Verifications.VerificationField<string> MappedInformation_Client
        {
            get => _MappedInformation_Client;
            set => this.RaiseAndSetIfChanged(ref _MappedInformation_Client, value);
        }

        [ReactiveUI.Fody.Helpers.Reactive]
        public Verifications.VerificationField<string> MappedInformation_Article
        {
            get => _MappedInformation_Article;
            set => this.RaiseAndSetIfChanged(ref _MappedInformation_Article, value);
        }

        [ReactiveUI.Fody.Helpers.Reactive]
        public Verifications.VerificationField<string> MappedInformation_Commande_Client
        {
            get => _MappedInformation_Commande_Client;
            set => this.RaiseAndSetIfChanged(ref _MappedInformation_Commande_Client, value);
        }

        [ReactiveUI.Fody.Helpers.Reactive]
        public Verifications.VerificationField<string> MappedInformation_Commande_Fournisseur
        {
            get => _MappedInformation_Commande_Fournisseur;
            set => this.RaiseAndSetIfChanged(ref _MappedInformation_Commande_Fournisseur, value);
        }


        [ReactiveUI.Fody.Helpers.Reactive]
        public List<Vue_Lot_List> List_Lots
        {
            get => _List_Lots;
            set => this.RaiseAndSetIfChanged(ref _List_Lots, value);
        }

        /// <summary>
        /// No commands are added beyond those the base class sets up.
        /// </summary>
        protected override void InitializeMoreCommands() { }

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();
        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Bulletin_Analyse item)
        {
            // Delay(0) returns a completed task, so this await does not yield; the real awaits
            // follow.
            await Task.Delay(0);
            // With no item the lookup is made with identifier 0. The view record may then be null,
            // and every mapped value below becomes null through the ?. chain.
            Vue_Bulletin_Analyse_List vo = await DataAccessService.Current.Bulletin_AnalyseDataStore.GetViewItemAsync(item?.Identifiant ?? 0, false);
            this.MappedInformation_Fournisseur.Value = vo?.MappedInformation_Fournisseur;
            this.MappedInformation_Client.Value = vo?.MappedInformation_Client;
            this.MappedInformation_Article.Value = vo?.MappedInformation_Article;
            this.MappedInformation_Commande_Client.Value = vo?.MappedInformation_Commande_Client;
            this.MappedInformation_Commande_Fournisseur.Value = vo?.MappedInformation_Commande_Fournisseur;
            this.MappedInformation_Date_Livraison.Value = vo?.MappedInformation_Date_Livraison;

            // Lots are looked up by the bulletin's Detail_Commande_Client key, or by 0 when there
            // is no item. ToList materialises the result so List_Lots holds a fixed snapshot.
            this.List_Lots = (await DataAccessService.Current.LotDataStore.GetLotWithDetail_Commande_ClientAsync(item?.Detail_Commande_Client ?? 0)).ToList();

        }

        public override async Task Initialize_5_VerificationRules(Bulletin_Analyse item)
        {
            await Task.Delay(0);
            // Date_Demande is the only field given a rule here, so saving needs a non-empty
            // request date while the comment, dates and sent flag stay optional.
            this.Date_Demande.ResetVerificationRule(x => Verifications.DateTimePicker.NotEmpty(x));
        }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            Tuple<bool, long> result2;
            // IsEditing selects update for an existing record and add for a new one. Either way
            // the data store's (success, identifier) tuple is returned unchanged.
            if (IsEditing)
            {
                result2 = await DataAccessService.Current.Bulletin_AnalyseDataStore.UpdateEntityAsync(toAddOrUpdate);
            }
            else
            {
                result2 = await DataAccessService.Current.Bulletin_AnalyseDataStore.AddEntityAsync(toAddOrUpdate);
            }
            return result2;
        }
    }
}
