/*
 * Code-behind for a WPF view that ReactiveUI pairs with ControleEtiquetteWindowViewModel: the
 * constructor binds the view model into DataContext, and three click handlers forward to it. The
 * handlers are Clear_Content (clear, then rescan), Button_Click (scan) and Button_Click_1
 * (PrintAsync). Each handler does nothing while ViewModel is null.
 */
using System;
using System.Reactive.Disposables;
using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
using ReactiveUI;
using Telerik.Windows.Controls;

namespace SelvoFen.App.Rise.Win.WindowControls
{
    /// <summary>
    /// Logique d'interaction pour ControleEtiquetteWindowControl.xaml
    /// </summary>
    public partial class ControleEtiquetteWindowControl : IViewFor<ControleEtiquetteWindowViewModel>
    {
        public ControleEtiquetteWindowControl()
        {
            InitializeComponent();

            // Pushes ViewModel into DataContext so the XAML bindings resolve against the view
            // model.
            this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
        }

        public ControleEtiquetteWindowViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get => ViewModel;
            // The explicit cast throws if ReactiveUI hands over another type; null passes through.
            set => ViewModel = (ControleEtiquetteWindowViewModel)value;
        }

        /// <summary>
        /// Clearing comes before the awaited Scan, so the scan starts from emptied content.
        /// </summary>
        private async void Clear_Content(object sender, System.Windows.RoutedEventArgs e)
        {
            if (ViewModel != null)
            {
                ViewModel.Clear_Content();
                await ViewModel.Scan();
            }
        }

        private async void Button_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (ViewModel != null)
                await ViewModel.Scan();
        }

		private async void Button_Click_1(object sender, System.Windows.RoutedEventArgs e)
		{
			if (ViewModel != null)
				await ViewModel.PrintAsync();
		}
	}
}
