using ReactiveUI;
using SelvoFen.App.Rise.Mvvm.ViewModels;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace SelvoFen.App.Rise.Mvvm.Module
{
    /// <summary>
    /// View of a screen of the catalogue of Modules.tt.cs (Module.GoToClasse registers it): it shows
    /// the page's title.
    /// </summary>
    public class VueRiseMvvm<TViewModel> : UserControl, IViewFor<TViewModel>
        where TViewModel : ObservablePageViewModel
    {
        private TViewModel viewModel;

        public VueRiseMvvm()
        {
            TextBlock titre = new TextBlock
            {
                FontSize = 20,
                Margin = new Thickness(10),
            };
            titre.SetBinding(TextBlock.TextProperty, new Binding(nameof(ObservablePageViewModel.PageTitle)));
            Content = titre;
        }

        public TViewModel ViewModel
        {
            get { return viewModel; }
            set
            {
                viewModel = value;
                DataContext = value;
            }
        }

        object IViewFor.ViewModel
        {
            get { return ViewModel; }
            set { ViewModel = (TViewModel)value; }
        }
    }
}
