/*
 * Read-only list row for a Fichier record. The static loaders fetch view records from the Fichier
 * data store and wrap each one in this view model.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.Attributes;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class FichierItemViewModel : BaseFichierItemViewModel<Vue_Fichier_List, Fichier>
    {
        #region Functions
        public static async Task<IEnumerable<FichierItemViewModel>> GetItemsAsync()
        {
            IEnumerable<Vue_Fichier_List> items = await DataAccessService.Current.FichierDataStore.GetViewItemsAsync();
            // Lists the newest files first by Date_Ajout_Fichier. The projection is lazy, so the
            // view models are created again each time the sequence is enumerated.
            return items.OrderByDescending(x => x.Date_Ajout_Fichier).Select(x => new FichierItemViewModel(x));
        }
        public static async Task<FichierItemViewModel> GetItemAsync(long identifier)
        {
            var item = await DataAccessService.Current.FichierDataStore.GetViewItemAsync(identifier);
            // Returns null when no record has that identifier, instead of wrapping a null record.
            return item is null ? null : new FichierItemViewModel(item);
        }

        public FichierItemViewModel(Vue_Fichier_List item) : base(item)
        {
            EndConstructor();
        }
        #endregion
    }
}
