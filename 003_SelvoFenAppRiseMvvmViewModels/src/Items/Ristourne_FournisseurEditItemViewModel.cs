/*
 * Edits a supplier rebate and its two many-to-many link sets, customers and articles. The
 * supplier, customer and article lists are queued for loading. The supplier key is then matched
 * against the supplier list, and the stored links of each set are mapped onto their list to fill a
 * base list and the editable selection. SaveAsync copies the chosen supplier's identifier into the
 * entity and stores the rebate. Only on success does it write the added and removed links of both
 * sets with the returned identifier.
 */
using SelvoFen.App.Rise.Mvvm.Extensions;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Strings.Enums;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Edit screen of a supplier rebate: its supplier, period, amount (an amount or a percentage)
    /// and the customers and articles it applies to. The links are saved after the rebate.
    /// </summary>
    public class Ristourne_FournisseurEditItemViewModel : ObservableEditItemViewModel<Ristourne_Fournisseur>
    {
        [Reactive] public VerificationField<long> Identifiant { get; set; }
        [Reactive] public VerificationField<string> Libelle { get; set; }
        [Reactive] public VerificationField<DateTime> Date_Debut { get; set; }
        [Reactive] public VerificationField<DateTime> Date_Fin { get; set; }
        [Reactive] public VerificationField<Vue_Fournisseur_List> Fournisseur { get; set; }
        [Reactive] public VerificationField<double?> Montant { get; set; }
        [Reactive] public VerificationField<bool> Pourcentage { get; set; }
        [Reactive] public VerificationField<bool> Periodicite { get; set; }
        [Reactive] public VerificationField<bool> Effectif_Marge { get; set; }

        [Reactive] public VerificationField<ObservableCollection<Vue_Client_List>> Clients { get; set; }
        [Reactive] public List<Vue_Client_List> Clients_Base { get; set; }
        /// <summary>
        /// Removed holds stored customers that are no longer selected, and Added holds selected
        /// customers not yet stored. Both compare through Contains and take a null side as empty.
        /// Example: stored {C1, C2} and selected {C2, C3} give Removed {C1} and Added {C3}.
        /// </summary>
        public List<Vue_Client_List> Clients_Removed => (Clients_Base ?? new List<Vue_Client_List>()).Where(x => !(Clients?.Value ?? new ObservableCollection<Vue_Client_List>()).Contains(x)).ToList();
        public List<Vue_Client_List> Clients_Added => (Clients?.Value ?? new ObservableCollection<Vue_Client_List>()).Where(x => !(Clients_Base ?? new List<Vue_Client_List>()).Contains(x)).ToList();

        [Reactive] public VerificationField<ObservableCollection<Vue_Article_List>> Articles { get; set; }
        [Reactive] public List<Vue_Article_List> Articles_Base { get; set; }
        /// <summary>
        /// Articles use the same comparison as the customers.
        /// </summary>
        public List<Vue_Article_List> Articles_Removed => (Articles_Base ?? new List<Vue_Article_List>()).Where(x => !(Articles?.Value ?? new ObservableCollection<Vue_Article_List>()).Contains(x)).ToList();
        public List<Vue_Article_List> Articles_Added => (Articles?.Value ?? new ObservableCollection<Vue_Article_List>()).Where(x => !(Articles_Base ?? new List<Vue_Article_List>()).Contains(x)).ToList();

        [Reactive] public List<Vue_Fournisseur_List> List_Fournisseurs { get; set; }
        [Reactive] public List<Vue_Client_List> List_Clients { get; set; }
        [Reactive] public List<Vue_Article_List> List_Articles { get; set; }

        public Ristourne_FournisseurEditItemViewModel(Ristourne_Fournisseur item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, ResourceKeys.Ristourne_Fournisseur_Edit_Title_Create, ResourceKeys.Ristourne_Fournisseur_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            Identifiant = new();
            Libelle = new();
            // Both dates start at today, so a rebate not loaded from a stored item opens with
            // equal start and end dates.
            Date_Debut = new(DateTime.Today);
            Date_Fin = new(DateTime.Today);
            Fournisseur = new();
            Montant = new();
            Pourcentage = new();
            Periodicite = new();
            Effectif_Marge = new();
            // The collections start empty so that Added and Removed can be computed, and the link
            // step can append to the base lists, before anything is loaded.
            Clients = new(new ObservableCollection<Vue_Client_List>());
            Clients_Base = new List<Vue_Client_List>();
            Articles = new(new ObservableCollection<Vue_Article_List>());
            Articles_Base = new List<Vue_Article_List>();
            EndConstructor();
        }

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            // The supplier, customer and article lists read here are what the foreign-key and link
            // steps below use to resolve stored identifiers.
            AddLoadListTask(async () => List_Fournisseurs = (await DataAccessService.Current.FournisseurDataStore.GetViewItemsAsync(false)).ToList());
            AddLoadListTask(async () => List_Clients = (await DataAccessService.Current.ClientDataStore.GetViewItemsAsync(false)).ToList());
            AddLoadListTask(async () => List_Articles = (await DataAccessService.Current.ArticleDataStore.GetViewItemsAsync(false)).ToList());
        }

        public override async Task Initialize_1_FKAsync(Ristourne_Fournisseur item)
        {
            await base.Initialize_1_FKAsync(item);

            // Gives null when the supplier list is missing, when the item is null, or when no
            // supplier has that identifier.
            Fournisseur.Value = List_Fournisseurs?.FirstOrDefault(x => x.Identifiant == item?.Fournisseur);
        }

        public override async Task Initialize_2_NNAsync(Ristourne_Fournisseur item)
        {
            await base.Initialize_2_NNAsync(item);

            (await DataAccessService.Current.Ristourne_Fournisseur_ClientDataStore.GetItemsLeftAsync(item?.Identifiant ?? 0)).ToList()
                .ForEach(x => Clients_Base.Add(List_Clients.FirstOrDefault(y => y.Identifiant == x.Client)));
            // Each stored customer link is resolved by its Client key in List_Clients, which must
            // already be loaded, and a link without a match adds null. Selection and base then
            // hold the same customers.
            Clients.Value = Clients_Base.AsObservableCollection();

            (await DataAccessService.Current.Ristourne_Fournisseur_ArticleDataStore.GetItemsLeftAsync(item?.Identifiant ?? 0)).ToList()
                .ForEach(x => Articles_Base.Add(List_Articles.FirstOrDefault(y => y.Identifiant == x.Article)));
            // The articles are resolved the same way, through List_Articles and each link's
            // Article key.
            Articles.Value = Articles_Base.AsObservableCollection();
        }

        public override async Task Initialize_5_VerificationRules(Ristourne_Fournisseur item)
        {
            await base.Initialize_5_VerificationRules(item);

            Libelle.ResetVerificationRule(x => Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 255));
            Fournisseur.ResetVerificationRule(x => Verifications.Object.NotNull(x));
            // The lambda reads Date_Debut.Value each time the rule runs, so the end date is
            // checked against the current start date, not the one at set-up.
            Date_Fin.ResetVerificationRule(x => Verifications.DateTimePicker.SuperiorOrEqual(x, Date_Debut.Value));
            // Date_Fin's rule depends on Date_Debut, and this call ties Date_Debut to Date_Fin.
            Date_Debut.AddTestAssocie(Date_Fin);
        }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // With no supplier chosen the key becomes 0, while the field's rule above asks for a
            // supplier.
            toAddOrUpdate.Fournisseur = Fournisseur.Value?.Identifiant ?? 0;

            var result = IsEditing
                ? await DataAccessService.Current.Ristourne_FournisseurDataStore.UpdateEntityAsync(toAddOrUpdate)
                : await DataAccessService.Current.Ristourne_FournisseurDataStore.AddEntityAsync(toAddOrUpdate);

            // Links are written only when the rebate was stored. With a returned identifier of 42,
            // each added customer becomes a (42, customer) row and each added article a (42,
            // article) row, and the removed lists are passed along with them.
            if (result.Item1)
            {
                long identifiant = result.Item2;
                await SaveCollectionMappedNNWithoutIdentifier_Entity(Clients_Added, Clients_Removed, DataAccessService.Current.Ristourne_Fournisseur_ClientDataStore, true, identifiant,
                    x => new Ristourne_Fournisseur_Client { Ristourne_Fournisseur = identifiant, Client = x.Identifiant });
                await SaveCollectionMappedNNWithoutIdentifier_Entity(Articles_Added, Articles_Removed, DataAccessService.Current.Ristourne_Fournisseur_ArticleDataStore, true, identifiant,
                    x => new Ristourne_Fournisseur_Article { Ristourne_Fournisseur = identifiant, Article = x.Identifiant });
            }

            return result;
        }

        public override async Task<IEnumerable<Vue_CHAT_List>> GetChatListAsync(Ristourne_Fournisseur item)
        {
            return await DataAccessService.Current.CHATDataStore.GetChatsOfRistourne_FournisseurAsync(item);
        }

        /// <summary>
        /// Sets the chat's rebate key when a chat is given, and returns true in both cases.
        /// </summary>
        public override bool SetForeignKeyChat(CHAT chat, long identifier)
        {
            if (chat != null)
                chat.Ristourne_Fournisseur = identifier;

            return true;
        }

        public override async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFile_LapsListAsync(Ristourne_Fournisseur item)
        {
            return await DataAccessService.Current.FILE_LAPSDataStore.GetFILE_LAPSsOfRistourne_FournisseurAsync(item);
        }

        /// <summary>
        /// Stores the rebate's identifier as the file's foreign key.
        /// </summary>
        public override void SetForeignKeyFile_Laps(FILE_LAPS file, long identifier)
        {
            file.Ristourne_Fournisseur = identifier;
        }
    }
}
