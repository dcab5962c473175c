using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Achats;
using SelvoFen.Entities_Views;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.TimeBar;

namespace SelvoFen.App.Rise.Win.Pages.Achats
{
    public class WeekendsGenerator : Telerik.Windows.Controls.TimeBar.ITimeRangeGenerator
    {

        public IEnumerable<IPeriodSpan> GetRanges(SelectionRange<DateTime> visibleRange)
        {
            // Shades each Saturday and Sunday in the visible range as one two-day span, stepping a
            // week at a time.
            TimeSpan slotSpan = TimeSpan.FromDays(2);
            // Days forward to the next Saturday, from 0 to 6. If the range starts on a Wednesday
            // (3), this is 6 - 3 = 3. A Sunday start gives 6, so that leading Sunday is not
            // shaded.
            var weekEndDays = DayOfWeek.Saturday - visibleRange.Start.DayOfWeek;
            // Dropping the time of day makes each span start at midnight on Saturday and cover the
            // whole weekend.
            DateTime current = new DateTime(visibleRange.Start.Year, visibleRange.Start.Month, visibleRange.Start.Day);
            current = current.AddDays(weekEndDays);

            // A weekend starting before the end is yielded even if it runs past it.
            while (current < visibleRange.End)
            {
                yield return new PeriodSpan(current, slotSpan);
                current += TimeSpan.FromDays(7);
            }
        }
    }

    public partial class CalendrierReceptionsPage : BaseCrudPage, IViewFor<CalendrierReceptionsPageViewModel>
    {
        public CalendrierReceptionsPage()
        {
            InitializeComponent();

            //Binding d'un UserControleur

            this.WhenAnyValue(x => x.ViewModel)
                .BindTo(this, x => x.DataContext);

            //Sinon il sagit d'un composant affichant un IViewModel
            Initialize(null, radialMenu, false);

            // Runs once with the current value and again each time ViewModel is reassigned, so
            // DataContextChange follows every swap.
            this.WhenAnyValue(x => x.ViewModel)
                .Subscribe(x =>
                {
                    DataContextChange(x);
                  
                });

            this.WhenAnyValue(x => x.ViewModel)
               .Subscribe(x =>
               {
                   //Pour la synchro entre la vue et le viewmodel, c'est pas la bonne méthode, mais d'une part je n'ai pas les events, => modifier cet objet pour disposer des events de fermeture,
                   // et d'autre part la concéption des RadMenus est pas bonne avec Prism/RHISE => ReBuild cet controle en forcant l'objet à partir de la page
                   if (x != null)
                   {
                       // The page gives the view model a way to hide the radial menu, since it
                       // cannot reach the timeline control itself.
                       x.CloseRadialMenuAction = () =>
                       {
                           RadialMenuCommands.Hide.Execute(null, radTimeLine);
                       };

                   }
               });
        }

        public CalendrierReceptionsPageViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get { return ViewModel; }
            set { ViewModel = (CalendrierReceptionsPageViewModel)value; }
        }

        private void radTimeLine_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            var timeLine = ((System.Windows.Controls.Border)sender).DataContext as Telerik.Windows.Controls.Timeline.TimelineDataItem;
            // The sender must be a Border whose DataContext is a TimelineDataItem. Otherwise the
            // "as" casts give null, and SelectedItem gets null or the access throws.
            ViewModel.SelectedItem = timeLine.DataItem as Calendrier_Reception;
        }
    }
}
