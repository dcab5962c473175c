using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using static SelvoFen.App.Rise.Mvvm.Verifications;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Vue = SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Class ViewModel for object of type Salarie_Salaire.
    /// </summary>
    public class Salarie_SalaireItemViewModel : ObservableItemViewModel<Vue_Salarie_Salaire_List, Salarie_Salaire>
    {
        /// <summary>
        /// Readonly Async method that returns an IEnumerable of Salarie_SalaireItemViewModel.
        /// </summary>
        /// <returns>IEnumerable<Salarie_SalaireItemViewModel></returns>
        public static async Task<IEnumerable<Salarie_SalaireItemViewModel>> GetItemsAsync()
        {
            // The list is sorted by Date_Debut newest first, so the most recent salary period
            // comes at the top; entries with a null Date_Debut sort last, since null orders below
            // any date.
            return (await DataAccessService.Current.Salarie_SalaireDataStore.GetViewItemsAsync())
                                            .OrderByDescending(x => x.Date_Debut)
                                            .Select(x => new Salarie_SalaireItemViewModel(x));
        }

        /// <summary>
        /// ReadOnly Async method that returns Salarie_SalaireItemViewModel corresponding to object identifier.
        /// </summary>
        /// <param name="identifiant"></param>
        /// <returns></returns>
        public static async Task<Salarie_SalaireItemViewModel> GetItemAsync(long identifiant)
        {
            // A missing identifier is not an error here: the view lookup may return null, and
            // callers receive null rather than a view model built on nothing.
            Vue_Salarie_Salaire_List currentVue_Salarie_Salaire_List = await DataAccessService.Current.Salarie_SalaireDataStore.GetViewItemAsync(identifiant);
            if (currentVue_Salarie_Salaire_List == null)
            {
                // Callers must check for null before binding the result.
                return null;
            }
            else
            {
                // Only a view row that was found is wrapped, so the item view model always has its
                // source data.
                return new Salarie_SalaireItemViewModel(currentVue_Salarie_Salaire_List);
            }
        }

        /// <summary>
        /// Constructor of the class Salarie_SalaireItemViewModel.
        /// </summary>
        public Salarie_SalaireItemViewModel() : base(null)
        {
            // EndConstructor runs after the base constructor has received a null item, so a blank
            // salary entry goes through the same finishing steps as a loaded one.
            EndConstructor();
        }

        /// <summary>
        /// Constructor of Salarie_SalaireItemViewModel from an Salarie_Salaire.
        /// </summary>
        /// <param name="item">Salarie_Salaire to initialize the view model</param>
        public Salarie_SalaireItemViewModel(Vue_Salarie_Salaire_List item) : base(item)
        {
            // Both constructors end with EndConstructor, so any setup it performs applies whether
            // or not a source row was given.
            EndConstructor();
        }

        #region Properties

        /// <summary>
        /// Identifiant
        /// </summary>
        [Reactive]
        public long Identifiant { get; set; }

        /// <summary>
        /// Salaire
        /// </summary>
        [Reactive]
        public double? Salaire { get; set; }

        /// <summary>
        /// Date_Debut
        /// </summary>
        [Reactive]
        public DateTime? Date_Debut { get; set; }

        /// <summary>
        /// Date_Fin
        /// </summary>
        [Reactive]
        public DateTime? Date_Fin { get; set; }

        /// <summary>
        /// Salarie
        /// </summary>
        [Reactive]
        public long Salarie { get; set; }


        #endregion Properties

        #region Initialisations

        /// <summary>
        /// Initialize_0_LoadListsAsync
        /// </summary>
        public override async Task Initialize_0_LoadListsAsync()
        {
            // The overrides below only defer to the base class; they keep the numbered
            // initialisation steps in place for entity-specific code in this class.
            await base.Initialize_0_LoadListsAsync();
        }

        /// <summary>
        /// Initialize_1_FKAsync
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public override async Task Initialize_1_FKAsync(Vue_Salarie_Salaire_List item)
        {
            await base.Initialize_1_FKAsync(item);
        }

        /// <summary>
        /// Initialize_2_NNAsync
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public override async Task Initialize_2_NNAsync(Vue_Salarie_Salaire_List item)
        {
            await base.Initialize_2_NNAsync(item);
        }

        /// <summary>
        /// Initialize_3_WhenAnyAsync
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public override async Task Initialize_3_WhenAnyAsync(Vue_Salarie_Salaire_List item)
        {
            await base.Initialize_3_WhenAnyAsync(item);
        }


        /// <summary>
        /// Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Vue_Salarie_Salaire_List item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);
        }

        /// <summary>
        /// Method that alow to convert the current viewmodel item to SelvoFen.Entities.Salarie_Salaire
        /// </summary>
        /// <returns></returns>
        public async Task<Salarie_Salaire> ToSalarie_SalaireEntity()
        {
            // Task.Delay(0) only keeps the method asynchronous; the conversion itself does no
            // waiting.
            await Task.Delay(0);
            // Each property is copied one to one into a new entity, so a field added to the view
            // model must also be added here or it is not carried over.
            return new Salarie_Salaire
            {
                Identifiant = this.Identifiant,
                Salaire = this.Salaire,
                Date_Debut = this.Date_Debut,
                Date_Fin = this.Date_Fin,
                Salarie = this.Salarie,
            };
        }

        #endregion Initialisations
    }
}
