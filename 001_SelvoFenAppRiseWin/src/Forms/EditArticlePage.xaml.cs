/*
 * ReactiveUI view for the article edit view model, with DataContext taken from the view model.
 * Double-clicking an entry in the ACV sheet list copies that sheet's file from the ACV folder into
 * the temp directory and opens the copy. A missing file and any exception raised while doing so
 * are each reported in a message box.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Win.Helpers;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using ReactiveUI;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls;

namespace SelvoFen.App.Rise.Win.Forms
{
    public partial class EditArticlePage : UserControl, IViewFor<ArticleEditItemViewModel>
    {
        public EditArticlePage()
        {
            InitializeComponent();
            this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
        }

        public ArticleEditItemViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get => ViewModel;
            set => ViewModel = (ArticleEditItemViewModel)value;
        }

        private void OnAutoGeneratingColumn(object sender, GridViewAutoGeneratingColumnEventArgs e)
        {
            PropertyDisplayName.InsertColumnName(e);
        }

        private void ListBoxFichesAcv_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Nothing happens when no entry is selected or the selected item is not an
            // Article_ACV_Info.
            if (ListBoxFichesAcv.SelectedItem is Article_ACV_Info fiche)
            {
                try
                {
                    OuvrirFicheAcv(fiche);
                }
                catch (Exception)
                {
                    // Catches any exception from the copy or the launch, such as an I/O error, and
                    // reports it with one generic message.
                    MessageBoxService.Current.ShowMessageBoxInformation("Impossible d'ouvrir le fichier", true);
                }
            }
        }

        private void OuvrirFicheAcv(Article_ACV_Info fiche)
        {
            string cheminFichierSource = Path.Combine(FoldersLocations.ACV.FICHES, fiche.Nom_Fichier);
            if (!File.Exists(cheminFichierSource))
            {
                MessageBoxService.Current.ShowMessageBoxInformation("Fichier introuvable", true);
                return;
            }

            // The file is opened from a copy in the temp folder, not from the ACV folder;
            // overwrite is true, so opening a sheet with the same file name again replaces the
            // earlier copy.
            string cheminFichierDestination = Path.Combine(Path.GetTempPath(), fiche.Nom_Fichier);
            File.Copy(cheminFichierSource, cheminFichierDestination, true);

            // UseShellExecute lets Windows open the copy with the program associated with its
            // extension, rather than starting it as an executable.
            Process.Start(new ProcessStartInfo(cheminFichierDestination) { UseShellExecute = true });
        }
    }
}
