/*
 * Wraps one row that links an article to a packaging material, with its weight in grams, as a
 * reactive item view model. Both constructors fetch the article being edited from
 * ByPassService_WithReturn under the Article key, then finish construction. The load step fetches
 * every packaging material. The foreign-key step picks the material whose Identifiant matches the
 * row. ToNewEntitySpecifics writes the selected material's Identifiant back into the row.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Services;
using SelvoFen.Attributes;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using ReactiveUI.Fody.Helpers;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

using System.Reactive;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Article_Emballage_MateriauxItemViewModel : ObservableItemViewModel<Vue_Article_Emballage_Materiaux_List, Article_Emballage_Materiaux>
    {
        // Partie Generé : Tous vos ajouts doivent être fait À LA FIN de cette classe

        private ArticleEditItemViewModel article_parent;

        /// <summary>
        /// Wraps each view row from the data store in its own item view model. Select is lazy, so
        /// enumerating the result twice builds new wrapper instances each time.
        /// </summary>
        public static async Task<IEnumerable<Article_Emballage_MateriauxItemViewModel>> GetItemsAsync()
        {
            var x = await DataAccessService.Current.Article_Emballage_MateriauxDataStore.GetViewItemsAsync();
            return x.Select((x) => new Article_Emballage_MateriauxItemViewModel(x));
        }

        public static async Task<Article_Emballage_MateriauxItemViewModel?> GetItemAsync(long identifiant)
        {
            // Returns null instead of a wrapper when the store finds no row for identifiant.
            Vue_Article_Emballage_Materiaux_List? x = await DataAccessService.Current.Article_Emballage_MateriauxDataStore.GetViewItemAsync(identifiant); return x == null ? null : new Article_Emballage_MateriauxItemViewModel(x);
        }

        /// <summary>
        /// Passes null to the base as the wrapped row, giving a blank item with no source row.
        /// </summary>
        public Article_Emballage_MateriauxItemViewModel() : base(null)
        {
            article_parent = ByPassService_WithReturn.Current.Get<ArticleEditItemViewModel>(ByPassService_WithReturn_Keys.Article);
            EndConstructor();
        }

        public Article_Emballage_MateriauxItemViewModel(Vue_Article_Emballage_Materiaux_List item) : base(item)
        {
            
            article_parent = ByPassService_WithReturn.Current.Get<ArticleEditItemViewModel>(ByPassService_WithReturn_Keys.Article);
            EndConstructor();
        }

        [Reactive] public long Identifiant { get; set; }
        [Reactive] public long? Emballage_Materiaux { get; set; }
        [Reactive] public long? Article { get; set; }
        [Reactive] public double Poids_Grammes { get; set; }

        /// <summary>
        /// Selected packaging material, set by Initialize_1_FKAsync and read by
        /// ToNewEntitySpecifics.
        /// </summary>
        [Reactive][Hide(true)] public Vue_Emballage_Materiaux_List? Emballage_Materiauxs { get; set; }
        [Reactive][Hide(true)] public List<Vue_Emballage_Materiaux_List>? ListEmballage_Materiaux { get; set; }

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();
            
            // Queues the load instead of awaiting it here, so it runs among the base class's
            // load-list tasks. Each run replaces the whole list.
            AddLoadListTask(async () => ListEmballage_Materiaux = (await DataAccessService.Current.Emballage_MateriauxDataStore.GetViewItemsAsync()).ToList());
        }

        public override async  Task Initialize_1_FKAsync(Vue_Article_Emballage_Materiaux_List item)
        {
            await base.Initialize_1_FKAsync(item);
            
            // Reads the list that the queued load task assigns. A missing row or foreign key
            // compares against 0. For a row whose Emballage_Materiaux is 7, the material with
            // Identifiant 7 is selected; with null, the result is null unless some material has
            // Identifiant 0.
            Emballage_Materiauxs = this.ListEmballage_Materiaux.FirstOrDefault(x => x.Identifiant == (item?.Emballage_Materiaux ?? 0));
        }

        public override async Task Initialize_2_NNAsync(Vue_Article_Emballage_Materiaux_List item)
        {
            await base.Initialize_2_NNAsync(item);
        }

        public override async Task Initialize_3_WhenAnyAsync(Vue_Article_Emballage_Materiaux_List item)
        {
            await base.Initialize_3_WhenAnyAsync(item);
        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Vue_Article_Emballage_Materiaux_List item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);
        }

        public override Vue_Article_Emballage_Materiaux_List ToNewEntitySpecifics(Vue_Article_Emballage_Materiaux_List item)
        {
            // A cleared selection stores null as the foreign key rather than keeping the earlier
            // value.
            item.Emballage_Materiaux = Emballage_Materiauxs?.Identifiant;
            return item;
        }
        // Fin partie Generé

        // Ajoutez vos ajouts à partir de cette ligne
    }
}
