/*
 * Shows palette stock rows as of one chosen Date, read from the palette datastore. No security key
 * is given for add, edit or delete, and nothing is fetched until Date is set.
 */
using DynamicData;
using FontAwesome.Sharp;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Views;
using SelvoFen.Helpers;
using SelvoFen.Strings.Enums;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Gestion
{
    public class Vue_Stock_Palette_A_DatePageViewModel : CrudPageViewModel<Vue_Stock_Palette_A_Date>
    {
        #region Overrides
        /// <summary>
        /// None of the three actions has a security key on this page.
        /// </summary>
        public override SecurityKeys? GetSecurityKey_Add() { return null; }
        public override SecurityKeys? GetSecurityKey_Edit() { return null; }
        public override SecurityKeys? GetSecurityKey_Delete() { return null; }
        #endregion
        #region Constructor

        public Vue_Stock_Palette_A_DatePageViewModel() : base(ResourceKeys.Vue_Stock_Palette_A_Date, null)
        {
            EndConstructor();
        }
        #endregion

        #region Page Basics
        #region Properties
        /// <summary>
        /// The only filter on this page; [Reactive] raises change notifications, and
        /// GetAllItemsAsync reads its value on each load.
        /// </summary>
        [Reactive] public DateTime? Date { get; set; }
        #endregion
        #endregion
        #region API
        protected override async Task<IEnumerable<Vue_Stock_Palette_A_Date>> GetAllItemsAsync(CancellationToken cts)
        {
            // Starting from an empty list means a null Date gives zero rows instead of null.
            IEnumerable<Vue_Stock_Palette_A_Date> r = new List<Vue_Stock_Palette_A_Date>();
            if (Date != null)
            {
                // Date is non-null here and is passed through as the nullable value.
                r = await DataAccessService.Current.PaletteDataStore.GetVue_Stock_Palette_A_DateAsync(Date);
            }

            return r;
        }
        #endregion

    }
}
