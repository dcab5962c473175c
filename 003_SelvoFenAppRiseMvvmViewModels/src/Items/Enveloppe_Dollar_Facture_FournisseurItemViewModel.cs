/*
 * Item view model that links an Enveloppe_Dollar to an invoice row and offers a choice of
 * envelopes that depends on the invoice date. Initialize_0_LoadListsAsync takes the invoice edit
 * view model from ByPassService_WithReturn, first under the supplier-invoice key and then, if that
 * lookup throws, under the transporter-invoice key. It then queues a load of the envelopes for
 * that invoice's date. Initialize_1_FKAsync makes sure the entity's current envelope is in that
 * list before selecting it, and ToNewEntitySpecifics writes the selection back.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using SelvoFen.Attributes;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Strings;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Controls;
using static SelvoFen.App.Services.ByPassService_WithReturn;
namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class Enveloppe_Dollar_Facture_FournisseurItemViewModel : ObservableItemViewModel<Vue_Enveloppe_Dollar_Facture_Fournisseur_List, Enveloppe_Dollar_Facture_Fournisseur>
    {
        #region Identifiants et Navigations
        [Reactive] public Int64 Identifiant { get; set; }
        [Reactive] public Int64 Enveloppe_Dollar { get; set; }
        [Reactive] public Int64 Facture_Fournisseur { get; set; }
        [Reactive] public Int64? Reservation_Dollar { get; set; }
        [Reactive] public Double? Montant { get; set; }
        [Reactive] public String MappedInformation_Facture_Fournisseur { get; set; }
        [Reactive] public String MappedInformation_Enveloppe_Dollar { get; set; }
        [Reactive] [Hide(true)] public Vue_Enveloppe_Dollar_List Enveloppe_Dollars { get; set; }
        /// <summary>
        /// Candidate envelopes: those returned by GetNonSoldeAndDateValideItemsAsync, plus the
        /// entity's own envelope when that call left it out.
        /// </summary>
        [Reactive] [Hide(true)] public List<Vue_Enveloppe_Dollar_List> ListEnveloppe_Dollars { get; set; }
        #endregion Identifiants et Navigations
        #region Specifics
        public Enveloppe_Dollar_Facture_FournisseurItemViewModel() : base(null)
        {
            this.EndConstructor();
        }
        public Enveloppe_Dollar_Facture_FournisseurItemViewModel(Vue_Enveloppe_Dollar_Facture_Fournisseur_List item) : base(item)
        {
            this.EndConstructor();
        }
        #endregion Specifics
        #region Initialisations
        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            Facture_FournisseurEditItemViewModel facture_marchandise = null;
            Facture_Fournisseur_TransportEditItemViewModel facture_transport = null;

            try
            {
                // If this lookup throws for any reason, the catch block retries under the
                // transporter key. Any exception from that second lookup is not caught here.
                facture_marchandise = ByPassService_WithReturn.Current.Get<Facture_FournisseurEditItemViewModel>(SelvoFen.App.Services.ByPassService_WithReturn_Keys.Reporting_Facture_Fournisseurs);

                // The lambda captures facture_marchandise and reads its date only when the queued
                // task runs. A null view model falls back to DateTime.Today.
                this.AddLoadListTask(async () =>
                {
                    ListEnveloppe_Dollars = (await DataAccessService.Current.Enveloppe_DollarDataStore
                     .GetNonSoldeAndDateValideItemsAsync(facture_marchandise?.Date_Facture.Value ?? DateTime.Today)).ToList();
                });
            }
            catch (Exception ex)
            {
                facture_transport = ByPassService_WithReturn.Current.Get<Facture_Fournisseur_TransportEditItemViewModel>(SelvoFen.App.Services.ByPassService_WithReturn_Keys.Reporting_Facture_Transporteurs);

                this.AddLoadListTask(async () =>
                {
                    // This is the same query as in the try block, but it is dated from the
                    // transport invoice, again falling back to today when no view model was
                    // returned.
                    ListEnveloppe_Dollars = (await DataAccessService.Current.Enveloppe_DollarDataStore
                     .GetNonSoldeAndDateValideItemsAsync(facture_transport?.Date_Facture.Value ?? DateTime.Today)).ToList();
                });
            }
        }

        public override async Task Initialize_1_FKAsync(Vue_Enveloppe_Dollar_Facture_Fournisseur_List item)
        {
            await base.Initialize_1_FKAsync(item);

            // The date filter can leave out the envelope that is already stored on the entity. For
            // example, if the entity points at envelope 42 and the filtered list lacks 42, that
            // row is fetched on its own and appended, so the selection below still resolves. A
            // null item skips this step.
            if (item != null && !ListEnveloppe_Dollars.Any(ed => ed.Identifiant == (item as Enveloppe_Dollar_Facture_Fournisseur).Enveloppe_Dollar))
            {
                var enveloppe_dollar = await DataAccessService.Current.Enveloppe_DollarDataStore.GetViewItemAsync((item as Enveloppe_Dollar_Facture_Fournisseur).Enveloppe_Dollar);
                ListEnveloppe_Dollars.Add(enveloppe_dollar);
            }

            // Selects the envelope matching the entity. For a null item this yields null.
            Enveloppe_Dollars = ListEnveloppe_Dollars.FirstOrDefault(x => x.Identifiant == (item as Enveloppe_Dollar_Facture_Fournisseur)?.Enveloppe_Dollar);
        }

        public override async Task Initialize_2_NNAsync(Vue_Enveloppe_Dollar_Facture_Fournisseur_List item)
        {
            await base.Initialize_2_NNAsync(item);
        }

        public override async Task Initialize_3_WhenAnyAsync(Vue_Enveloppe_Dollar_Facture_Fournisseur_List item)
        {
            await base.Initialize_3_WhenAnyAsync(item);
        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Vue_Enveloppe_Dollar_Facture_Fournisseur_List item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);
        }

        /// <summary>
        /// Writes the selected envelope's identifier onto the entity, or 0 when none is selected.
        /// </summary>
        public override Vue_Enveloppe_Dollar_Facture_Fournisseur_List ToNewEntitySpecifics(Vue_Enveloppe_Dollar_Facture_Fournisseur_List item)
        {
            (item as Enveloppe_Dollar_Facture_Fournisseur).Enveloppe_Dollar = this.Enveloppe_Dollars?.Identifiant ?? 0;

            return item;
        }
        #endregion
    }
}
