/*
 * Wraps one packaging-material price-per-kilo view row in a reactive view model and converts
 * edited values back into an entity. The static factories read rows from the shared data store and
 * wrap each one. The bound properties hold the editable values, and
 * ToPrix_Euro_Kilo_Emballage_MateriauxEntity copies them into a fresh entity.
 */
using SelvoFen.App.DataStores;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using SelvoFen.App.Services;
using ReactiveUI.Fody.Helpers;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Prix_Euro_Kilo_Emballage_MateriauxItemViewModel : ObservableItemViewModel<Vue_Prix_Euro_Kilo_Emballage_Materiaux_List, Prix_Euro_Kilo_Emballage_Materiaux>
    {
        public static async Task<IEnumerable<Prix_Euro_Kilo_Emballage_MateriauxItemViewModel>> GetItemsAsync()
        {
            // Rows are sorted newest Date_Debut first, and rows with a null Date_Debut sort last.
            // The Select is lazy, so each enumeration of the result builds new view model
            // instances.
            return (await DataAccessService.Current.Prix_Euro_Kilo_Emballage_MateriauxDataStore.GetViewItemsAsync(false)).OrderByDescending(x => x.Date_Debut).Select(x =>
                new Prix_Euro_Kilo_Emballage_MateriauxItemViewModel(x));
        }
        public static async Task<Prix_Euro_Kilo_Emballage_MateriauxItemViewModel> GetItemAsync(long identifiant)
        {
            var item = await DataAccessService.Current.Prix_Euro_Kilo_Emballage_MateriauxDataStore.GetViewItemAsync(identifiant, false);
            // Returns null instead of wrapping null when the store finds no row for the
            // identifier.
            return item == null ? null : new Prix_Euro_Kilo_Emballage_MateriauxItemViewModel(item);
        }

        // Constructeurs
        public Prix_Euro_Kilo_Emballage_MateriauxItemViewModel() : base(null)
        {

            EndConstructor();
        }
        /// <summary>
        /// Both constructors pass their row, or null for the parameterless one, to the base and
        /// then call EndConstructor.
        /// </summary>
        public Prix_Euro_Kilo_Emballage_MateriauxItemViewModel(Vue_Prix_Euro_Kilo_Emballage_Materiaux_List item)
            : base(item)
        {

            EndConstructor();
        }

        #region Binding Properties
        #region Standards
        // Standard Binding properties, managed by ORM wizard. - Beginning
        [Reactive] public long Identifiant { get; set; }
        [Reactive] public double? Montant { get; set; }
        [Reactive] public DateTime? Date_Debut { get; set; }
        [Reactive] public DateTime? Date_Fin { get; set; }
        [Reactive] public long Emballage_Materiaux { get; set; }
        [Reactive] public bool PRO { get; set; }
        #endregion
        #endregion

        #region Initialize
        /// <summary>
        /// Each Initialize override only awaits its base implementation, so all of their behaviour
        /// comes from the base class.
        /// </summary>
        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();
        }
        public override async Task Initialize_1_FKAsync(Vue_Prix_Euro_Kilo_Emballage_Materiaux_List item)
        {
            await base.Initialize_1_FKAsync(item);
        }
        public override async Task Initialize_2_NNAsync(Vue_Prix_Euro_Kilo_Emballage_Materiaux_List item)
        {
            await base.Initialize_2_NNAsync(item);
        }
        public override async Task Initialize_3_WhenAnyAsync(Vue_Prix_Euro_Kilo_Emballage_Materiaux_List item)
        {
            await base.Initialize_3_WhenAnyAsync(item);
        }
        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Vue_Prix_Euro_Kilo_Emballage_Materiaux_List item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);
        }
        #endregion

        public async Task<Prix_Euro_Kilo_Emballage_Materiaux> ToPrix_Euro_Kilo_Emballage_MateriauxEntity()
        {
            // Task.Delay(0) returns an already completed task, so this method runs synchronously
            // and returns a completed Task.
            await Task.Delay(0);
            // Builds a new entity on each call from the current values of Identifiant, Montant,
            // Date_Debut, Date_Fin and Emballage_Materiaux.
            return new Prix_Euro_Kilo_Emballage_Materiaux()
            {
                Identifiant = this.Identifiant,
        Montant = this.Montant,
        Date_Debut = this.Date_Debut,
        Date_Fin = this.Date_Fin,
        Emballage_Materiaux = this.Emballage_Materiaux,
            };
        }
    }
}
