/*
 * Password page that mirrors its view model into the DataContext and pushes the text of each of
 * its two password boxes into the view model's Password1 and Password2 values through event
 * handlers instead of bindings.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.MonCompte;
using ReactiveUI;
using System.Windows;
using System.Windows.Controls;

namespace SelvoFen.App.Rise.Win.Pages.MonCompte
{
    /// <summary>
    /// Logique d'interaction pour ResetMDPPage.xaml
    /// </summary>
    public partial class ResetMDPPage : UserControl, IViewFor<ResetMDPPageViewModel>
    {

        public ResetMDPPage()
        {
            InitializeComponent();

            //Binding d'un UserControleur

            this.WhenAnyValue(x => x.ViewModel)
               .BindTo(this, x => x.DataContext);
        }

        /// <summary>
        /// Requires DataContext to already hold a ResetMDPPageViewModel and the sender to be a
        /// RadPasswordBox; otherwise the cast or member access throws.
        /// </summary>
        private void PasswordBox1_PasswordChanged(object sender, RoutedEventArgs e)
        {
            ((ResetMDPPageViewModel)this.DataContext).Password1.Value = ((Telerik.Windows.Controls.RadPasswordBox)sender).Password;
        }

        /// <summary>
        /// Same path as the first box, but feeding Password2.
        /// </summary>
        private void PasswordBox2_PasswordChanged(object sender, RoutedEventArgs e)
        {
            ((ResetMDPPageViewModel)this.DataContext).Password2.Value = ((Telerik.Windows.Controls.RadPasswordBox)sender).Password;
        }

        public ResetMDPPageViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get { return ViewModel; }
            set { ViewModel = (ResetMDPPageViewModel)value; }
        }
    }
}
