/*
 * Wraps one record linked to an article as an observable grid row and keeps its Montant in step
 * with its Valeur and Type_Valeur. The static loaders turn view records from the data store into
 * row view models. Both constructors fetch the owning ArticleEditItemViewModel from
 * ByPassService_WithReturn and keep it, because the amount calculation reads its Prix_Achat and
 * each later amount change calls back into it. The initialize overrides load the list of types,
 * select the matching one, and then subscribe to changes. ToNewEntitySpecifics writes the chosen
 * type's identifier back into the record.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Enums;
using SelvoFen.App.Extensions;
using SelvoFen.App.Services;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.Attributes;
using SelvoFen.Extensions;
using SelvoFen.Helpers;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Microsoft.Win32;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls.Primitives;
using SocketMobile.Capture;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities;
namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class FAF_ArticleItemViewModel : ObservableItemViewModel<Vue_FAF_Article_List, FAF_Article>
    {
        public static async Task<IEnumerable<FAF_ArticleItemViewModel>> GetItemsAsync()
        {
            IEnumerable<Vue_FAF_Article_List> items = await DataAccessService.Current.FAF_ArticleDataStore.GetViewItemsAsync();
            // Select is lazy, so a new row view model is built for each record every time the
            // returned sequence is enumerated.
            return items.Select(x => new FAF_ArticleItemViewModel(x));
        }
        public static async Task<FAF_ArticleItemViewModel> GetItemAsync(long identifiant)
        {
            var item = await DataAccessService.Current.FAF_ArticleDataStore.GetViewItemAsync(identifiant);
            // Returns null when the data store finds no record for the identifier, instead of
            // wrapping a null record.
            return item is null ? null : new FAF_ArticleItemViewModel(item);
        }
        #region Parent
        /// <summary>
        /// The owning article editor, or null if the lookup returned none. It supplies Prix_Achat
        /// for percentage amounts and is told to recalculate when Montant changes.
        /// </summary>
        ArticleEditItemViewModel article_parent;
        #endregion
    
        #region Variables Déclarations
        
        private long identifiant;
        private long? type_FAF;
        private long? article;
        private double? valeur;
        private bool? type_Valeur;
        private double? montant;
        private string description;
        private string mappedInformation_Article;
        private string mappedInformation_Type_FAF;
        private string mappedInformation_IsRep;
        /// <summary>
        /// The type currently chosen from ListType_FAF; ToNewEntitySpecifics writes its Identifiant
        /// back into the record.
        /// </summary>
        private Vue_Type_FAF_List type_FAFs;
        /// <summary>
        /// All available types, filled by the load task registered in Initialize_0_LoadListsAsync
        /// and searched by Initialize_1_FKAsync.
        /// </summary>
        private List<Vue_Type_FAF_List> listType_FAF;
        
        [Reactive]
        public  long Identifiant
        {
            get { return identifiant; }
            set { this.RaiseAndSetIfChanged(ref identifiant, value); }
        }
        /// <summary>
        /// Nom de l'affichage : Type_FAF - Type_FAF ; TAG BDD : Type_FAF
        /// </summary>
        [Reactive]
        public  long? Type_FAF
        {
            get { return type_FAF; }
            set { this.RaiseAndSetIfChanged(ref type_FAF, value); }
        }
        /// <summary>
        /// Nom de l'affichage : Article - Article ; TAG BDD : Article
        /// </summary>
        [Reactive]
        public  long? Article
        {
            get { return article; }
            set { this.RaiseAndSetIfChanged(ref article, value); }
        }
        /// <summary>
        /// Nom de l'affichage : Valeur - Valeur ; TAG BDD : Valeur
        /// </summary>
        [Reactive]
        public  double? Valeur
        {
            get { return valeur; }
            set { this.RaiseAndSetIfChanged(ref valeur, value); }
        }
        /// <summary>
        /// Nom de l'affichage : Type_Valeur - Type_Valeur ; TAG BDD : Type_Valeur
        /// </summary>
        [Reactive]
        public  bool? Type_Valeur
        {
            get { return type_Valeur; }
            set { this.RaiseAndSetIfChanged(ref type_Valeur, value); }
        }
        /// <summary>
        /// Nom de l'affichage : Montant - Montant ; TAG BDD : Montant
        /// </summary>
        [Reactive]
        public  double? Montant
        {
            get { return montant; }
            set { this.RaiseAndSetIfChanged(ref montant, value); }
        }
        /// <summary>
        /// Nom de l'affichage : Description - Description ; TAG BDD : Description
        /// </summary>
        [Reactive]
        public  string Description
        {
            get { return description; }
            set { this.RaiseAndSetIfChanged(ref description, value); }
        }
        
        [Reactive]
        public  string MappedInformation_Article
        {
            get { return mappedInformation_Article; }
            set { this.RaiseAndSetIfChanged(ref mappedInformation_Article, value); }
        }
        [Reactive]
        public  string MappedInformation_Type_FAF
        {
            get { return mappedInformation_Type_FAF; }
            set { this.RaiseAndSetIfChanged(ref mappedInformation_Type_FAF, value); }
        }
        [Reactive]
        public  string MappedInformation_IsRep
        {
            get { return mappedInformation_IsRep; }
            set { this.RaiseAndSetIfChanged(ref mappedInformation_IsRep, value); }
        }
        
        [Reactive]
        [Hide(true)]
        public  Vue_Type_FAF_List Type_FAFs
        {
            get { return type_FAFs; }
            set { this.RaiseAndSetIfChanged(ref type_FAFs, value); }
        }
        [Reactive]
        [Hide(true)]
        public  List<Vue_Type_FAF_List> ListType_FAF
        {
            get { return listType_FAF; }
            set { this.RaiseAndSetIfChanged(ref listType_FAF, value); }
        }
        #endregion
        #region Constructor 
        /// <summary>
        /// Passes null as the source record to the base, but it still looks up the parent the same
        /// way as the other constructor.
        /// </summary>
        public FAF_ArticleItemViewModel() : base(null)
        {
            this.article_parent = ByPassService_WithReturn.Current.Get<ArticleEditItemViewModel>(ByPassService_WithReturn_Keys.EditingDatagridCell_AddingNewItem_From_ArticleEditItemViewModel);
            EndConstructor();
        }
        public FAF_ArticleItemViewModel(Vue_FAF_Article_List item) : base(item)
        {
            this.article_parent = ByPassService_WithReturn.Current.Get<ArticleEditItemViewModel>(ByPassService_WithReturn_Keys.EditingDatagridCell_AddingNewItem_From_ArticleEditItemViewModel);
            EndConstructor();
        }
        #endregion
        #region Async
        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();
    
            // The lambda is handed to AddLoadListTask rather than awaited here, so ListType_FAF is
            // only set once that task runs.
            AddLoadListTask(async () =>
            {
                ListType_FAF = (await DataAccessService.Current.Type_FAFDataStore.GetViewItemsAsync()).ToList();
            });
        }
        public override async Task Initialize_1_FKAsync(Vue_FAF_Article_List item)
        {
            await base.Initialize_1_FKAsync(item);
            // Expects ListType_FAF to be filled already, because FirstOrDefault on a null list
            // throws. A null item or a null Type_FAF becomes 0, so it matches only a type whose
            // Identifiant is 0, and otherwise Type_FAFs is null.
            Type_FAFs = ListType_FAF.FirstOrDefault(x => x.Identifiant == (item?.Type_FAF).GetValueOrDefault());
        }
        public override async Task Initialize_2_NNAsync(Vue_FAF_Article_List item)
        {
            await base.Initialize_2_NNAsync(item);
        }
        public override async Task Initialize_3_WhenAnyAsync(Vue_FAF_Article_List item)
        {
            await base.Initialize_3_WhenAnyAsync(item);
    
            // WhenAnyValue emits the current value as soon as it is subscribed, and Skip(1) drops
            // that first value so that loading a row does not make the parent recalculate. Any
            // later change to Montant, including one made by the recalculation below, does reach
            // the parent.
            this.WhenAnyValue(x => x.Montant).Skip(1).Subscribe(async x =>
            {
                if (article_parent != null)
                {
                    await article_parent?.RecalculateFAF_Change();
                }
            });
            // This subscription has no Skip, so it also runs once right away with the loaded
            // values. If that recomputed Montant differs from the loaded one, the Montant
            // subscription above passes the change on to the parent.
            this.WhenAnyValue(x => x.Type_Valeur, x => x.Valeur).Subscribe(async x =>
            {
                await RecalculMontants(x.Item1, x.Item2);
            });
        }
        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Vue_FAF_Article_List item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);
        }
        public override Vue_FAF_Article_List ToNewEntitySpecifics(Vue_FAF_Article_List item)
        {
            // If no type is selected, null is written, which clears the record's Type_FAF.
            item.Type_FAF = Type_FAFs?.Identifiant;
            return item;
        }
        #endregion
        /// <summary>
        /// Takes the two values from the subscription instead of reading the properties, so it uses
        /// the pair that caused the change.
        /// </summary>
        public async Task RecalculMontants(bool? type_valeur, double? valeur)
        {
            // Delay(0) returns a task that has already completed, so this line adds no real wait.
            await Task.Delay(0);
            // When Type_Valeur is null, Montant is 0. When it is false, Valeur is used as-is, and
            // Montant becomes null if Valeur is null. When it is true, Valeur is a percentage of
            // the parent's Prix_Achat: with a price of 80 and a Valeur of 15, Montant is 80 × 0.15
            // = 12. A missing parent, a missing price or a null Valeur each count as 0 here.
            Montant = type_valeur == null ? 0 : type_valeur == false ? valeur : (article_parent?.Prix_Achat?.Value).GetValueOrDefault() * (valeur.GetValueOrDefault() / 100);
        }
    }
}
