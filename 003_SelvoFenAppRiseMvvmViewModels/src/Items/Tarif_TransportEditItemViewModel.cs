/*
 * Edits a carrier's transport rate and its price tiers. The carriers and countries are loaded
 * first, and stored identifiers are then resolved to items of those lists. Next the tiers are
 * loaded and the rules are set. Saving writes the chosen identifiers back into toAddOrUpdate and
 * stores the rate. Only when that succeeds are the tiers saved under the rate's identifier: new
 * ones, kept ones and removed ones that had been stored. Tarif_Transport_Tranches_Removed is the
 * state shared between the remove command and SaveAsync.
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
    /// Edit screen of a carrier's transport rate between a departure and an arrival: the carrier,
    /// places, postal codes and countries, validity dates, the half-pallet price and the price
    /// bands by pallet count.
    /// </summary>
    public class Tarif_TransportEditItemViewModel : ObservableEditItemViewModel<Tarif_Transport>
    {
        [Reactive] public VerificationField<long> Identifiant { get; set; }
        [Reactive] public VerificationField<Vue_Transporteur_List> Transporteur { get; set; }
        [Reactive] public VerificationField<string> Libelle_Depart { get; set; }
        [Reactive] public VerificationField<string> Libelle_Arrivee { get; set; }
        [Reactive] public VerificationField<DateTime> Date_Validite { get; set; }
        [Reactive] public VerificationField<DateTime> Date_Validite_Fin { get; set; }
        [Reactive] public VerificationField<string> CP_Depart { get; set; }
        [Reactive] public VerificationField<string> CP_Arrivee { get; set; }
        [Reactive] public VerificationField<Vue_Pays_List> Pays_Depart { get; set; }
        [Reactive] public VerificationField<Vue_Pays_List> Pays_Arrivee { get; set; }
        [Reactive] public VerificationField<double?> Prix_Demi_Palette { get; set; }

        [Reactive] public BindingList<Tarif_Transport_TrancheItemViewModel> Tarif_Transport_Tranches { get; set; } = new BindingList<Tarif_Transport_TrancheItemViewModel>();
        [Reactive] public Tarif_Transport_TrancheItemViewModel Tarif_Transport_Tranches_Selected { get; set; }
        /// <summary>
        /// Tiers taken out of the grid are kept here until the next save, so that the stored ones
        /// among them can be deleted then.
        /// </summary>
        [Reactive] public List<Tarif_Transport_TrancheItemViewModel> Tarif_Transport_Tranches_Removed { get; set; } = new List<Tarif_Transport_TrancheItemViewModel>();

        [Reactive] public List<Vue_Transporteur_List> List_Transporteur { get; set; }
        [Reactive] public List<Vue_Pays_List> List_Pays { get; set; }

        public ReactiveCommand<object, Unit> RemoveTarif_Transport_TrancheCommand { get; private set; }

        /// <summary>
        /// The display name joins the two places, so "Rouen" and "Lyon" give "Rouen - Lyon". A null
        /// item gives " - ", because concatenating null strings adds nothing.
        /// </summary>
        public Tarif_TransportEditItemViewModel(Tarif_Transport item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, ResourceKeys.Tarif_Transport_Edit_Title_Create, ResourceKeys.Tarif_Transport_Edit_Title_Update, x => x?.Libelle_Depart + " - " + x?.Libelle_Arrivee, identifierFromAnotherModule)
        {
            Identifiant = new();
            Transporteur = new();
            Libelle_Depart = new();
            Libelle_Arrivee = new();
            // Both dates start at today, so a new rate has an end equal to its start and meets the
            // end-date rule at once.
            Date_Validite = new(DateTime.Today);
            Date_Validite_Fin = new(DateTime.Today);
            CP_Depart = new();
            CP_Arrivee = new();
            Pays_Depart = new();
            Pays_Arrivee = new();
            Prix_Demi_Palette = new();
            EndConstructor();
        }

        protected override void InitializeMoreCommands()
        {
            base.InitializeMoreCommands();
            // The selected tier and the removed list go to TryToRemove. The removed list is what
            // SaveAsync later filters for deletion.
            RemoveTarif_Transport_TrancheCommand = Command.Create<object>(x => Tarif_Transport_Tranches.TryToRemove(Tarif_Transport_Tranches_Selected, Tarif_Transport_Tranches_Removed), this);
        }

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            // Initialize_1_FKAsync looks up the carrier and the countries in these two lists, so
            // they must be filled before it runs.
            AddLoadListTask(async () => List_Transporteur = (await DataAccessService.Current.TransporteurDataStore.GetViewItemsAsync(false)).ToList());
            AddLoadListTask(async () => List_Pays = (await DataAccessService.Current.PaysDataStore.GetViewItemsAsync(false)).ToList());
        }

        public override async Task Initialize_1_FKAsync(Tarif_Transport item)
        {
            await base.Initialize_1_FKAsync(item);

            // A null item or an identifier absent from the list leaves the field null, and the
            // NotNull rules of step 5 then apply to it. The null-conditional on the list also
            // covers a list that was never loaded.
            Transporteur.Value = List_Transporteur?.FirstOrDefault(x => x.Identifiant == item?.Transporteur);
            Pays_Depart.Value = List_Pays?.FirstOrDefault(x => x.Identifiant == item?.Pays_Depart);
            Pays_Arrivee.Value = List_Pays?.FirstOrDefault(x => x.Identifiant == item?.Pays_Arrivee);
        }

        public override async Task Initialize_2_NNAsync(Tarif_Transport item)
        {
            await base.Initialize_2_NNAsync(item);

            // A null answer from the store becomes an empty list, and each tier row is wrapped in
            // its own item view model. Assigning a new BindingList replaces the grid's whole
            // source.
            Tarif_Transport_Tranches = ((await DataAccessService.Current.Tarif_TransportDataStore.GetTarif_Transport_TranchesAsync(item)) ?? new List<Vue_Tarif_Transport_Tranche_List>())
                .Select(x => new Tarif_Transport_TrancheItemViewModel(x)).AsBindingList();
        }

        public override async Task Initialize_5_VerificationRules(Tarif_Transport item)
        {
            await base.Initialize_5_VerificationRules(item);

            // A rate needs a carrier and both countries.
            Transporteur.ResetVerificationRule(x => Verifications.Object.NotNull(x));
            Pays_Depart.ResetVerificationRule(x => Verifications.Object.NotNull(x));
            Pays_Arrivee.ResetVerificationRule(x => Verifications.Object.NotNull(x));
            // The rule compares the end with the start's current Value. A start on the 10th with
            // an end on the 9th fails, while the same day passes.
            Date_Validite_Fin.ResetVerificationRule(x => Verifications.DateTimePicker.SuperiorOrEqual(x, Date_Validite.Value));
            Date_Validite.AddTestAssocie(Date_Validite_Fin);
        }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // An empty selection is stored as identifier 0.
            toAddOrUpdate.Transporteur = Transporteur.Value?.Identifiant ?? 0;
            toAddOrUpdate.Pays_Depart = Pays_Depart.Value?.Identifiant ?? 0;
            toAddOrUpdate.Pays_Arrivee = Pays_Arrivee.Value?.Identifiant ?? 0;

            var result = IsEditing
                ? await DataAccessService.Current.Tarif_TransportDataStore.UpdateEntityAsync(toAddOrUpdate)
                : await DataAccessService.Current.Tarif_TransportDataStore.AddEntityAsync(toAddOrUpdate);

            // The tiers are saved only once the rate itself was stored. For a new rate,
            // result.Item2 is the identifier the store just gave it.
            if (result.Item1)
            {
                long identifiant = result.Item2;
                // Identifiant 0 marks tiers never stored, so they are passed as the rows to add.
                // Nonzero ones are passed as the rows to update. Removed tiers that were never
                // stored are filtered out. Every tier gets the rate's identifier in its
                // Tarif_Transport column.
                await SaveCollectionMappedNNWithIdentifier_ItemViewModel<Tarif_Transport_TrancheItemViewModel, Tarif_Transport_Tranche, Vue_Tarif_Transport_Tranche_List>(
                    Tarif_Transport_Tranches.Where(x => x.Identifiant == 0), Tarif_Transport_Tranches.Where(x => x.Identifiant != 0), Tarif_Transport_Tranches_Removed.Where(x => x.Identifiant != 0),
                    DataAccessService.Current.Tarif_Transport_TrancheDataStore, x => x.Tarif_Transport = identifiant);
            }

            return result;
        }

        public override async Task<IEnumerable<Vue_CHAT_List>> GetChatListAsync(Tarif_Transport item)
        {
            return await DataAccessService.Current.CHATDataStore.GetChatsOfTarif_TransportAsync(item);
        }

        public override bool SetForeignKeyChat(CHAT chat, long identifier)
        {
            // A null chat is left as it is, and true is returned in both cases.
            if (chat != null)
                chat.Tarif_Transport = identifier;

            return true;
        }

        public override async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFile_LapsListAsync(Tarif_Transport item)
        {
            return await DataAccessService.Current.FILE_LAPSDataStore.GetFILE_LAPSsOfTarif_TransportAsync(item);
        }

        public override void SetForeignKeyFile_Laps(FILE_LAPS file, long identifier)
        {
            file.Tarif_Transport = identifier;
        }
    }
}
