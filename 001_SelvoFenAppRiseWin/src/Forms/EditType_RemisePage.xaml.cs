/*
 * Edit page for a Type_RemiseEditItemViewModel whose ViewModel is a WPF dependency property. The
 * constructor's WhenAnyValue subscription copies each new value into DataContext, so the XAML
 * bindings follow it.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Win.Helpers;
using ReactiveUI;
using System.Windows;
using System.Windows.Controls;

namespace SelvoFen.App.Rise.Win.Forms
{
    public partial class EditType_RemisePage : UserControl, IViewFor<Type_RemiseEditItemViewModel>
    {
        public EditType_RemisePage()
        {
            this.InitializeComponent();

            this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
        }

        /// <summary>
        /// As a dependency property, ViewModel can be set by XAML bindings and raises change
        /// notifications that WhenAnyValue observes. It defaults to null.
        /// </summary>
        public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(
            nameof(ViewModel), typeof(Type_RemiseEditItemViewModel), typeof(EditType_RemisePage), new PropertyMetadata(null));

        public Type_RemiseEditItemViewModel ViewModel
        {
            get => (Type_RemiseEditItemViewModel)GetValue(ViewModelProperty);
            set => SetValue(ViewModelProperty, value);
        }
        object IViewFor.ViewModel
        {
            get => ViewModel;
            set => ViewModel = (Type_RemiseEditItemViewModel)value;
        }
    }
}
