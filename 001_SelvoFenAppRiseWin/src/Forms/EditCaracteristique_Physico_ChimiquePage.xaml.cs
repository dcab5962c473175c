/*
 * Code-behind for a WPF page that edits a Caracteristique_Physico_ChimiqueEditItemViewModel. The
 * view model reaches the page through IViewFor, either typed or as object, and the constructor
 * copies it into DataContext so the XAML bindings resolve against it.
 */
using System.Windows.Controls;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using ReactiveUI;
using System.Reactive.Disposables;

namespace SelvoFen.App.Rise.Win.Forms
{
    /// <summary>
    /// Interaction logic for EditCaracteristique_Physico_ChimiquePage.xaml
    /// </summary>
    public partial class EditCaracteristique_Physico_ChimiquePage : UserControl, IViewFor<Caracteristique_Physico_ChimiqueEditItemViewModel>
    {
        public EditCaracteristique_Physico_ChimiquePage()
        {
            InitializeComponent();

			this.WhenAnyValue(x => x.ViewModel)
            .BindTo(this, x => x.DataContext);
		}

        public Caracteristique_Physico_ChimiqueEditItemViewModel ViewModel { get; set; }
        object IViewFor.ViewModel
        {
            get { return ViewModel; }
            // A value of any other type throws InvalidCastException here; null passes through
            // unchanged.
            set { ViewModel = (Caracteristique_Physico_ChimiqueEditItemViewModel)value; }
        }
    }
}
