/*
 * Binds the PreparationCommande page to its view model and, every half second, swaps the lblTimer
 * label between red-on-yellow and yellow-on-red while the current Commande_Client is flagged
 * Export. ViewModel is mirrored into DataContext so the XAML bindings follow whichever view model
 * ReactiveUI assigns. A DispatcherTimer raises timer_Tick on the UI thread.
 */
using System;
using System.Reactive.Linq;
using ReactiveUI;
using System.Windows.Controls;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Preparateur;
using System.Windows.Threading;
using System.Windows.Media;

namespace SelvoFen.App.Rise.Win.Pages.Preparateur
{
    public partial class PreparationCommandePage : UserControl, IViewFor<PreparationCommandePageViewModel>
    {
        /// <summary>
        /// Picks the colour pair for the next tick; it flips only on ticks that recolour the label,
        /// so it keeps its value while the order is not an export.
        /// </summary>
        bool blinkOn = false;

        public PreparationCommandePage()
        {
            InitializeComponent();
            this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
            // The timer runs while the page is loaded, but it only changes colours while the
            // current order is an export.
            var timer = new DispatcherTimer();
            timer.Tick += new EventHandler(timer_Tick);
            // 500 ms per tick, so a full red/yellow cycle takes one second.
            timer.Interval = new TimeSpan(0, 0, 0, 0, 500);
            timer.Start();
            Loaded += (s, e) => timer.Start();
            Unloaded += (s, e) => timer.Stop();
        }

        public PreparationCommandePageViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get { return ViewModel; }
            set { ViewModel = (PreparationCommandePageViewModel)value; }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // A missing view model or Commande_Client counts as not an export, leaving the label
            // colours as they were last set.
            if (ViewModel?.Commande_Client?.Export ?? false)
            {
                if (blinkOn)
                {
                    this.lblTimer.Foreground = Brushes.Yellow;
                    this.lblTimer.Background = Brushes.Red;
                }
                else
                {
                    this.lblTimer.Foreground = Brushes.Red;
                    this.lblTimer.Background = Brushes.Yellow;
                }
                blinkOn = !blinkOn;
            }
        }

    }
}
