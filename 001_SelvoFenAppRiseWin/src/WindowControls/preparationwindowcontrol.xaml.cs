/*
 * Code-behind for a WPF preparation control that binds its view model to DataContext and runs two
 * 500 ms DispatcherTimers to flash warnings. One tick handler swaps lblTimer between red-on-yellow
 * and yellow-on-red while the view model has a non-empty AlerteOperateur. The other does the same
 * to Tb1Timer, Tb2Timer and Tb3Timer while available stock is zero or below the quantity to pick.
 * The timers follow the control's Loaded and Unloaded events, and both handlers share one phase
 * flag.
 */
#pragma warning disable IDE0055
#pragma warning disable CA1303
#pragma warning disable CA1305

using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
using ReactiveUI;
using System;
using System.Windows.Media;
using System.Windows.Threading;

namespace SelvoFen.App.Rise.Win.WindowControls
{

    /// <summary>
    /// Interaction logic for PreparationWindowControl.xaml
    /// </summary>
    public partial class PreparationWindowControl : IViewFor<PreparationWindowViewModel>
    {
        /// <summary>
        /// Both tick handlers flip this flag, so when both alerts are active, the colours each one
        /// shows depend on the order in which the timers fire.
        /// </summary>
        private bool blinkOn = false;
        public PreparationWindowControl()
        {
            InitializeComponent();
            this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);

            DispatcherTimer blinkTimer = new DispatcherTimer();
            blinkTimer.Tick += new EventHandler(timer_Tick);
            blinkTimer.Interval = new TimeSpan(0, 0, 0, 0, 500);
            blinkTimer.Start();

            DispatcherTimer blinkTimerTB = new DispatcherTimer();
            blinkTimerTB.Tick += new EventHandler(timer_TickTB);
            blinkTimerTB.Interval = new TimeSpan(0, 0, 0, 0, 500);
            blinkTimerTB.Start();

            // Loaded restarts the timers that Unloaded stopped, so flashing resumes whenever the
            // control is shown again.
            Loaded += (s, e) => { blinkTimer.Start(); blinkTimerTB.Start(); };
            Unloaded += (s, e) => { blinkTimer.Stop(); blinkTimerTB.Stop(); };

        }

        public PreparationWindowViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get => ViewModel;
            set => ViewModel = (PreparationWindowViewModel)value;
        }


        private void timer_Tick(object sender, EventArgs e)
        {
            // A null view model or a null alert counts as empty. When the alert clears, the label
            // keeps the colours of its last tick.
            if ((ViewModel?.AlerteOperateur ?? string.Empty) != string.Empty)
            {
                if (blinkOn)
               {
                   lblTimer.Foreground = Brushes.Yellow;
                   lblTimer.Background = Brushes.Red;
               }
               else
               {
                   lblTimer.Foreground = Brushes.Red;
                   lblTimer.Background = Brushes.Yellow;
               }
               blinkOn = !blinkOn;
            }
        }

        private void timer_TickTB(object sender, EventArgs e)
        {
            // Example: stock 3 with 5 to pick flashes, stock 5 with 5 to pick does not, and stock
            // 0 always does. A null stock or a null view model never does.
            if (ViewModel?.Qte_Dispo_Stock_UVC != null && (ViewModel?.Qte_Dispo_Stock_UVC < ViewModel?.Qte_ToPick_Total_UVC || ViewModel?.Qte_Dispo_Stock_UVC == 0))
            {
                if (blinkOn)
                {
                    Tb1Timer.Foreground = Brushes.Yellow;
                    Tb1Timer.Background = Brushes.Red;
                    Tb2Timer.Foreground = Brushes.Yellow;
                    Tb2Timer.Background = Brushes.Red;
                    Tb3Timer.Foreground = Brushes.Yellow;
                    Tb3Timer.Background = Brushes.Red;
                }
                else
                {
                    Tb1Timer.Foreground = Brushes.Red;
                    Tb1Timer.Background = Brushes.Yellow;
                    Tb2Timer.Foreground = Brushes.Red;
                    Tb2Timer.Background = Brushes.Yellow;
                    Tb3Timer.Foreground = Brushes.Red;
                    Tb3Timer.Background = Brushes.Yellow;
                }
                blinkOn = !blinkOn;
            }
        }
    }
}
