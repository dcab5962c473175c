/*
 * Code-behind for the Type_Ticket edit page, whose ViewModel is stored in a dependency property.
 * The typed property and the IViewFor member both read and write ViewModelProperty. The
 * constructor's subscription mirrors that value into DataContext.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using ReactiveUI;
using System.Windows;
using System.Windows.Controls;

namespace SelvoFen.App.Rise.Win.Forms
{
    public partial class EditType_TicketPage : UserControl, IViewFor<Type_TicketEditItemViewModel>
    {
        public EditType_TicketPage()
        {
            InitializeComponent();


            this.WhenAnyValue(x => x.ViewModel)
                .BindTo(this, x => x.DataContext);
        }

        /// <summary>
        /// Registered with a null default, so ViewModel reads null until something assigns it.
        /// </summary>
        public static readonly DependencyProperty ViewModelProperty =
            DependencyProperty.Register("ViewModel", typeof(Type_TicketEditItemViewModel), typeof(EditType_TicketPage), new PropertyMetadata(null));

        public Type_TicketEditItemViewModel ViewModel
        {
            get { return (Type_TicketEditItemViewModel)GetValue(ViewModelProperty); }
            set { SetValue(ViewModelProperty, value); }
        }

        /// <summary>
        /// Routes through the typed property, so untyped assignments also land in ViewModelProperty
        /// after the cast.
        /// </summary>
        object IViewFor.ViewModel {
            get { return ViewModel; }
            set { ViewModel = (Type_TicketEditItemViewModel) value; }
        }
    }
}
