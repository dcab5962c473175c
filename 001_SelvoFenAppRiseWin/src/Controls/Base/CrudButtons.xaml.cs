/*
 * Declares the bindable inputs of a button-bar user control: four ICommand properties for add,
 * update, remove and duplicate, plus a CanCrud flag. Each one is a dependency property, so a host
 * view can bind its own commands and state into the control. How the buttons use these values is
 * set in the markup, not in this code.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace SelvoFen.App.Rise.Win.Controls.Base
{
    /// <summary>
    /// Logique d'interaction pour CrudButtons.xaml
    /// </summary> 
    public partial class CrudButtons : UserControl
    {
        public CrudButtons()
        {
            InitializeComponent();
        }

        public ICommand AddCommand
        {
            get { return (ICommand)GetValue(AddCommandProperty); }
            set { SetValue(AddCommandProperty, value); }
        }

        /// <summary>
        /// Each of the four command properties defaults to null until a host sets it or binds it.
        /// </summary>
        public static readonly DependencyProperty AddCommandProperty =
            DependencyProperty.Register("AddCommand", typeof(ICommand), typeof(CrudButtons),
            new PropertyMetadata(null));

        public ICommand UpdateCommand
        {
            get { return (ICommand)GetValue(UpdateCommandProperty); }
            set { SetValue(UpdateCommandProperty, value); }
        }

        public static readonly DependencyProperty UpdateCommandProperty =
            DependencyProperty.Register("UpdateCommand", typeof(ICommand), typeof(CrudButtons),
            new PropertyMetadata(null));

        public ICommand RemoveCommand
        {
            get { return (ICommand)GetValue(RemoveCommandProperty); }
            set { SetValue(RemoveCommandProperty, value); }
        }

        public static readonly DependencyProperty RemoveCommandProperty =
            DependencyProperty.Register("RemoveCommand", typeof(ICommand), typeof(CrudButtons),
            new PropertyMetadata(null));

        public ICommand DuplicateCommand
        {
            get { return (ICommand)GetValue(DuplicateCommandProperty); }
            set { SetValue(DuplicateCommandProperty, value); }
        }

        public static readonly DependencyProperty DuplicateCommandProperty =
            DependencyProperty.Register("DuplicateCommand", typeof(ICommand), typeof(CrudButtons),
            new PropertyMetadata(null));

        public bool CanCrud
        {
            get { return (bool)GetValue(CanCrudProperty); }
            set { SetValue(CanCrudProperty, value); }
        }

        /// <summary>
        /// Defaults to false, so CanCrud stays off unless a host sets it or binds it to true.
        /// </summary>
        public static readonly DependencyProperty CanCrudProperty =
            DependencyProperty.Register("CanCrud", typeof(bool), typeof(CrudButtons),
            new PropertyMetadata(false));
    }
}
