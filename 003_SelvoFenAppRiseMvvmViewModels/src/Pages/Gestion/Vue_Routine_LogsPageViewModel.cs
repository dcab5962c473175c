/*
 * Shows the routine log entries as a read-only list page. The base CrudPageViewModel supplies the
 * page behaviour; this class only sets the menu title, the data source and a colour legend.
 */
using System;
using System.Collections.Generic;
using System.Net.Mail;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Telerik.Windows.Controls;
using ResourceKeys = SelvoFen.Strings.Enums.ResourceKeys;
using SecurityKeys = SelvoFen.Constants.SecurityKeys;

using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Helpers;
using SelvoFen.Strings;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.Entities_Lists;
using System.Windows.Media.Animation;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Gestion
{
    public class Vue_Routine_LogsPageViewModel : CrudPageViewModel<Vue_Routines_Logs_List>
    {
        #region Properties and variables 


        /// <summary>
        /// All three key accessors return null, so no security key is tied to add, edit or delete
        /// on this page.
        /// </summary>
        public override SecurityKeys? GetSecurityKey_Add()
		{
            return null;
		}

        public override SecurityKeys? GetSecurityKey_Edit()
        {
            return null;
        }

        public override SecurityKeys? GetSecurityKey_Delete()
        {
            return null;
        }

        #endregion

        #region Constructors

        public Vue_Routine_LogsPageViewModel() : base(ResourceKeys.Menu_Vue_Routines_Logs)
        {
            EndConstructor();
        }

        #endregion

        #region Override and Method of BaseViewModel

        /// <summary>
        /// Registers four legend entries that map the execution states in progress, success,
        /// failure and waiting to their row colours. The method is async void but awaits nothing.
        /// </summary>
        public override async void SetLegende()
        {
            AddLegende("En cours d''éxecution", Brushes.DarkViolet);
            AddLegende("Réussite", Brushes.LightGreen);
            AddLegende("Echec", Brushes.Tomato);
            AddLegende("En attente", Brushes.White);
        }

        /// <summary>
        /// The cancellation token is not passed on, and all log rows are returned by the
        /// Routines_LogsDataStore view query.
        /// </summary>
        protected override async Task<IEnumerable<Vue_Routines_Logs_List>> GetAllItemsAsync(System.Threading.CancellationToken cts)
        {
            return await DataAccessService.Current.Routines_LogsDataStore.GetViewItemsAsync();
        }

        #endregion
    }
}
