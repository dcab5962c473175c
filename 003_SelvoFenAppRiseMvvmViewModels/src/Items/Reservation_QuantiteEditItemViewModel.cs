/*
 * Edits a reserved quantity together with the sales contract lines it is linked to through a
 * separate link store. The contract lines are queued for loading first. The stored links are then
 * mapped onto that list to fill Details_Contrat_Vente_Base, and the editable collection starts
 * with the same lines. Added and removed lines come from comparing the two, and SaveAsync writes
 * them only after the reservation itself has been stored, using the identifier the store returns.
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
    /// Edit screen of a reserved quantity: the quantity and the sales contract lines it is taken
    /// on. The links are saved after the reservation.
    /// </summary>
    public class Reservation_QuantiteEditItemViewModel : ObservableEditItemViewModel<Reservation_Quantite>
    {
        [Reactive] public VerificationField<long> Identifiant { get; set; }
        [Reactive] public VerificationField<double?> Quantite { get; set; }

        [Reactive] public VerificationField<ObservableCollection<Vue_Detail_Contrat_Vente_List>> Details_Contrat_Vente { get; set; }
        [Reactive] public List<Vue_Detail_Contrat_Vente_List> Details_Contrat_Vente_Base { get; set; }
        /// <summary>
        /// Removed and Added compare the stored lines with the current selection through Contains,
        /// and each treats a null side as empty. Example: stored {L1, L2} and selected {L2, L3}
        /// give Removed {L1} and Added {L3}.
        /// </summary>
        public List<Vue_Detail_Contrat_Vente_List> Details_Contrat_Vente_Removed => (Details_Contrat_Vente_Base ?? new List<Vue_Detail_Contrat_Vente_List>()).Where(x => !(Details_Contrat_Vente?.Value ?? new ObservableCollection<Vue_Detail_Contrat_Vente_List>()).Contains(x)).ToList();
        public List<Vue_Detail_Contrat_Vente_List> Details_Contrat_Vente_Added => (Details_Contrat_Vente?.Value ?? new ObservableCollection<Vue_Detail_Contrat_Vente_List>()).Where(x => !(Details_Contrat_Vente_Base ?? new List<Vue_Detail_Contrat_Vente_List>()).Contains(x)).ToList();
        [Reactive] public List<Vue_Detail_Contrat_Vente_List> List_Details_Contrat_Vente { get; set; }

        public Reservation_QuantiteEditItemViewModel(Reservation_Quantite item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, ResourceKeys.Reservation_Quantite_Edit_Title_Create, ResourceKeys.Reservation_Quantite_Edit_Title_Update, null, identifierFromAnotherModule)
        {
            Identifiant = new();
            Quantite = new();
            // Both start empty so that Added and Removed can be computed, and the link step can
            // append to the base list, before anything is loaded.
            Details_Contrat_Vente = new(new ObservableCollection<Vue_Detail_Contrat_Vente_List>());
            Details_Contrat_Vente_Base = new List<Vue_Detail_Contrat_Vente_List>();
            EndConstructor();
        }

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            AddLoadListTask(async () => List_Details_Contrat_Vente = (await DataAccessService.Current.Detail_Contrat_VenteDataStore.GetViewItemsAsync(false)).ToList());
        }

        public override async Task Initialize_2_NNAsync(Reservation_Quantite item)
        {
            await base.Initialize_2_NNAsync(item);

            (await DataAccessService.Current.Reservation_Quantite_Detail_Contrat_VenteDataStore.GetItemsLeftAsync(item?.Identifiant ?? 0)).ToList()
                .ForEach(x => Details_Contrat_Vente_Base.Add(List_Details_Contrat_Vente.FirstOrDefault(y => y.Identifiant == x.Detail_Contrat_Vente)));
            // The statement above looks up each stored link's Detail_Contrat_Vente in
            // List_Details_Contrat_Vente, so that list must already be loaded, and a link with no
            // matching line adds null. Selection and base then hold the same lines, so nothing
            // counts as added or removed until the user edits.
            Details_Contrat_Vente.Value = Details_Contrat_Vente_Base.AsObservableCollection();
        }

        public override async Task Initialize_5_VerificationRules(Reservation_Quantite item)
        {
            await base.Initialize_5_VerificationRules(item);

            Quantite.ResetVerificationRule(x => Verifications.Double.Positive(x));
            // The quantity gets the positive-number check and the contract lines the
            // non-empty-list check, so at least one line must be chosen.
            Details_Contrat_Vente.ResetVerificationRule(x => Verifications.Lists.Any(x));
        }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            var result = IsEditing
                ? await DataAccessService.Current.Reservation_QuantiteDataStore.UpdateEntityAsync(toAddOrUpdate)
                : await DataAccessService.Current.Reservation_QuantiteDataStore.AddEntityAsync(toAddOrUpdate);

            // Links are written only when the reservation was stored. Its returned identifier, for
            // example 42, goes into every new link row, which gives (42, line identifier) for each
            // added contract line.
            if (result.Item1)
            {
                long identifiant = result.Item2;
                await SaveCollectionMappedNNWithoutIdentifier_Entity(Details_Contrat_Vente_Added, Details_Contrat_Vente_Removed, DataAccessService.Current.Reservation_Quantite_Detail_Contrat_VenteDataStore, true, identifiant,
                    x => new Reservation_Quantite_Detail_Contrat_Vente { Reservation_Quantite = identifiant, Detail_Contrat_Vente = x.Identifiant });
            }

            return result;
        }

        public override async Task<IEnumerable<Vue_CHAT_List>> GetChatListAsync(Reservation_Quantite item)
        {
            return await DataAccessService.Current.CHATDataStore.GetChatsOfReservation_QuantiteAsync(item);
        }

        /// <summary>
        /// Sets the chat's reservation key when a chat is given, and returns true in both cases.
        /// </summary>
        public override bool SetForeignKeyChat(CHAT chat, long identifier)
        {
            if (chat != null)
                chat.Reservation_Quantite = identifier;

            return true;
        }
    }
}
