/*
 * Edit page for a FichierEditItemViewModel that inherits its file picker from EditFilePage. It
 * binds each view model to DataContext and gives it the inherited OpenFile as a delegate, so the
 * view model can ask the view for a file.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Rise.Win.Helpers;
using SelvoFen.Entities;
using ReactiveUI;
using System;
using System.Windows.Controls;


namespace SelvoFen.App.Rise.Win.Forms
{
    public class EditFichierPage : EditFilePage, IViewFor<FichierEditItemViewModel>
    {
        public EditFichierPage()
        {
            this.InitializeComponent();

            this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);

            // The null check skips the initial emission, which occurs before any view model is
            // assigned.
            this.WhenAnyValue(x => x.ViewModel).Subscribe(x =>
            {
                if (x != null)
                    x.OpenFile = OpenFile;
            });
        }

        public FichierEditItemViewModel ViewModel { get; set; }
        object IViewFor.ViewModel
        {
            get => ViewModel;
            set => ViewModel = (FichierEditItemViewModel)value;
        }

    }
}
