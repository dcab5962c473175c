/*
 * Turns Valeur out of Max into a percentage, colours it green, orange or red with higher
 * percentages treated as worse, and builds a tooltip describing the bands. The subscriptions chain
 * Valeur/Max to Pourcentage to Couleur, and the two limits to InfoBulle. The limits are assigned
 * before subscribing, so each subscription's first emission already sees them.
 */
using SelvoFen.Strings.Enums;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Windows.Media;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Controls.Charts.Indicators
{
  public class Indicator_PourcentageLimite : ReactiveObject
  {
    public Indicator_PourcentageLimite(string suffix, string suffix2, double limitValueGreenOrange, double limitValueOrangeRed) 
    {
      Suffix = suffix;
      Suffix2 = suffix2;
      LimitValueGreenOrange = limitValueGreenOrange;
      LimitValueOrangeRed = limitValueOrangeRed;

      // A Max of zero is treated as 1: Valeur 30 with Max 120 gives 25, but Valeur 5 with Max 0
      // gives 500.
      this.WhenAnyValue(x => x.Valeur, x => x.Max)
                       .Subscribe(x => Pourcentage = (x.Item1 / (x.Item2 == 0 ? 1 : x.Item2)) * 100);
      // With limits 70 and 90, 65 is green, 80 is orange and 95 is red. When both limits are
      // equal, the orange band is skipped and anything at or above the limit is red.
      this.WhenAnyValue(x => x.Pourcentage)
                       .Subscribe(x => {
                                          if (Pourcentage < LimitValueGreenOrange)
                                          {
                                            Couleur = new BrushConverter().ConvertFromString("#00A91C") as SolidColorBrush;
                                          }
                                          else if (Pourcentage < LimitValueOrangeRed && LimitValueGreenOrange != LimitValueOrangeRed)
                                          {
                                            Couleur = new BrushConverter().ConvertFromString("#F8A725") as SolidColorBrush;
                                          }
                                          else
                                          {
                                            Couleur = new BrushConverter().ConvertFromString("#FF3939") as SolidColorBrush;
                                          }
                                       });
      // With limits 70 and 90 the text reads "0 -> 70% = OK", "70 -> 90% = Warning", "90 -> 100% =
      // KO"; the Warning line is left out when the limits are equal. Numbers use the current
      // culture's formatting.
      this.WhenAnyValue(x => x.LimitValueGreenOrange, x => x.LimitValueOrangeRed)
                       .Subscribe(x => {
                                         InfoBulle = "0 -> " + LimitValueGreenOrange.ToString() + "% = OK" + Environment.NewLine;
                                         if (LimitValueGreenOrange != LimitValueOrangeRed)
                                         {
                                           InfoBulle += LimitValueGreenOrange.ToString() + " -> " + LimitValueOrangeRed.ToString() + "% = Warning" + Environment.NewLine;
                                         }
                                         InfoBulle += LimitValueOrangeRed.ToString() + " -> 100% = KO";
                                      });
    }

    [Reactive]
    public string Suffix { get; set; }
    [Reactive]
    public string Suffix2 { get; set; }
    [Reactive]
    public double Max { get; set; }
    [Reactive]
    public double Valeur { get; set; }
    [Reactive]
    public double Pourcentage { get; set; }
    [Reactive]
    public Brush Couleur { get; set; }
    [Reactive]
    public double LimitValueGreenOrange { get; set; }
    [Reactive]
    public double LimitValueOrangeRed { get; set; }
    [Reactive]
    public string InfoBulle { get; set; }
  }
}
