/*
 * Edits a supplier shipment and saves it with its content rows. The Initialize steps run in a
 * fixed order. First, the supplier and order choice lists are queued for loading. Next, the
 * entity's foreign keys are matched against those lists and the contents are wrapped as item view
 * models. Finally, the verification rules are reset. SaveAsync writes the parent first and saves
 * the contents only when that succeeds, using the new or existing identifier as their foreign key.
 * Chats and attached files are fetched and linked by the shipment's identifier.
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
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Edit screen of a supplier shipment: its number, departure and arrival dates, supplier and
    /// supplier order, comment and contents. New content rows read the chosen order from this
    /// screen through the bypass service.
    /// </summary>
    public class Expedition_FournisseurEditItemViewModel : ObservableEditItemViewModel<Expedition_Fournisseur>
    {
        [Reactive] public VerificationField<long> Identifiant { get; set; }
        [Reactive] public VerificationField<string> Numero { get; set; }
        [Reactive] public VerificationField<DateTime?> Date_Depart { get; set; }
        [Reactive] public VerificationField<DateTime?> Date_Arrivee { get; set; }
        [Reactive] public VerificationField<Vue_Commande_Fournisseur_List> Commande_Fournisseur { get; set; }
        [Reactive] public VerificationField<Vue_Fournisseur_List> Fournisseur { get; set; }
        [Reactive] public VerificationField<string> Commentaire { get; set; }

        /// <summary>
        /// Current content rows. A row with Identifiant 0 is treated as new by SaveAsync, any other
        /// as existing.
        /// </summary>
        [Reactive] public BindingList<Expedition_Fournisseur_ContenuItemViewModel> Expedition_Fournisseur_Contenus { get; set; } = new BindingList<Expedition_Fournisseur_ContenuItemViewModel>();
        [Reactive] public Expedition_Fournisseur_ContenuItemViewModel Expedition_Fournisseur_Contenus_Selected { get; set; }
        /// <summary>
        /// Filled by the remove command. Only rows with a non-zero identifier are sent to the store
        /// as deletions.
        /// </summary>
        [Reactive] public List<Expedition_Fournisseur_ContenuItemViewModel> Expedition_Fournisseur_Contenus_Removed { get; set; } = new List<Expedition_Fournisseur_ContenuItemViewModel>();

        [Reactive] public List<Vue_Fournisseur_List> List_Fournisseur { get; set; }
        [Reactive] public List<Vue_Commande_Fournisseur_List> List_Commande_Fournisseur { get; set; }

        public ReactiveCommand<object, Unit> RemoveExpedition_Fournisseur_ContenuCommand { get; private set; }

        public Expedition_FournisseurEditItemViewModel(Expedition_Fournisseur item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, ResourceKeys.Expedition_Fournisseur_Edit_Title_Create, ResourceKeys.Expedition_Fournisseur_Edit_Title_Update, x => x?.Numero, identifierFromAnotherModule)
        {
            Identifiant = new();
            Numero = new();
            Date_Depart = new();
            Date_Arrivee = new();
            Commande_Fournisseur = new();
            Fournisseur = new();
            Commentaire = new();
            // Called once every field instance exists.
            EndConstructor();
        }

        public override void SetByPassService()
        {
            // Registers a callback returning this instance, not a copy. A reader through the key
            // sees the current field values.
            ByPassService_WithReturn.Current.Initialize(ByPassService_WithReturn_Keys.Expedition_FournisseurEdit_CommandeFournisseur, () => this);
        }

        protected override void InitializeMoreCommands()
        {
            base.InitializeMoreCommands();
            // Moves the selected content row into the removed list instead of dropping it.
            RemoveExpedition_Fournisseur_ContenuCommand = Command.Create<object>(x => Expedition_Fournisseur_Contenus.TryToRemove(Expedition_Fournisseur_Contenus_Selected, Expedition_Fournisseur_Contenus_Removed), this);
        }

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            // Both loads are queued through AddLoadListTask rather than awaited one by one here.
            AddLoadListTask(async () => List_Fournisseur = (await DataAccessService.Current.FournisseurDataStore.GetViewItemsAsync(false)).ToList());
            AddLoadListTask(async () => List_Commande_Fournisseur = (await DataAccessService.Current.Commande_FournisseurDataStore.GetViewItemsAsync(false)).ToList());
        }

        public override async Task Initialize_1_FKAsync(Expedition_Fournisseur item)
        {
            await base.Initialize_1_FKAsync(item);

            // With a null list, a null item or no matching identifier, the field's value becomes
            // null.
            Fournisseur.Value = List_Fournisseur?.FirstOrDefault(x => x.Identifiant == item?.Fournisseur);
            Commande_Fournisseur.Value = List_Commande_Fournisseur?.FirstOrDefault(x => x.Identifiant == item?.Commande_Fournisseur);
        }

        public override async Task Initialize_2_NNAsync(Expedition_Fournisseur item)
        {
            await base.Initialize_2_NNAsync(item);

            // A null answer from the store becomes an empty list. Each view row is wrapped in its
            // item view model.
            Expedition_Fournisseur_Contenus = ((await DataAccessService.Current.Expedition_FournisseurDataStore.GetExpedition_Fournisseur_ContenusAsync(item)) ?? new List<Vue_Expedition_Fournisseur_Contenu_List>())
                .Select(x => new Expedition_Fournisseur_ContenuItemViewModel(x)).AsBindingList();
        }

        public override async Task Initialize_5_VerificationRules(Expedition_Fournisseur item)
        {
            await base.Initialize_5_VerificationRules(item);

            // An order must be chosen.
            Commande_Fournisseur.ResetVerificationRule(x => Verifications.Object.NotNull(x));
            // Arrival must be on or after departure. The rule reads Date_Depart.Value each time it
            // runs.
            Date_Arrivee.ResetVerificationRule(x => Verifications.DateTimePicker.SuperiorOrEqual(x, Date_Depart.Value));
            // Links Date_Arrivee to Date_Depart, since the arrival rule depends on the departure
            // value.
            Date_Depart.AddTestAssocie(Date_Arrivee);
        }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // An empty choice writes a null foreign key.
            toAddOrUpdate.Fournisseur = Fournisseur.Value?.Identifiant;
            toAddOrUpdate.Commande_Fournisseur = Commande_Fournisseur.Value?.Identifiant;

            // IsEditing picks update or add. The result pairs success with the stored identifier.
            var result = IsEditing
                ? await DataAccessService.Current.Expedition_FournisseurDataStore.UpdateEntityAsync(toAddOrUpdate)
                : await DataAccessService.Current.Expedition_FournisseurDataStore.AddEntityAsync(toAddOrUpdate);

            // Contents are touched only after the parent is stored.
            if (result.Item1)
            {
                long identifiant = result.Item2;
                // Splits rows by identifier: 0 means added, non-zero means updated, including
                // unchanged rows. A row added and removed before saving has identifier 0, so it is
                // left out of the removals. Every saved row gets the parent identifier through the
                // setter.
                await SaveCollectionMappedNNWithIdentifier_ItemViewModel<Expedition_Fournisseur_ContenuItemViewModel, Expedition_Fournisseur_Contenu, Vue_Expedition_Fournisseur_Contenu_List>(
                    Expedition_Fournisseur_Contenus.Where(x => x.Identifiant == 0), Expedition_Fournisseur_Contenus.Where(x => x.Identifiant != 0), Expedition_Fournisseur_Contenus_Removed.Where(x => x.Identifiant != 0),
                    DataAccessService.Current.Expedition_Fournisseur_ContenuDataStore, x => x.Expedition_Fournisseur = identifiant);
            }

            // The returned tuple is the parent's result.
            return result;
        }

        public override async Task<IEnumerable<Vue_CHAT_List>> GetChatListAsync(Expedition_Fournisseur item)
        {
            return await DataAccessService.Current.CHATDataStore.GetChatsOfExpedition_FournisseurAsync(item);
        }

        public override bool SetForeignKeyChat(CHAT chat, long identifier)
        {
            // A null chat is skipped, and the method returns true either way.
            if (chat != null)
                chat.Expedition_Fournisseur = identifier;

            return true;
        }

        public override async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFile_LapsListAsync(Expedition_Fournisseur item)
        {
            return await DataAccessService.Current.FILE_LAPSDataStore.GetFILE_LAPSsOfExpedition_FournisseurAsync(item);
        }

        public override void SetForeignKeyFile_Laps(FILE_LAPS file, long identifier)
        {
            // Links the file to the shipment identifier.
            file.Expedition_Fournisseur = identifier;
        }
    }
}
