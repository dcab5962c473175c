using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// One settlement date of a dollar option: its date, the rate at that date and the decision
    /// taken (1 buys at that date, 2 takes the exchange gain, null not yet decided). The option
    /// screen adds up its totals from these rows.
    /// </summary>
    public class Point_De_TermeItemViewModel : ObservableItemViewModel<Vue_Point_De_Terme_List, Point_De_Terme>
    {
        #region IViewModel
        public static async Task<IEnumerable<Point_De_TermeItemViewModel>> GetItemsAsync()
        {
            return (await DataAccessService.Current.Point_De_TermeDataStore.GetViewItemsAsync()).Select(x => new Point_De_TermeItemViewModel(x));
        }

        public static async Task<Point_De_TermeItemViewModel> GetItemAsync(long identifiant)
        {
            Vue_Point_De_Terme_List item = await DataAccessService.Current.Point_De_TermeDataStore.GetViewItemAsync(identifiant);

            return item == null ? null : new Point_De_TermeItemViewModel(item);
        }

        public Point_De_TermeItemViewModel() : base(null)
        { EndConstructor(); }

        public Point_De_TermeItemViewModel(Vue_Point_De_Terme_List item) : base(item)
        { EndConstructor(); }
        #endregion IViewModel

        [Reactive]
        public long Identifiant { get; set; }

        [Reactive]
        public DateTime Date_Echeance { get; set; }

        [Reactive]
        public double? Cours_Echeance { get; set; }

        [Reactive]
        public int? Decision { get; set; }

        [Reactive]
        public long? Option_Dollar { get; set; }
    }
}
