/*
 * A round icon button that re-raises clicks of its inner button as its own Click event and sizes
 * the inner button and icon from dependency properties. A change to AdaptTabletMode or Square runs
 * one shared callback. That callback picks a 96 or 40 pixel size, scales the image to 60 percent
 * of it and sets the corner radius. Transparent acts separately, on the control's own border and
 * background. The tablet check reads ShellViewModel.Current's connected user only when one of
 * those properties changes, and not afterwards.
 */
using FontAwesome.WPF;
using SelvoFen.App.Rise.Mvvm.ViewModels;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Telerik.Windows.Controls;

namespace SelvoFen.App.Rise.Win.Controls.Base
{
    /// <summary>
    /// Logique d'interaction pour CircleImageButton.xaml
    /// </summary>
    public partial class CircleImageButton : UserControl
    {
        public static readonly DependencyProperty IconProperty = DependencyProperty.Register(
          nameof(Icon),
          typeof(FontAwesomeIcon),
          typeof(CircleImageButton),
          new UIPropertyMetadata(default(FontAwesomeIcon)));

        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register(
                "Command",
                typeof(ICommand),
                typeof(CircleImageButton),
                new UIPropertyMetadata(null));

        public static readonly DependencyProperty ButtonBrushProperty =
            DependencyProperty.Register(
                "ButtonBrush",
                typeof(Brush),
                typeof(CircleImageButton),
                new UIPropertyMetadata(null));

        /// <summary>
        /// It is nullable, so only an explicit true enables tablet sizing; once the callback runs,
        /// null and false both give the 40 pixel size.
        /// </summary>
        public static readonly DependencyProperty AdaptTabletModeProperty =
            DependencyProperty.Register(
                "AdaptTabletMode",
                typeof(bool?),
                typeof(CircleImageButton),
                new UIPropertyMetadata(null, AdaptTabletModePropertyChanged));

        public static readonly DependencyProperty TransparentProperty =
            DependencyProperty.Register(
                "Transparent",
                typeof(bool),
                typeof(CircleImageButton),
                new UIPropertyMetadata(false, AdaptTransparentPropertyChanged));

        public static readonly DependencyProperty IsDefaultProperty =
           DependencyProperty.Register(
               "IsDefault",
               typeof(bool),
               typeof(CircleImageButton),
               new UIPropertyMetadata(false));

        /// <summary>
        /// It shares the sizing callback because toggling Square must recompute the corner radius,
        /// and the callback also re-applies width and height.
        /// </summary>
        public static readonly DependencyProperty SquareProperty =
       DependencyProperty.Register(
           "Square",
           typeof(bool),
           typeof(CircleImageButton),
           new UIPropertyMetadata(false, AdaptTabletModePropertyChanged));


        public CircleImageButton()
        {
            this.InitializeComponent();
        }

        public event EventHandler Click;

        /// <summary>
        /// Re-raises the inner button's click with this control as sender and empty arguments, so
        /// subscribers never see the routed event arguments.
        /// </summary>
        private void Bouton_Click(object sender, RoutedEventArgs e)
        {
            Click?.Invoke(this, EventArgs.Empty);
        }

        public FontAwesomeIcon Icon
        {
            get { return (FontAwesomeIcon)GetValue(IconProperty); }
            set { SetValue(IconProperty, value); }
        }

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public Brush ButtonBrush
        {
            get { return (Brush)GetValue(ButtonBrushProperty); }
            set { SetValue(ButtonBrushProperty, value); }
        }

        public bool? AdaptTabletMode
        {
            get { return (bool?)GetValue(AdaptTabletModeProperty); }
            set { SetValue(AdaptTabletModeProperty, value); }
        }

        public bool Transparent
        {
            get { return (bool)GetValue(TransparentProperty); }
            set { SetValue(TransparentProperty, value); }
        }

        public bool IsDefault
        {
            get { return (bool)GetValue(IsDefaultProperty); }
            set { SetValue(IsDefaultProperty, value); }
        }

        public bool Square
        {
            get { return (bool)GetValue(SquareProperty); }
            set { SetValue(SquareProperty, value); }
        }

        /// <summary>
        /// Acts only when the new value is true, setting a zero border and a transparent
        /// background; setting it back to false leaves those values as they are.
        /// </summary>
        private static void AdaptTransparentPropertyChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender is CircleImageButton button)
            {
                if (button.Transparent)
                {
                    button.BorderThickness = new Thickness(0);
                    button.Background = Brushes.Transparent;
                }
            }
        }

        /// <summary>
        /// Example: with AdaptTabletMode true and the connected user in tablet mode, the button
        /// becomes 96 by 96 with a 57.6 pixel image and a radius of 48. In every other case,
        /// including no current shell or user, it becomes 40 by 40 with a 24 pixel image and a
        /// radius of 20. If neither property changes from its default, this callback never runs and
        /// the XAML sizes stay.
        /// </summary>
        private static void AdaptTabletModePropertyChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender is CircleImageButton button)
            {
                if (button.AdaptTabletMode == true && ShellViewModel.Current?.ConnectedUser?.IsTabletteMode == true)
                {
                    button.bouton.Width = 96;
                    button.bouton.Height = 96;
                    SetImageSize(button);
                    SetRadius(button);
                }
                else
                {
                    button.bouton.Width = 40;
                    button.bouton.Height = 40;
                    SetImageSize(button);
                    SetRadius(button);
                }
            }
        }

        /// <summary>
        /// Reads the inner button's width and height, so it must run after they are set.
        /// </summary>
        private static void SetImageSize(CircleImageButton button)
        {
            button.image.Width = button.bouton.Width * 0.6;
            button.image.Height = button.bouton.Height * 0.6;
        }

        private static void SetRadius(CircleImageButton button)
        {
            // Half the width turns the square button into a circle, while Square forces sharp
            // corners; this also depends on the width being set first.
            button.bouton.CornerRadius = button.Square ? new CornerRadius(0) : new CornerRadius(button.bouton.Width / 2);
        }
    }
}
