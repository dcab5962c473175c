/*
 * A user control whose only code-behind behaviour is asking the page view model to reorder columns
 * after a drop on its list box.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Telerik.Windows.Controls;

namespace SelvoFen.App.Rise.Win.Controls.Base
{
    public partial class PersonnalisationControl : UserControl
    {
        public PersonnalisationControl()
        {
            InitializeComponent();
        }

        private void RadSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
        }

        /// <summary>
        /// Does nothing unless the sender is a RadListBox whose DataContext is a CrudPageViewModel.
        /// </summary>
        public void listBox_Drop(object sender, System.Windows.DragEventArgs e)
        {
            (((sender as Telerik.Windows.Controls.RadListBox)?.DataContext as SelvoFen.App.Rise.Mvvm.ViewModels.CrudPageViewModel))?.ReorderColumns();
        }
    }

}
