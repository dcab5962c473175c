/*
 * Shows a picture held as bytes in a FichierItemViewModel. Whenever Pic is replaced, the change
 * callback decodes its Contenu into a 200 by 200 uniformly stretched image. When there is no
 * content or decoding fails, it shows a translated no-picture message instead. Double-clicking the
 * content asks the item to open its file. BrowseCommand has no logic here beyond its dependency
 * property.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.Entities;
using SelvoFen.Strings.Enums;
using SelvoFen.Strings.Helpers;
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace SelvoFen.App.Rise.Win.Controls.Base
{
    /// <summary>
    /// Logique d'interaction pour PictureControl.xaml
    /// </summary>
    public partial class PictureControl : UserControl
    {
        public static readonly DependencyProperty BrowseCommandProperty = DependencyProperty.Register(
            "BrowseCommand",
            typeof(ICommand),
            typeof(PictureControl));

        /// <summary>
        /// The callback runs only when a different Pic value is set, so changing the bytes inside
        /// the same item does not redraw the control.
        /// </summary>
        public static readonly DependencyProperty PicProperty =
        DependencyProperty.Register(nameof(Pic),
                      typeof(FichierItemViewModel),
                                    typeof(PictureControl),
                                    new UIPropertyMetadata(null, OnPropertyChanged));

        public PictureControl()
        {
            InitializeComponent();
        }

        public ICommand BrowseCommand
        {
            get { return (ICommand)GetValue(BrowseCommandProperty); }
            set { SetValue(BrowseCommandProperty, value); }
        }

        public FichierItemViewModel Pic
        {
            get { return (FichierItemViewModel)GetValue(PicProperty); }
            set { SetValue(PicProperty, value); }
        }

        private static void OnPropertyChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var selvoFenControl = sender as PictureControl;

            // Stays false unless an image was built, so a null Pic, a null Contenu or any
            // exception falls through to the message below.
            bool isReadyInit = false;
            try
            {
                var imgSrc = new BitmapImage();

                if (selvoFenControl.Pic != null && selvoFenControl.Pic.Contenu != null)
                {
                    var stream = new MemoryStream(selvoFenControl.Pic.Contenu);
                    // StreamSource must be assigned between BeginInit and EndInit for the
                    // BitmapImage to load from the stream.
                    imgSrc.BeginInit();
                    stream.Seek(0, SeekOrigin.Begin);
                    imgSrc.StreamSource = stream;
                    imgSrc.EndInit();
                    selvoFenControl.contentControl.Content = new Image()
                    {
                        Source = imgSrc,
                        Width = 200,
                        Height = 200,
                        HorizontalAlignment = HorizontalAlignment.Stretch,
                        VerticalAlignment = VerticalAlignment.Stretch,
                        Stretch = System.Windows.Media.Stretch.Uniform
                    };

                    isReadyInit = true;
                }
            }
            catch (Exception)
            {
                // ignored
            }

            if (!isReadyInit)
            {
                selvoFenControl.contentControl.Content = new TextBlock()
                {
                    Text = Translation.GetTranslation(ResourceKeys.NoPicture),
                    VerticalAlignment = VerticalAlignment.Center,
                    HorizontalAlignment = HorizontalAlignment.Center
                };
            }
        }

        private void ContentControl_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Nothing happens while no item is set.
            if (Pic != null)
            {
                Pic.OpenFileAsync(null);
            }
        }
    }
}
