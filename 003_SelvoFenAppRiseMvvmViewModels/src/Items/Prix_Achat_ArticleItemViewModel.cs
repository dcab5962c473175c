/*
 * View model for an article purchase price. Static loaders wrap rows from
 * Prix_Achat_ArticleDataStore into view models, and ToPrix_Achat_ArticleEntity copies the five
 * reactive fields into a new Prix_Achat_Article. The Initialize overrides add nothing beyond
 * awaiting their base stages.
 */
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Controls;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using ReactiveUI;
using Telerik.Windows.Controls;
using System.Reactive.Linq; using SelvoFen.Strings;
namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Le ViewModel de Prix_Achat_Article
    /// </summary>
    public class Prix_Achat_ArticleItemViewModel : ObservableItemViewModel<Vue_Prix_Achat_Article_List, Prix_Achat_Article>
    {
        #region IViewModel
        /// <summary>
        /// Récupère les Prix_Achat_ArticleItemViewModel
        /// </summary>
        /// <returns>Les Prix_Achat_ArticleItemViewModel</returns>
        public static async Task<IEnumerable<Prix_Achat_ArticleItemViewModel>> GetItemsAsync()
        {
            // Sorted by Date_Debut, newest first. The default comparer ranks a null date below any
            // date, so undated rows come last. Select is deferred, so each enumeration of the
            // result builds fresh view model instances.
            return (await DataAccessService.Current.Prix_Achat_ArticleDataStore.GetViewItemsAsync()).OrderByDescending(x => x.Date_Debut).Select(x => new Prix_Achat_ArticleItemViewModel(x));
        }

        /// <summary>
        /// Récupère le Prix_Achat_ArticleItemViewModel identifié par identifiant
        /// </summary>
        /// <param name="identifiant">L'identifiant discriminant du Prix_Achat_ArticleItemViewModel</param>
        /// <returns>Le Prix_Achat_ArticleItemViewModel</returns>
        public static async Task<Prix_Achat_ArticleItemViewModel> GetItemAsync(long identifiant)
        {
            Vue_Prix_Achat_Article_List item = await DataAccessService.Current.Prix_Achat_ArticleDataStore.GetViewItemAsync(identifiant);

            // An identifiant the store does not find yields null rather than a view model.
            return item == null ? null : new Prix_Achat_ArticleItemViewModel(item);
        }

        /// <summary>
        /// Crée un nouveau Prix_Achat_ArticleItemViewModel
        /// </summary>
        public Prix_Achat_ArticleItemViewModel() : base(null)
        { EndConstructor(); }

        /// <summary>
        /// Crée un nouveau Prix_Achat_ArticleItemViewModel à partir d'un Prix_Achat_Article
        /// </summary>
        public Prix_Achat_ArticleItemViewModel(Vue_Prix_Achat_Article_List item) : base(item)
        { EndConstructor(); }

        #endregion IViewModel

        /// <summary>
        /// Holds 0 on a new instance until something assigns it, and is copied as is into the
        /// entity.
        /// </summary>
        [Reactive]
        public long Identifiant { get; set; }

        [Reactive]
        public double? Montant { get; set; }

        [Reactive]
        public DateTime? Date_Debut { get; set; }

        [Reactive]
        public DateTime? Date_Fin { get; set; }

        [Reactive]
        public long Article { get; set; }

        /// <summary>
        /// Like the four overrides below, this only awaits the base stage. An override that adds
        /// work should keep the base call first, as GroupeItemViewModel does.
        /// </summary>
        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();
        }

        public override async Task Initialize_1_FKAsync(Vue_Prix_Achat_Article_List item)
        {
            await base.Initialize_1_FKAsync(item);
        }

        public override async Task Initialize_2_NNAsync(Vue_Prix_Achat_Article_List item)
        {
            await base.Initialize_2_NNAsync(item);
        }

        public override async Task Initialize_3_WhenAnyAsync(Vue_Prix_Achat_Article_List item)
        {
            await base.Initialize_3_WhenAnyAsync(item);
        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Vue_Prix_Achat_Article_List item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);
        }

        public async Task<Prix_Achat_Article> ToPrix_Achat_ArticleEntity()
        {
            // Task.Delay(0) returns an already completed task, so the method finishes
            // synchronously and its Task is complete on return.
            await Task.Delay(0);
            // Builds a new entity on each call from the current property values, so edits made
            // after the call do not reach the returned object. A null Montant or date is copied as
            // null.
            return new Prix_Achat_Article
            {
                Identifiant = Identifiant,
                Montant = Montant,
                Date_Debut = Date_Debut,
                Date_Fin = Date_Fin,
                Article = Article
            };
        }
    }
}
