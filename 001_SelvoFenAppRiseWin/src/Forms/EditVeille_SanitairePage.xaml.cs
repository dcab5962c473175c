/*
 * Code-behind for the Veille_Sanitaire edit page. ViewModel lives in a dependency property read
 * and written by both the typed property and the IViewFor member. The constructor's subscription
 * copies it into DataContext.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using ReactiveUI;
using System.Windows;
using System.Windows.Controls;

namespace SelvoFen.App.Rise.Win.Forms
{
    public partial class EditVeille_SanitairePage : UserControl, IViewFor<Veille_SanitaireEditItemViewModel>
    {
        public EditVeille_SanitairePage()
        {
            InitializeComponent();


            this.WhenAnyValue(x => x.ViewModel)
                .BindTo(this, x => x.DataContext);
        }

        /// <summary>
        /// Registered without PropertyMetadata, so the default value is null, as for any
        /// reference-type property.
        /// </summary>
        public static readonly DependencyProperty ViewModelProperty =
            DependencyProperty.Register("ViewModel", typeof(Veille_SanitaireEditItemViewModel), typeof(EditVeille_SanitairePage));

        public Veille_SanitaireEditItemViewModel ViewModel
        {
            get { return (Veille_SanitaireEditItemViewModel)GetValue(ViewModelProperty); }
            set { SetValue(ViewModelProperty, value); }
        }

        /// <summary>
        /// The setter casts, so a value of another type throws InvalidCastException.
        /// </summary>
        object IViewFor.ViewModel {
            get { return ViewModel; }
            set { ViewModel = (Veille_SanitaireEditItemViewModel) value; }
        }
    }
}
