/*
 * Hosts a View element together with one or two label texts and error data, each supplied through
 * dependency properties. A change to Libelle or Libelle2 runs one callback that hides a label
 * TextBlock when its text is blank. The same callback rewrites Libelle so it ends in a colon and a
 * space. IsError, Error and the two minimum widths have no callbacks, so anything they drive is
 * set in the markup.
 */
using System.Windows;
using System.Windows.Controls;
namespace SelvoFen.App.Rise.Win.Controls.Base
{
    /// <summary>
    /// Logique d'interaction pour VerificationMask.xaml
    /// </summary>
    public partial class VerificationMask : UserControl
    {
        public VerificationMask()
        {
            InitializeComponent();
        }

        public UIElement View
        {
            get { return (UIElement)GetValue(ViewProperty); }
            set { SetValue(ViewProperty, value); }
        }

        public static readonly DependencyProperty ViewProperty =
            DependencyProperty.Register("View", typeof(UIElement), typeof(VerificationMask),
            new PropertyMetadata(null));

        public bool? IsError
        {
            get
            {
                // An unset or cleared IsError reads as false, so the getter never returns null.
                bool? result = (bool?)GetValue(IsErrorProperty);
                if (result == null)
                    return false;
                else
                    return (bool)result;
            }
            set { SetValue(IsErrorProperty, value); }
        }

        public static readonly DependencyProperty IsErrorProperty =
            DependencyProperty.Register("IsError", typeof(bool?), typeof(VerificationMask),
            new PropertyMetadata(null));

        public string Error
        {
            get { return (string)GetValue(ErrorProperty); }
            set { SetValue(ErrorProperty, value); }
        }

        public static readonly DependencyProperty ErrorProperty =
            DependencyProperty.Register("Error", typeof(string), typeof(VerificationMask),
            new PropertyMetadata(null));

        public string Libelle
        {
            get { return (string)GetValue(LibelleProperty); }
            set { SetValue(LibelleProperty, value); }
        }

        public static readonly DependencyProperty LibelleProperty =
            DependencyProperty.Register("Libelle", typeof(string), typeof(VerificationMask),
            new UIPropertyMetadata(null, new PropertyChangedCallback(OnPropertyChanged)));

        public string Libelle2
        {
            get { return (string)GetValue(Libelle2Property); }
            set { SetValue(Libelle2Property, value); }
        }

        public static readonly DependencyProperty Libelle2Property =
            DependencyProperty.Register("Libelle2", typeof(string), typeof(VerificationMask),
            new UIPropertyMetadata(null, new PropertyChangedCallback(OnPropertyChanged)));

        /// <summary>
        /// Both minimum widths are nullable ints that default to null and run no code when they
        /// change.
        /// </summary>
        public int? MinWidthOfContent
        {
            get { return (int?)GetValue(MinWidthOfContentProperty); }
            set { SetValue(MinWidthOfContentProperty, value); }
        }

        public static readonly DependencyProperty MinWidthOfContentProperty =
            DependencyProperty.Register("MinWidthOfContent", typeof(int?), typeof(VerificationMask),
            new UIPropertyMetadata(null));

        public int? MinWidthOfLibelle
        {
            get { return (int?)GetValue(MinWidthOfLibelleProperty); }
            set { SetValue(MinWidthOfLibelleProperty, value); }
        }

        public static readonly DependencyProperty MinWidthOfLibelleProperty =
            DependencyProperty.Register("MinWidthOfLibelle", typeof(int?), typeof(VerificationMask),
            new UIPropertyMetadata(null));

        /// <summary>
        /// Runs for both Libelle and Libelle2, so a change to Libelle2 also reformats Libelle.
        /// </summary>
        private static void OnPropertyChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            VerificationMask mask = sender as VerificationMask;
            mask.textblocklibelle.Visibility = string.IsNullOrWhiteSpace(mask.Libelle) ? Visibility.Collapsed : Visibility.Visible;
            mask.textblocklibelle2.Visibility = string.IsNullOrWhiteSpace(mask.Libelle2) ? Visibility.Collapsed : Visibility.Visible;

            // Stops on null and on text that already ends in ": ". This check ends the recursion,
            // since setting Libelle below calls this method again.
            if (mask.Libelle == null || mask.Libelle.EndsWith(": "))
                return;

            // For example, "Name:" becomes "Name: ", and " Name " is trimmed to "Name : ". The
            // second pass then returns at the check above.
            if (mask.Libelle.EndsWith(":"))
                mask.Libelle = mask.Libelle + " ";
            else
                mask.Libelle = mask.Libelle.Trim() + " : ";
        }
    }
}
