/*
 * Shows direct stock rows for a date range chosen through Date_Debut and Date_Fin, read from the
 * palette datastore. No security key is given for add, edit or delete. Rows are fetched only when
 * both dates are set.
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
    public class Vue_Stock_Direct_A_DatePageViewModel : CrudPageViewModel<Vue_Stock_Direct_A_Date>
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

        public Vue_Stock_Direct_A_DatePageViewModel() : base(ResourceKeys.Vue_Stock_Direct_A_Date, null)
        {
            EndConstructor();
        }
        #endregion

        #region Page Basics
        #region Properties
        /// <summary>
        /// [Reactive] makes these properties raise change notifications, and GetAllItemsAsync reads
        /// their current values each time it runs.
        /// </summary>
        [Reactive] public DateTime? Date_Debut { get; set; }
        [Reactive] public DateTime? Date_Fin { get; set; }
        #endregion
        #endregion
        #region API
        protected override async Task<IEnumerable<Vue_Stock_Direct_A_Date>> GetAllItemsAsync(CancellationToken cts)
        {
            // Starting from an empty list means a missing date yields zero rows instead of null.
            IEnumerable<Vue_Stock_Direct_A_Date> r = new List<Vue_Stock_Direct_A_Date>();
            if (Date_Fin != null)
            {
                if (Date_Debut != null)
                {
                    // Both bounds are non-null at this point; for example, if Date_Debut is set
                    // but Date_Fin is null, the empty list from above is returned.
                    r = await DataAccessService.Current.PaletteDataStore.GetVue_Stock_Direct_A_DateAsync(Date_Debut, Date_Fin);
                }
            }

            return r;
        }
        #endregion

    }
}
