/*
 * Drives the list page for Solde_Palette_Fournisseur records. It gives the base page the three
 * security keys for add, edit and delete and loads its rows from the Solde_Palette_Fournisseur
 * data store. Unlike the Qualite pages, it lists entity objects rather than view rows and
 * overrides no identifier, add, edit, duplicate or delete step.
 */
using System.Threading.Tasks;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Strings.Enums;
using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using System.Collections.Generic;
using System.Threading;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using System;
using FontAwesome.WPF;
using SelvoFen.Entities_Lists;
using ReactiveUI.Fody.Helpers;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.Helpers;
using SelvoFen.App.Rise.Mvvm.Helpers;
using SelvoFen.Extensions;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Stocks
{
    public class Solde_Palette_FournisseurPageViewModel : CrudPageViewModel<Solde_Palette_Fournisseur>
	{
        #region GetSecurityKey
        public override SecurityKeys? GetSecurityKey_Add()
        {
            return SecurityKeys.Solde_Palette_Fournisseur_Ajouter;
        }
        public override SecurityKeys? GetSecurityKey_Edit()
        {
            return SecurityKeys.Solde_Palette_Fournisseur_Editer;
        }
        public override SecurityKeys? GetSecurityKey_Delete()
        {
            return SecurityKeys.Solde_Palette_Fournisseur_Supprimer;
        }
        #endregion

        /// <summary>
        /// The base constructor receives this page's resource key, and EndConstructor runs only
        /// after it.
        /// </summary>
        public Solde_Palette_FournisseurPageViewModel() : base(ResourceKeys.Solde_Palette_Fournisseur)
		{
			EndConstructor();
		}

        /// <summary>
        /// Méthode surchargée pour récupérer la liste des items
        /// </summary>
        /// <returns></returns>
        protected override async Task<IEnumerable<Solde_Palette_Fournisseur>> GetAllItemsAsync(CancellationToken cts)
        {
            // Rows come from GetItemsAsync, the entity list, where the Qualite pages call
            // GetViewItemsAsync for view rows.
            return await DataAccessService.Current.Solde_Palette_FournisseurDataStore.GetItemsAsync();
        }
    }
}
