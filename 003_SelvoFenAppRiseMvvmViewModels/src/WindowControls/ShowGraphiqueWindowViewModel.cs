/*
 * Turns caller-supplied tuples into points for a chart with up to two series. The chart is shown
 * in a window with a title, a subtitle, a label format and an optional legend. The constructor
 * does all the work: it fills the bound properties, converts each tuple into a PlotInfo and
 * decides whether a legend shows. No commands are added, validation and cancel always succeed, and
 * the initialisation steps only call the base ones.
 */
using SelvoFen.App.Rise.Mvvm.VirtualGrid;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls
{
    public class ShowGraphiqueWindowViewModel : ObservableWindowViewModel
    {
        [Reactive]
        public string Title { get; set; }
        [Reactive]
        public string SubTitle { get; set; }
        [Reactive]
        public string LabelFormat { get; set; }
        [Reactive]
        public string Label2 { get; set; }
        [Reactive]
        public List<LegendeItem> LegendeItems { get; set; }
        [Reactive]
        public bool HaveLegend { get; set; }
        [Reactive]
        public List<Tuple<object, object, object>> ListItems { get; set; }

        [Reactive]
        public List<PlotInfo> ListItemsToBind { get; set; }



        /// <summary>
        /// One chart point: its label text, the two series values, and whether each value gets a
        /// label drawn.
        /// </summary>
        public class PlotInfo
        {
            public string Date { get; set; }
            public double? Value { get; set; }
            public double? Value2 { get; set; }
            public bool ShowLabel { get; set; }
            public bool ShowLabel2 { get; set; }
            public PlotInfo(string _date, double? _value, double? _value2)
            {
                Date = _date;
                Value = _value;
                Value2 = _value2;

                // A lifted comparison with null is false, so only strictly positive values get a
                // label: 2.5 shows, while 0, -3 and null do not.
                ShowLabel = _value > 0 && Value.HasValue;
                ShowLabel2 = _value2 > 0 && Value2.HasValue;
            }
        }


        #region Constructors

        /// <summary>
        /// Each row holds the label of a point and the values of the first and, when not null,
        /// the second series. labelFormat formats the values shown on the points; a legend is
        /// shown when legendes holds items.
        /// </summary>
        public ShowGraphiqueWindowViewModel(string titreFenetre, string titre, string labelFormat, List<Tuple<object, object, object>> listItems, List<LegendeItem> legendes = null) : base(titreFenetre)
        {
            Title = titre;
            // The window title doubles as the subtitle, while titre becomes the chart title.
            SubTitle = titreFenetre;
            LabelFormat = labelFormat;
            // The second series uses the same format as the first.
            Label2 = labelFormat;
            LegendeItems = legendes ?? new List<LegendeItem>();
            // Set once here from the list given; a null or empty legend list means no legend.
            HaveLegend = LegendeItems.Count > 0;
            ListItems = listItems ?? new List<Tuple<object, object, object>>();
            // Item1 becomes the point label through ToString, with null staying null; Item2 and
            // Item3 become the two values. For ("Jan", 12, null) the point is Date "Jan", Value
            // 12.0, Value2 null, so only the first label shows. The list is built once, here.
            ListItemsToBind = ListItems.Select(x => new PlotInfo(x.Item1?.ToString(), ToDouble(x.Item2), ToDouble(x.Item3))).ToList();

            EndConstructor();
        }

        private static double? ToDouble(object value)
        {
            return value == null ? (double?)null : Convert.ToDouble(value);
        }

        #endregion Constructors

        #region {Methods}

        #region <Validation/Cancel>

        public override async Task<bool> ValidateAsync()
        {
            return true;
        }
        public override async Task<bool> CancelAsync()
        {
            await base.CancelAsync();
            return true;
        }

        #endregion 

        #region <Initialisation>

        /// <summary>
        /// The graph window has no commands of its own to add.
        /// </summary>
        protected override void InitializeMoreCommands()
        {
        }
        public async override Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();
        }
        public async override Task Initialize_3_WhenAnyAsync()
        {
            await base.Initialize_3_WhenAnyAsync();
        }
        public async override Task WhatToDoWhenClosedAsync()
        {
            await base.WhatToDoWhenClosedAsync();
        }

        #endregion

        #endregion




    }
}
