/*
 * Provides the edit view model for a mail-to-send record, exposing each field as a reactive
 * verification field and writing the record through the mail data store. The base class gets the
 * key selector and the create and update title keys. The initialization step overrides do no work
 * beyond the base loading step. SaveAsync picks update or insert by the inherited IsEditing flag.
 * The records tied to a mail are fetched from the SUIVI_LAPS data store.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities;
using ReactiveUI.Fody.Helpers;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class MailToSendEditItemViewModel : SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base.ObservableEditItemViewModel<SelvoFen.Entities.MailToSend>
    {
        /// <summary>
        /// Both arguments are optional; with no item the key selector's null-conditional access
        /// yields null instead of throwing.
        /// </summary>
        public MailToSendEditItemViewModel(SelvoFen.Entities.MailToSend item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.MailToSend_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.MailToSend_Edit_Title_Update, null, identifierFromAnotherModule)
        {
            // Every field gets a fresh instance before EndConstructor() runs, so anything that
            // call does with them finds no null field.
            Identifiant = new();
            Date_Envoi = new();
            Sujet = new();
            Message = new();
            Destinataires = new();
            DestinatairesCC = new();
            NomFichier = new();
            CheminFichier = new();
            Envoye = new();
            Annule = new();
            // Kept as the last constructor statement so it runs only after all ten fields exist.
            EndConstructor();
        }

        public override async Task<IEnumerable<Vue_SUIVI_LAPS_List>> GetSuivi_LapsListAsync(MailToSend item)
        {
            // Delegates the lookup to the SUIVI_LAPS data store, passing the mail entity itself as
            // the filter.
            return await DataAccessService.Current.SUIVI_LAPSDataStore.GetSUIVI_LAPSsOfMailToSendAsync(item);
        }

        #region Properties

        [Reactive]
        public Verifications.VerificationField<long> Identifiant { get; set; }
        [Reactive]
        public Verifications.VerificationField<DateTime?> Date_Envoi { get; set; }
        [Reactive]
        public Verifications.VerificationField<string> Sujet { get; set; }
        [Reactive]
        public Verifications.VerificationField<string> Message { get; set; }
        [Reactive]
        public Verifications.VerificationField<string> Destinataires { get; set; }
        [Reactive]
        public Verifications.VerificationField<string> DestinatairesCC { get; set; }
        [Reactive]
        public Verifications.VerificationField<string> NomFichier { get; set; }
        [Reactive]
        public Verifications.VerificationField<string> CheminFichier { get; set; }
        [Reactive]
        public Verifications.VerificationField<bool> Envoye { get; set; }
        [Reactive]
        public Verifications.VerificationField<bool> Annule { get; set; }

        #endregion

        #region Initialize steps

        #region 0 - LoadLists

        /// <summary>
        /// Contains all the loading of tables of the FK's of the current entity type
        /// This method can be overriden in derived entities
        /// Those lists will serve later with the initialization of the FKitemsSource of the ViewModel
        /// </summary>
        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();
        }

        #endregion

        #region 4 - FromEntitySpecifics_AfterInitiateWhenAny

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(SelvoFen.Entities.MailToSend item)
        {
            // Performs no work and does not call the base implementation, so the base behaviour
            // for this step is replaced rather than extended.
            await Task.Delay(0);
        }

        #endregion

        #region 5 - AddVerificationRules

        /// <summary>
        /// Contains all the code necessary to the verification of the entity informations
        /// This method can be overriden in derived entities
        /// </summary>
        public override async Task Initialize_5_VerificationRules(SelvoFen.Entities.MailToSend item)
        {
            // Adds no verification rules and skips the base implementation.
            await Task.Delay(0);
        }

        #endregion
        #endregion

        #region Save

        /// <summary>
        /// Sends the inherited toAddOrUpdate entity to the store and returns the store's tuple
        /// unchanged.
        /// </summary>
        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            Tuple<bool, long> okb;

            // An existing record is updated; otherwise the same entity is inserted as new.
            if (IsEditing)
                okb = await DataAccessService.Current.MailToSendDataStore.UpdateEntityAsync(toAddOrUpdate);
            else
                okb = await DataAccessService.Current.MailToSendDataStore.AddEntityAsync(toAddOrUpdate);

            return okb;
        }

        #endregion
    }
}
