/*
 * A user control whose code only loads its XAML.
 */
using System.Windows.Controls;

namespace SelvoFen.App.Rise.Win.Controls.Base
{
    public partial class LockControl : UserControl
    {
        public LockControl()
        {
            InitializeComponent();
        }
    }
}
