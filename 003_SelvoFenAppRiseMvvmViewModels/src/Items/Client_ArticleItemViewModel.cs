/*
 * Holds the editable state of one client-article link and keeps its Article id in step with an
 * article chosen from a list. The article list is loaded as a task during the first initialization
 * step, reusing the list held by the enterprise edit view model when the bypass service provides
 * one. The foreign-key step then picks the listed article whose Identifiant matches the entity's
 * Article. A subscription on the selection copies its id into Article, and the chosen id is
 * written back when a new entity is built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;

using Telerik.Windows.Controls;
using SelvoFen.Strings;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using SelvoFen.Attributes;
using SelvoFen.App.DataStores;
using SelvoFen.App.Services;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Client_ArticleItemViewModel : ObservableItemViewModel<
        Vue_Client_Article_List, 
        Client_Article>
    { 
        public Client_ArticleItemViewModel() : base(null) 
        {
            EndConstructor();
        }

        public Client_ArticleItemViewModel(Vue_Client_Article_List item) : base(item) 
        { 
            EndConstructor();
        }
        
        [Reactive]
        public Int64 Identifiant { get; set; }
        [Reactive]
        public Int64 Client { get; set; }
        [Reactive]
        public Int64 Article { get; set; }
        [Reactive]
        public string? Code_Article_Client { get; set; }

        [Reactive]
        public string? MappedInformation_Client { get; set; }
        [Reactive]
        public string? MappedInformation_Article { get; set; }

        [Reactive]
        [Hide(true)]
        public Vue_Article_List_Light Article_Selected { get; set; }


        [Reactive]
        [Hide(true)]
        public List<Vue_Article_List_Light> ListArticles { get; set; }

        /// <summary>
        /// The registered task reads the article list from the enterprise edit view model when one
        /// is available through the bypass service, so child rows can share that list.
        /// </summary>
        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            AddLoadListTask(async () =>
            {
                var _tmpListArticles = ByPassService_WithReturn.Current.Get<EntrepriseEditItemViewModel>(ByPassService_WithReturn_Keys.ChangeView_EntrepriseEditItem)?.forChildrenToOptimize_List_Articles;

                // The data store is queried only when the bypass service gave no list, through
                // either a missing view model or a null list.
                _tmpListArticles ??= (await DataAccessService.Current.ArticleDataStore.GetLightItemsAsync()).ToList();

                ListArticles = _tmpListArticles;

            });

        }

        public override async Task Initialize_1_FKAsync(Vue_Client_Article_List item)
        {
            await base.Initialize_1_FKAsync(item);
            // A null item or an Article of 0 searches for Identifiant 0; FirstOrDefault yields
            // null when nothing matches, leaving no article selected.
            Article_Selected = ListArticles.FirstOrDefault(x=>x.Identifiant == (item?.Article ?? 0));
        }

        public override async Task Initialize_2_NNAsync(Vue_Client_Article_List item)
        {
            await base.Initialize_2_NNAsync(item);
        }

        public override async Task Initialize_3_WhenAnyAsync(Vue_Client_Article_List item)
        {
            await base.Initialize_3_WhenAnyAsync(item);
            this.WhenAnyValue(x => x.Article_Selected).Subscribe(x =>
            {
                if (x is not null)
                {

                    // The selection is rejected when the enterprise's ListArticle already has a
                    // row with that article, e.g. choosing article 12 while a row with Article 12
                    // exists.
                    if (ByPassService_WithReturn.Current.Get<EntrepriseEditItemViewModel>(ByPassService_WithReturn_Keys.ChangeView_EntrepriseEditItem)?.ListArticle?.Any(arti => arti.Article == x.Identifiant)??false) 
                    { 
                        // Setting null re-enters this subscription, where the null check ignores
                        // it, so Article keeps its previous value.
                        Article_Selected = null; return; 
                    }
                    Article = Article_Selected.Identifiant;
                }
            });
            
        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Vue_Client_Article_List item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);

        }

        public override Vue_Client_Article_List ToNewEntitySpecifics(Vue_Client_Article_List item)
        {

            // With no article selected, the entity's Article is written as 0.
            item.Article = Article_Selected?.Identifiant??0;
            return item;
        }
    }
}
