/*
 * Edits a shipping container and its lines. Suppliers are loaded once and serve three choices: the
 * supplier and both forwarders. The supplier orders on offer depend on the chosen supplier:
 * LoadCommandesAsync rebuilds List_Commande_Fournisseur when the container is opened, and again on
 * each later supplier change, and an order that no longer fits is dropped. Saving writes the four
 * chosen keys and stores the container. Only on success does it save the lines, split into new,
 * changed and removed ones, each stamped with the container's identifier. Chats and files are
 * fetched for and linked to the container through their data stores.
 */
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Rise.Mvvm.Extensions;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;
using SelvoFen.Strings.Enums;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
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
    /// <summary>
    /// Edit screen of a shipping container: its number and dates (and their history fields), the
    /// supplier and supplier order it carries, the forwarders and quotes, and its lines. The
    /// supplier order is picked among the orders of the chosen supplier.
    /// </summary>
    public class ConteneurEditItemViewModel : ObservableEditItemViewModel<Conteneur>
    {
        [Reactive] public VerificationField<long> Identifiant { get; set; }
        [Reactive] public VerificationField<string> Numero_TC { get; set; }
        [Reactive] public VerificationField<DateTime?> Date_Livraison_Prevue { get; set; }
        [Reactive] public VerificationField<DateTime?> ETD { get; set; }
        [Reactive] public VerificationField<DateTime?> ETA { get; set; }
        [Reactive] public VerificationField<DateTime?> Date_RDV_Sepal { get; set; }
        [Reactive] public VerificationField<DateTime?> Date_Reception_Docs { get; set; }
        [Reactive] public VerificationField<double?> Montant_Devis_Fret { get; set; }
        [Reactive] public VerificationField<double?> Montant_Devis_Route { get; set; }
        [Reactive] public VerificationField<double?> Montant_Devis_FA { get; set; }
        [Reactive] public VerificationField<string> Commentaire { get; set; }
        [Reactive] public VerificationField<Vue_Commande_Fournisseur_List> Commande_Fournisseur { get; set; }
        [Reactive] public VerificationField<Vue_Fournisseur_List> Fournisseur { get; set; }
        [Reactive] public VerificationField<Vue_Fournisseur_List> Transitaire { get; set; }
        [Reactive] public VerificationField<Vue_Fournisseur_List> Transitaire2 { get; set; }
        [Reactive] public VerificationField<bool> Sans_Transitaire { get; set; }
        [Reactive] public VerificationField<string> ETD_Histo { get; set; }
        [Reactive] public VerificationField<string> ETA_Histo { get; set; }
        [Reactive] public VerificationField<string> Date_RDV_Sepal_Histo { get; set; }
        [Reactive] public VerificationField<bool> Surcharge_Fret { get; set; }

        /// <summary>
        /// Lines of the container, each wrapped in its own item view model. Initialize_2_NNAsync
        /// replaces the whole list, and SaveAsync treats an Identifiant of 0 as a line not yet
        /// stored.
        /// </summary>
        [Reactive] public BindingList<Detail_ConteneurItemViewModel> Detail_Conteneurs { get; set; } = new BindingList<Detail_ConteneurItemViewModel>();
        [Reactive] public Detail_ConteneurItemViewModel Detail_Conteneurs_Selected { get; set; }
        /// <summary>
        /// Lines taken off the screen. SaveAsync passes those with a nonzero Identifiant as the
        /// removed set; lines that were never stored have nothing to remove.
        /// </summary>
        [Reactive] public List<Detail_ConteneurItemViewModel> Detail_Conteneurs_Removed { get; set; } = new List<Detail_ConteneurItemViewModel>();

        [Reactive] public List<Vue_Fournisseur_List> List_Fournisseur { get; set; }
        /// <summary>
        /// Starts empty rather than null. LoadCommandesAsync later replaces it, always with a
        /// non-null list.
        /// </summary>
        [Reactive] public List<Vue_Commande_Fournisseur_List> List_Commande_Fournisseur { get; set; } = new List<Vue_Commande_Fournisseur_List>();

        public ReactiveCommand<object, Unit> RemoveDetail_ConteneurCommand { get; private set; }

        public ConteneurEditItemViewModel(Conteneur item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, ResourceKeys.Conteneur_Edit_Title_Create, ResourceKeys.Conteneur_Edit_Title_Update, x => x?.Numero_TC, identifierFromAnotherModule)
        {
            Identifiant = new();
            Numero_TC = new();
            Date_Livraison_Prevue = new();
            ETD = new();
            ETA = new();
            Date_RDV_Sepal = new();
            Date_Reception_Docs = new();
            Montant_Devis_Fret = new();
            Montant_Devis_Route = new();
            Montant_Devis_FA = new();
            Commentaire = new();
            Commande_Fournisseur = new();
            Fournisseur = new();
            Transitaire = new();
            Transitaire2 = new();
            Sans_Transitaire = new();
            ETD_Histo = new();
            ETA_Histo = new();
            Date_RDV_Sepal_Histo = new();
            Surcharge_Fret = new();
            EndConstructor();
        }

        protected override void InitializeMoreCommands()
        {
            base.InitializeMoreCommands();
            // The lambda reads Detail_Conteneurs when it runs, so it acts on the list set later by
            // Initialize_2_NNAsync. It hands the selected line and Detail_Conteneurs_Removed to
            // TryToRemove.
            RemoveDetail_ConteneurCommand = Command.Create<object>(x => Detail_Conteneurs.TryToRemove(Detail_Conteneurs_Selected, Detail_Conteneurs_Removed), this);
        }

        /// <summary>
        /// Orders of the given supplier; the order with the given identifier is kept even when it
        /// belongs to another supplier, so a saved container keeps showing its order. No supplier
        /// gives an empty list.
        /// </summary>
        public async Task LoadCommandesAsync(Vue_Fournisseur_List fournisseur, long? commandeToKeep = null)
        {
            // The data store is skipped only when there is neither a supplier nor an order to
            // keep. A null supplier with an order to keep still loads, and yields just that one
            // order.
            if (fournisseur == null && commandeToKeep == null)
            {
                List_Commande_Fournisseur = new List<Vue_Commande_Fournisseur_List>();
                return;
            }

            // A null result from the store counts as empty. For example, supplier 4 with
            // commandeToKeep 17, which belongs to supplier 6, gives every order of supplier 4 plus
            // order 17, sorted with the highest Identifiant first.
            List_Commande_Fournisseur = ((await DataAccessService.Current.Commande_FournisseurDataStore.GetViewItemsAsync(false)) ?? new List<Vue_Commande_Fournisseur_List>())
                .Where(x => (fournisseur != null && x.Fournisseur == fournisseur.Identifiant) || x.Identifiant == commandeToKeep)
                .OrderByDescending(x => x.Identifiant)
                .ToList();
        }

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            AddLoadListTask(async () => List_Fournisseur = (await DataAccessService.Current.FournisseurDataStore.GetViewItemsAsync(false)).ToList());
        }

        public override async Task Initialize_1_FKAsync(Conteneur item)
        {
            await base.Initialize_1_FKAsync(item);

            // All three choices are looked up in List_Fournisseur, so a forwarder shows only if it
            // is also in the supplier list. A key missing from the list leaves that choice empty.
            Fournisseur.Value = List_Fournisseur?.FirstOrDefault(x => x.Identifiant == item?.Fournisseur);
            Transitaire.Value = List_Fournisseur?.FirstOrDefault(x => x.Identifiant == item?.Transitaire);
            Transitaire2.Value = List_Fournisseur?.FirstOrDefault(x => x.Identifiant == item?.Transitaire2);

            // The container's own order is passed as the one to keep, so it is offered even when
            // it belongs to another supplier, and the lookup below then finds it.
            await LoadCommandesAsync(Fournisseur.Value, item?.Commande_Fournisseur);
            Commande_Fournisseur.Value = List_Commande_Fournisseur.FirstOrDefault(x => x.Identifiant == item?.Commande_Fournisseur);
        }

        public override async Task Initialize_2_NNAsync(Conteneur item)
        {
            await base.Initialize_2_NNAsync(item);

            // A null result from the store gives no lines. The new BindingList replaces the one
            // created at construction.
            Detail_Conteneurs = ((await DataAccessService.Current.ConteneurDataStore.GetDetail_ConteneursAsync(item)) ?? new List<Vue_Detail_Conteneur_List>())
                .Select(x => new Detail_ConteneurItemViewModel(x)).AsBindingList();
        }

        public override async Task Initialize_3_WhenAnyAsync(Conteneur item)
        {
            await base.Initialize_3_WhenAnyAsync(item);

            // A change of supplier offers that supplier's orders; the chosen order is dropped if it
            // is not one of them.
            this.WhenAnyValue(x => x.Fournisseur.Value).Skip(1).Subscribe(async x =>
            {
                // No order to keep is passed here, so the previous order stays only if it belongs
                // to the new supplier. Clearing the supplier empties the list and so also clears
                // the order.
                await LoadCommandesAsync(x);
                if (Commande_Fournisseur.Value != null && !List_Commande_Fournisseur.Any(y => y.Identifiant == Commande_Fournisseur.Value.Identifiant))
                    Commande_Fournisseur.Value = null;
            });

            // Without a forwarder, none is kept.
            this.WhenAnyValue(x => x.Sans_Transitaire.Value).Skip(1).Subscribe(x =>
            {
                // Unticking Sans_Transitaire restores nothing; forwarders cleared here must be
                // picked again.
                if (x)
                {
                    Transitaire.Value = null;
                    Transitaire2.Value = null;
                }
            });
        }

        public override async Task Initialize_5_VerificationRules(Conteneur item)
        {
            await base.Initialize_5_VerificationRules(item);

            // The container number is required and may be at most 255 characters; AndMaxSize
            // combines that limit with the not-empty check.
            Numero_TC.ResetVerificationRule(x => Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 255));
            Fournisseur.ResetVerificationRule(x => Verifications.Object.NotNull(x));
            // ETA must not fall before ETD, and ETD is linked so that a change of departure reruns
            // the arrival rule. For example, with ETA on day 12, moving ETD from day 10 to day 14
            // makes ETA fail.
            ETA.ResetVerificationRule(x => Verifications.DateTimePicker.SuperiorOrEqual(x, ETD.Value));
            ETD.AddTestAssocie(ETA);
        }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // Each choice holds a list row, so only its Identifiant is written. An empty choice
            // writes null, as the forwarders do after Sans_Transitaire is ticked.
            toAddOrUpdate.Fournisseur = Fournisseur.Value?.Identifiant;
            toAddOrUpdate.Transitaire = Transitaire.Value?.Identifiant;
            toAddOrUpdate.Transitaire2 = Transitaire2.Value?.Identifiant;
            toAddOrUpdate.Commande_Fournisseur = Commande_Fournisseur.Value?.Identifiant;

            var result = IsEditing
                ? await DataAccessService.Current.ConteneurDataStore.UpdateEntityAsync(toAddOrUpdate)
                : await DataAccessService.Current.ConteneurDataStore.AddEntityAsync(toAddOrUpdate);

            // Lines are saved only once the container itself is stored. Each line needs the
            // identifier from result.Item2, and for a new container that identifier exists only
            // after the add.
            if (result.Item1)
            {
                long identifiant = result.Item2;
                // New lines have Identifiant 0 and existing ones a nonzero value; removed lines
                // are passed only if they were stored. The last argument sets Conteneur on each
                // saved line.
                await SaveCollectionMappedNNWithIdentifier_ItemViewModel<Detail_ConteneurItemViewModel, Detail_Conteneur, Vue_Detail_Conteneur_List>(
                    Detail_Conteneurs.Where(x => x.Identifiant == 0), Detail_Conteneurs.Where(x => x.Identifiant != 0), Detail_Conteneurs_Removed.Where(x => x.Identifiant != 0),
                    DataAccessService.Current.Detail_ConteneurDataStore, x => x.Conteneur = identifiant);
            }

            // The container's result is returned as it came from the store; the line save does not
            // alter it.
            return result;
        }

        public override async Task<IEnumerable<Vue_CHAT_List>> GetChatListAsync(Conteneur item)
        {
            // Chats of the screen are fetched by container from the CHAT data store.
            return await DataAccessService.Current.CHATDataStore.GetChatsOfConteneurAsync(item);
        }

        public override bool SetForeignKeyChat(CHAT chat, long identifier)
        {
            // A null chat is left alone, and true is returned in either case.
            if (chat != null)
                chat.Conteneur = identifier;

            return true;
        }

        public override async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFile_LapsListAsync(Conteneur item)
        {
            return await DataAccessService.Current.FILE_LAPSDataStore.GetFILE_LAPSsOfConteneurAsync(item);
        }

        public override void SetForeignKeyFile_Laps(FILE_LAPS file, long identifier)
        {
            // Links a file to the container by setting its Conteneur key to the identifier passed
            // in.
            file.Conteneur = identifier;
        }
    }
}
