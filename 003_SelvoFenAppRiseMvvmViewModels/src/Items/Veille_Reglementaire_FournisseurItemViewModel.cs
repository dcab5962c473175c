/*
 * Wraps rows of the supplier regulatory-watch view as reactive item view models, and also serves
 * as a loader for them. The static helpers wrap either every view row or a single one by
 * identifier. During initialization, step 0 queues a task that loads the supplier list, and step 1
 * uses that list to resolve the row's supplier key into a selected entry. ToNewEntitySpecifics
 * later writes the selected supplier and the editable fields back onto the view row. Step 1
 * therefore depends on the step 0 load having finished.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Veille_Reglementaire_FournisseurItemViewModel : ObservableItemViewModel<SelvoFen.Entities_Lists.Vue_Veille_Reglementaire_Fournisseur_List, Veille_Reglementaire_Fournisseur>
    {
        public static async Task<IEnumerable<Veille_Reglementaire_FournisseurItemViewModel>> GetItemsAsync()
        {
            IEnumerable<Vue_Veille_Reglementaire_Fournisseur_List> items = await DataAccessService.Current.Veille_Reglementaire_FournisseurDataStore.GetViewItemsAsync();

            // Select is lazy, so every enumeration of the result builds new view model instances
            // from the loaded rows.
            return items.Select(x => new Veille_Reglementaire_FournisseurItemViewModel(x));
        }

        public static async Task<Veille_Reglementaire_FournisseurItemViewModel> GetItemAsync(long identifiant)
        {
            Vue_Veille_Reglementaire_Fournisseur_List item = await DataAccessService.Current.Veille_Reglementaire_FournisseurDataStore.GetViewItemAsync(identifiant);

            // A missing row gives null rather than a view model around an empty item.
            return item == null ? null : new Veille_Reglementaire_FournisseurItemViewModel(item);
        }

        public Veille_Reglementaire_FournisseurItemViewModel() : base() { EndConstructor(); }
        public Veille_Reglementaire_FournisseurItemViewModel(SelvoFen.Entities_Lists.Vue_Veille_Reglementaire_Fournisseur_List item) : base(item) { EndConstructor(); }

        #region Properties

        [Reactive]
        public long Identifiant { get; set; }

        [Reactive]
        public DateTime? Date_Retour { get; set; }

        [Reactive]
        public DateTime? Date_Envoi { get; set; }

        [Reactive]
        public string Commentaire { get; set; }

        [Reactive]
        public long Veille_Reglementaire { get; set; }

        [Reactive]
        public long Fournisseur { get; set; }

        [Reactive]
        [Attributes.Hide(true)]
        public SelvoFen.Entities_Lists.Vue_Fournisseur_List FournisseurSelected { get; set; }

        [Reactive]
        [Attributes.Hide(true)]
        public List<SelvoFen.Entities_Lists.Vue_Fournisseur_List> ListFournisseur { get; set; }

        #endregion

        #region Initialize steps

        #region 0 - LoadLists

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            // The lambda is only registered here, so ListFournisseur is filled when the queued
            // load tasks run, not when this method returns.
            AddLoadListTask(async () =>
            {
                ListFournisseur = (await DataAccessService.Current.FournisseurDataStore.GetViewItemsAsync()).ToList();
            });
        }

        #endregion

        #region 1 - FK

        public override async Task Initialize_1_FKAsync(SelvoFen.Entities_Lists.Vue_Veille_Reglementaire_Fournisseur_List item)
        {
            await base.Initialize_1_FKAsync(item);
            // Needs ListFournisseur loaded, or FirstOrDefault throws on null. A null item or
            // supplier key matches nothing and leaves no selection; a key of 7 selects the entry
            // whose Identifiant is 7.
            FournisseurSelected = ListFournisseur.FirstOrDefault(x => x.Identifiant == item?.Fournisseur);
        }
        #endregion

        #region 2 - NN

        public override async Task Initialize_2_NNAsync(SelvoFen.Entities_Lists.Vue_Veille_Reglementaire_Fournisseur_List item)
        {
            await base.Initialize_2_NNAsync(item);
        }
        #endregion

        #region 3 - When Any

        public override async Task Initialize_3_WhenAnyAsync(SelvoFen.Entities_Lists.Vue_Veille_Reglementaire_Fournisseur_List item)
        {
            await base.Initialize_3_WhenAnyAsync(item);
        }

        #endregion

        #region 4 - FromEntitySpecifics_AfterInitiateWhenAny
        /// <summary>
        /// This method can be overriden in derived entities
        /// </summary>
        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(SelvoFen.Entities_Lists.Vue_Veille_Reglementaire_Fournisseur_List item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);
        }
        #endregion

        #region 5 - EntitySpecifics
        /// <summary>
        /// Mutates the passed row in place and returns that same instance; Identifiant and
        /// Veille_Reglementaire are not written here.
        /// </summary>
        public override SelvoFen.Entities_Lists.Vue_Veille_Reglementaire_Fournisseur_List ToNewEntitySpecifics(SelvoFen.Entities_Lists.Vue_Veille_Reglementaire_Fournisseur_List item)
        {
            // Clearing the selection writes a null supplier key back to the row.
            item.Fournisseur = FournisseurSelected?.Identifiant;

            item.Date_Envoi = Date_Envoi;
            item.Date_Retour = Date_Retour;
            item.Commentaire = Commentaire;
            return item;
        }
        #endregion

        #endregion
    }
}
