/*
 * Wraps one characteristic-to-article link row in a reactive item view model that lets the user
 * pick a characteristic from a loaded list. The static helpers read rows from the data store and
 * wrap each one. Loading happens through the Initialize_ overrides: step 0 registers the fetch of
 * every characteristic, step 1 picks the matching entry, and step 3 copies the picked entry's
 * category text into MappedInformation_Categorie_Caracteristique whenever the selection changes.
 * ToNewEntitySpecifics writes the picked identifier back into the row, and each constructor reads
 * the parent article view model from ByPassService_WithReturn.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Attributes;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Article_CaracteristiqueItemViewModel : ObservableItemViewModel<Vue_Article_Caracteristique_List, Article_Caracteristique>
    {
        #region Static Methods

        /// <summary>
        /// Select is deferred, so each enumeration of the result builds new view models, and each
        /// of them fetches the parent article again in its constructor.
        /// </summary>
        public static async Task<IEnumerable<Article_CaracteristiqueItemViewModel>> GetItemsAsync()
        {
            IEnumerable<Vue_Article_Caracteristique_List> items = await DataAccessService.Current.Article_CaracteristiqueDataStore.GetViewItemsAsync();

            return items.Select(x => { return new Article_CaracteristiqueItemViewModel(x); });
        }

        /// <summary>
        /// A missing row gives null rather than a view model with no backing item.
        /// </summary>
        public static async Task<Article_CaracteristiqueItemViewModel> GetItemAsync(long identifiant)
        {
            Vue_Article_Caracteristique_List item = await DataAccessService.Current.Article_CaracteristiqueDataStore.GetViewItemAsync(identifiant);

            return item == null ? null : new Article_CaracteristiqueItemViewModel(item);
        }

        #endregion Static Methods

        #region Attributes

        /// <summary>
        /// Looked up by key in the shared bypass store. If nothing is stored under that key when
        /// this object is built, the field gets whatever Get returns for a missing key.
        /// </summary>
        private ArticleEditItemViewModel article_parent;

        #endregion Attributes

        #region Constructors

        /// <summary>
        /// The parameterless form passes null to the base, which gives a view model with no backing
        /// row.
        /// </summary>
        public Article_CaracteristiqueItemViewModel() : base(null)
        {
            article_parent = ByPassService_WithReturn.Current.Get<ArticleEditItemViewModel>(ByPassService_WithReturn_Keys.ByPass_Key_Current_Article_ParentViewModel);

            EndConstructor();
        }

        /// <summary>
        /// Both constructors resolve the parent before calling EndConstructor, so the field is set
        /// however the object is created.
        /// </summary>
        public Article_CaracteristiqueItemViewModel(Vue_Article_Caracteristique_List item) : base(item)
        {
            article_parent = ByPassService_WithReturn.Current.Get<ArticleEditItemViewModel>(ByPassService_WithReturn_Keys.ByPass_Key_Current_Article_ParentViewModel);

            EndConstructor();
        }

        #endregion Constructors

        #region Properties

        [Reactive]
        public long Identifiant { get; set; }
        [Reactive]
        public long? Caracteristique { get; set; }
        [Reactive]
        public long? Article { get; set; }
        [Reactive]
        public string Valeur { get; set; }
        [Reactive]
        public string Valeur_En { get; set; }
        [Reactive]
        public string MappedInformation_Categorie_Caracteristique { get; set; }
        [Reactive, Hide(true)]
        public Vue_Caracteristique_List Caracteristiques { get; set; }
        [Reactive, Hide(true)]
        public List<Vue_Caracteristique_List> ListCaracteristique { get; set; }

        #endregion Properties

        #region Methods

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            // This only registers the fetch. The list is filled when the base class runs its
            // registered load tasks, not at this call.
            AddLoadListTask(async () =>
            {
                ListCaracteristique = (await DataAccessService.Current.CaracteristiqueDataStore.GetViewItemsAsync()).ToList();
            });
        }

        public override async Task Initialize_1_FKAsync(Vue_Article_Caracteristique_List item)
        {
            await base.Initialize_1_FKAsync(item);

            // This reads ListCaracteristique, so the registered load must have finished first; on
            // a null list FirstOrDefault throws. When item or its Caracteristique is null, the
            // lookup searches for identifier 0, which gives null unless a characteristic has that
            // identifier.
            Caracteristiques = ListCaracteristique.FirstOrDefault(x => x.Identifiant == (item?.Caracteristique ?? 0));
        }

        public override async Task Initialize_2_NNAsync(Vue_Article_Caracteristique_List item)
        {
            await base.Initialize_2_NNAsync(item);
        }

        public override async Task Initialize_3_WhenAnyAsync(Vue_Article_Caracteristique_List item)
        {
            await base.Initialize_3_WhenAnyAsync(item);

            // WhenAnyValue also emits the current value when the subscription starts, so the
            // category text is set at once from the selection made in step 1. It is then kept in
            // step with each later change.
            this.WhenAnyValue(x => x.Caracteristiques).Subscribe(async x =>
            {
                MappedInformation_Categorie_Caracteristique = Caracteristiques?.MappedInformation_Categorie_Caracteristique;
            });
        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Vue_Article_Caracteristique_List item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);
        }

        public override Vue_Article_Caracteristique_List ToNewEntitySpecifics(Vue_Article_Caracteristique_List item)
        {
             // When no characteristic is picked, the row's Caracteristique becomes null.
             item.Caracteristique = Caracteristiques?.Identifiant;


            return item;
        }



        #endregion Methods
    }
}
