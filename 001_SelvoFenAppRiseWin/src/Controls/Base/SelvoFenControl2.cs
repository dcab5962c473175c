/*
 * A content control that adds a bindable ViewModel dependency property, null by default, next to
 * its content.
 */
using System.Windows;
using System.Windows.Controls;

namespace SelvoFen.App.Rise.Win.Controls.Base
{
    public class SelvoFenControl2 : ContentControl
    {
        public static readonly DependencyProperty ViewModelProperty =
            DependencyProperty.Register("ViewModel", typeof(object), typeof(SelvoFenControl2));

        public SelvoFenControl2()
        {
        }

        public object ViewModel
        {
            get { return GetValue(ViewModelProperty); }
            set { SetValue(ViewModelProperty, value); }
        }
    }
}
