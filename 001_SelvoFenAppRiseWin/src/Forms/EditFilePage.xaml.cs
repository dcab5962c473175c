/*
 * Base page that offers a file picker to derived edit pages. OpenFile shows a single-selection
 * dialog and returns the chosen path with a read-only stream, or null on cancel or IOException.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Strings.Enums;
using SelvoFen.Strings.Helpers;
using ReactiveUI;
using System;
using System.IO;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Controls;

namespace SelvoFen.App.Rise.Win.Forms
{
    public partial class EditFilePage : UserControl
    {
        public EditFilePage()
        {
            this.InitializeComponent();
        }

        public Tuple<string, Stream> OpenFile()
        {
            var openFileDialog = new System.Windows.Forms.OpenFileDialog()
            {
                CheckFileExists = true,
                Multiselect = false
            };

            openFileDialog.ShowDialog();
            // Cancelling leaves FileName empty, so control falls through to return null.
            // CheckFileExists keeps nonexistent paths out.
            if (openFileDialog.FileName != string.Empty)
                try
                {
                    // The caller receives an open stream and must dispose it.
                    return new Tuple<string, Stream>(openFileDialog.FileName, openFileDialog.OpenFile());
                }
                catch (IOException)
                {
                    // An IOException, such as the file being held open elsewhere, is reported to
                    // the user, and the method then returns null.
                    MessageBoxService.Current.ShowMessageBoxInformation(Translation.GetTranslation(ResourceKeys.Fichier) +
                        $" Ajout impossible du fichier {openFileDialog.FileName} veuillez le fermer.", true);
                }
                catch(Exception ex)
                {
                    throw ex;
                }

            return null;
        }
    }
}
