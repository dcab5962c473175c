/*
 * Wraps one row of the contact-prospect list view as a reactive item and turns it back into a
 * Contact_Prospect entity. The static factories fetch rows from
 * DataAccessService.Current.Contact_ProspectDataStore and build one item per row. Both
 * constructors hand the row, or null, to the base class and then call EndConstructor. The numbered
 * Initialize overrides only call the base steps and add none of their own.
 * ToContact_ProspectEntity copies the seven reactive properties into a new entity for saving.
 */
using System.Collections.Generic;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;

using System.Linq;
using System.Reactive.Linq;

using System.Threading.Tasks;
using SelvoFen.Entities_Lists;
using SelvoFen.App.Services;
using SelvoFen.Entities;


namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Contact_ProspectItemViewModel : ObservableItemViewModel<Vue_Contact_Prospect_List, Contact_Prospect>
    {
        /// <summary>
        /// Select is deferred, so the items are built only when the result is enumerated, and each
        /// new enumeration builds fresh instances.
        /// </summary>
        public static async Task<IEnumerable<Contact_ProspectItemViewModel>> GetItemsAsync()
        {
            var businessEntities = await DataAccessService.Current.Contact_ProspectDataStore.GetViewItemsAsync();
            return businessEntities.Select(x => { return new Contact_ProspectItemViewModel(x); });
        }

        /// <summary>
        /// Returns null rather than an empty item when the store finds no row for the identifiant.
        /// </summary>
        public static async Task<Contact_ProspectItemViewModel> GetItemAsync(long identifiant)
        {
            var businessEntity = await DataAccessService.Current.Contact_ProspectDataStore.GetViewItemAsync(identifiant);
            return (businessEntity == null ? null : new Contact_ProspectItemViewModel( businessEntity));
        }

        /// <summary>
        /// The parameterless form passes a null row to the base, so the item starts without source
        /// data.
        /// </summary>
        public Contact_ProspectItemViewModel() : base(null) { EndConstructor(); }
        public Contact_ProspectItemViewModel(Vue_Contact_Prospect_List item) : base(item) { EndConstructor(); }
        

        // Informations
        [Reactive] public long Identifiant { get; set; }
        [Reactive] public string Nom { get; set; }
        [Reactive] public string Prenom { get; set; }
        [Reactive] public string Poste { get; set; }
        [Reactive] public string Email { get; set; }
        [Reactive] public string Telephone { get; set; }
        [Reactive] public long Suivi_Commercial { get; set; }


        #region specificlists


        // Defines the initialize steps specific for this entity

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();
        }

        #endregion specificlists

        // Defines the initialize steps specific for this entity
        #region Initializers

        public override async Task Initialize_1_FKAsync(Vue_Contact_Prospect_List item)
        {
            await base.Initialize_1_FKAsync(item);
        }

        public override async Task Initialize_2_NNAsync(Vue_Contact_Prospect_List item)
        {
            await base.Initialize_2_NNAsync(item);
        }

        public override async Task Initialize_3_WhenAnyAsync(Vue_Contact_Prospect_List item)
        {
            await base.Initialize_3_WhenAnyAsync(item);
        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Vue_Contact_Prospect_List item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);
        }

        #endregion Initializers


        #region Save

        /// <summary>
        /// Task.Delay(0) returns an already completed task, so this method completes synchronously.
        /// All seven reactive properties are copied, including Identifiant and Suivi_Commercial, so
        /// the entity carries the item's key.
        /// </summary>
        public async Task<Contact_Prospect> ToContact_ProspectEntity()
        {
            await Task.Delay(0);
            return new Contact_Prospect()
            {
                Identifiant = Identifiant,
                Nom = Nom,
                Prenom = Prenom, 
                Poste = Poste,
                Telephone = Telephone, 
                Email = Email, 
                Suivi_Commercial = Suivi_Commercial,
            };
        }

        #endregion Save

    }
}
