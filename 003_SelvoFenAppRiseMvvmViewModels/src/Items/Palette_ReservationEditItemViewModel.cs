/*
 * Loads, edits and saves one pallet reservation together with its customer and pallet links.
 * Initialize_0_LoadListsAsync queues the article, sales-contract and customer pick lists, and
 * Initialize_1_FKAsync and Initialize_2_NNAsync then look the stored article, contract and
 * customers up in those lists, so the lists must be filled first. Each link set keeps its loaded
 * state in a _Base list beside the edited collection, and the _Added and _Removed properties
 * compare the two. SaveAsync writes the reservation first and writes the link changes only when
 * that succeeds, under the identifier the store returns.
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
    /// Edit screen of a pallet reservation: its label, the article and sales contract it is for,
    /// and the customers and pallets it reserves. The links are saved after the reservation.
    /// </summary>
    public class Palette_ReservationEditItemViewModel : ObservableEditItemViewModel<Palette_Reservation>
    {
        [Reactive] public VerificationField<long> Identifiant { get; set; }
        [Reactive] public VerificationField<string> Libelle { get; set; }
        [Reactive] public VerificationField<Vue_Article_List> Article { get; set; }
        [Reactive] public VerificationField<bool> Switch { get; set; }
        [Reactive] public VerificationField<Vue_Contrat_Vente_List> Contrat_Vente { get; set; }

        /// <summary>
        /// The customers selected on screen; SaveAsync compares this collection with Clients_Base
        /// to find what changed.
        /// </summary>
        [Reactive] public VerificationField<ObservableCollection<Vue_Client_List>> Clients { get; set; }
        [Reactive] public List<Vue_Client_List> Clients_Base { get; set; }
        /// <summary>
        /// Computed again on each read: the loaded customers that are missing from the current
        /// selection. Example: loaded {A, B} and selected {B, C} give Removed {A} and Added {C}.
        /// Contains uses the type's equality, and Initialize_2_NNAsync takes both sides from
        /// List_Clients instances, so the same customer matches on both sides.
        /// </summary>
        public List<Vue_Client_List> Clients_Removed => (Clients_Base ?? new List<Vue_Client_List>()).Where(x => !(Clients?.Value ?? new ObservableCollection<Vue_Client_List>()).Contains(x)).ToList();
        /// <summary>
        /// The mirror of Clients_Removed. A null side counts as empty, so a null selection gives no
        /// additions and every loaded customer as removed.
        /// </summary>
        public List<Vue_Client_List> Clients_Added => (Clients?.Value ?? new ObservableCollection<Vue_Client_List>()).Where(x => !(Clients_Base ?? new List<Vue_Client_List>()).Contains(x)).ToList();

        [Reactive] public VerificationField<ObservableCollection<Vue_Palette_List>> Palettes { get; set; }
        [Reactive] public List<Vue_Palette_List> Palettes_Base { get; set; }
        /// <summary>
        /// The same comparison for pallets: pallets loaded but no longer listed here, and below,
        /// pallets listed but not loaded.
        /// </summary>
        public List<Vue_Palette_List> Palettes_Removed => (Palettes_Base ?? new List<Vue_Palette_List>()).Where(x => !(Palettes?.Value ?? new ObservableCollection<Vue_Palette_List>()).Contains(x)).ToList();
        public List<Vue_Palette_List> Palettes_Added => (Palettes?.Value ?? new ObservableCollection<Vue_Palette_List>()).Where(x => !(Palettes_Base ?? new List<Vue_Palette_List>()).Contains(x)).ToList();

        [Reactive] public List<Vue_Article_List> List_Articles { get; set; }
        [Reactive] public List<Vue_Contrat_Vente_List> List_Contrats_Vente { get; set; }
        [Reactive] public List<Vue_Client_List> List_Clients { get; set; }

        /// <summary>
        /// Every field is created empty. The link fields start with empty collections, so the
        /// comparisons and bindings have something to read before Initialize_2_NNAsync runs.
        /// </summary>
        public Palette_ReservationEditItemViewModel(Palette_Reservation item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, ResourceKeys.Palette_Reservations_Edit_Title_Create, ResourceKeys.Palette_Reservations_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            Identifiant = new();
            Libelle = new();
            Article = new();
            Switch = new();
            Contrat_Vente = new();
            Clients = new(new ObservableCollection<Vue_Client_List>());
            Clients_Base = new List<Vue_Client_List>();
            Palettes = new(new ObservableCollection<Vue_Palette_List>());
            Palettes_Base = new List<Vue_Palette_List>();
            EndConstructor();
        }

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            // Each list is queued through AddLoadListTask and assigned when its load completes.
            // The later steps read these properties.
            AddLoadListTask(async () => List_Articles = (await DataAccessService.Current.ArticleDataStore.GetViewItemsAsync(false)).ToList());
            AddLoadListTask(async () => List_Contrats_Vente = (await DataAccessService.Current.Contrat_VenteDataStore.GetViewItemsAsync(false)).ToList());
            AddLoadListTask(async () => List_Clients = (await DataAccessService.Current.ClientDataStore.GetViewItemsAsync(false)).ToList());
        }

        public override async Task Initialize_1_FKAsync(Palette_Reservation item)
        {
            await base.Initialize_1_FKAsync(item);

            // The article is found by identifier in the loaded list. With no item, no list, or an
            // identifier that is not in the list, the field stays null. The sales contract below
            // works the same way.
            Article.Value = List_Articles?.FirstOrDefault(x => x.Identifiant == item?.Article);
            Contrat_Vente.Value = List_Contrats_Vente?.FirstOrDefault(x => x.Identifiant == item?.Contrat_Vente);
        }

        /// <summary>
        /// The reserved pallets are read from the store with the reservation; the customers are
        /// matched against the pick list so the selection holds the same instances.
        /// </summary>
        public override async Task Initialize_2_NNAsync(Palette_Reservation item)
        {
            // After the base step, the stored customer links of the reservation are turned into
            // List_Clients entries, using identifier 0 when there is no item. List_Clients must
            // already be loaded, because that lookup has no null check.
            await base.Initialize_2_NNAsync(item);

            (await DataAccessService.Current.Palette_Reservation_ClientDataStore.GetItemsLeftAsync(item?.Identifiant ?? 0)).ToList()
                .ForEach(x => Clients_Base.Add(List_Clients.FirstOrDefault(y => y.Identifiant == x.Client)));
            // Clients_Base is appended to rather than replaced, so it builds on the empty list the
            // constructor made. The edited selection is then built from it.
            Clients.Value = Clients_Base.AsObservableCollection();

            // Unlike the customers, the pallets arrive as Vue_Palette_List rows from the
            // reservation store, and a null result counts as no pallet.
            Palettes_Base = ((await DataAccessService.Current.Palette_ReservationDataStore.GetPalettesAsync(item)) ?? new List<Vue_Palette_List>()).ToList();
            Palettes.Value = Palettes_Base.AsObservableCollection();
        }

        public override async Task Initialize_5_VerificationRules(Palette_Reservation item)
        {
            await base.Initialize_5_VerificationRules(item);

            // The label must be neither empty nor only whitespace, and it is capped at 255.
            Libelle.ResetVerificationRule(x => Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 255));
        }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // The pickers hold list rows, and only their identifiers go into the entity. An empty
            // picker stores null.
            toAddOrUpdate.Article = Article.Value?.Identifiant;
            toAddOrUpdate.Contrat_Vente = Contrat_Vente.Value?.Identifiant;

            // IsEditing chooses update or insert. result.Item1 is the success flag and
            // result.Item2 the identifier that the links are written under.
            var result = IsEditing
                ? await DataAccessService.Current.Palette_ReservationDataStore.UpdateEntityAsync(toAddOrUpdate)
                : await DataAccessService.Current.Palette_ReservationDataStore.AddEntityAsync(toAddOrUpdate);

            // On a failed save no link is written, and the failed result is returned as it is.
            if (result.Item1)
            {
                long identifiant = result.Item2;
                // The identifier returned by the save is used, so a new reservation gets its links
                // in the same call. Customers are written before pallets.
                await SaveCollectionMappedNNWithoutIdentifier_Entity(Clients_Added, Clients_Removed, DataAccessService.Current.Palette_Reservation_ClientDataStore, true, identifiant,
                    x => new Palette_Reservation_Client { Palette_Reservation = identifiant, Client = x.Identifiant });
                await SaveCollectionMappedNNWithoutIdentifier_Entity(Palettes_Added, Palettes_Removed, DataAccessService.Current.Palette_Reservation_PaletteDataStore, true, identifiant,
                    x => new Palette_Reservation_Palette { Palette_Reservation = identifiant, Palette = x.Identifiant });
            }

            return result;
        }

        public override async Task<IEnumerable<Vue_CHAT_List>> GetChatListAsync(Palette_Reservation item)
        {
            return await DataAccessService.Current.CHATDataStore.GetChatsOfPalette_ReservationAsync(item);
        }

        public override bool SetForeignKeyChat(CHAT chat, long identifier)
        {
            // A null chat is skipped, but true is returned in both cases.
            if (chat != null)
                chat.Palette_Reservation = identifier;

            return true;
        }
    }
}
