/*
 * Feeds readings into the first series of a LiveCharts SeriesCollection, optionally keeping a
 * fixed-width sliding window, and remembers the latest reading for display.
 */
using SelvoFen.Strings.Enums;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using LiveCharts;
using LiveCharts.Defaults;

using System.Reactive.Linq;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Controls.Charts.Indicators
{
  public class Indicator_Serie : ReactiveObject
  {
    public Indicator_Serie(string suffix, SeriesCollection seriesInitial, string[] labels=null, int maxItems=0) 
    {
      this.Suffix = suffix;
      this.Series = seriesInitial;
      // A null labels argument becomes an empty array, so bindings never see null.
      this.Labels = labels == null ? new List<string>().ToArray() : labels;
      this.MaxItems = maxItems;
    }

    [Reactive]
    public string Suffix { get; set; }
    [Reactive]
    public SeriesCollection Series { get; set; }
    [Reactive]
    public string[] Labels { get; set; }
    [Reactive]
    public double LastLecture { get; set; }

    /// <summary>
    /// Zero means the series grows without bound.
    /// </summary>
    public int MaxItems;

    public void AddValue(double value)
    {
      if (MaxItems != 0)
      {
        // An empty series is filled with MaxItems copies of the first value so the chart starts
        // full width. With MaxItems 5, AddValue(3) gives 3,3,3,3,3, and then AddValue(4) adds one
        // point and drops the oldest, giving 3,3,3,3,4. Series[0] must already exist.
        for(int cpt=1, toAdd = (Series[0].Values.Count == 0 ? MaxItems : 1); cpt<= toAdd; cpt++)
          Series[0].Values.Add(new ObservableValue(value));
        if (Series[0].Values.Count > MaxItems)
          Series[0].Values.RemoveAt(0);
      }
      else
        Series[0].Values.Add(new ObservableValue(value));
      LastLecture = value;
    }
  }
}
