using SelvoFen.App.Rise.Mvvm.Helpers;
using SelvoFen.App.Services;
using SelvoFen.Entities_Lists;
using ReactiveUI.Fody.Helpers;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls
{
    /// <summary>
    /// Label check and print screen: the scanned content is decoded, the pallet of its SSCC is
    /// looked up and shown, and its label can be printed again.
    /// </summary>
    public class ControleEtiquetteWindowViewModel : ObservableWindowViewModel
    {
        #region Properties

        /// <summary>
        /// Raw scanned content of the label.
        /// </summary>
        [Reactive]
        public string Content { get; set; }

        [Reactive]
        public string Resultat { get; set; }

        [Reactive]
        public Vue_Palette_List Palette { get; set; }

        #endregion Properties

        #region Constructors

        public ControleEtiquetteWindowViewModel() : base("Contrôle d'étiquette")
        {
            Content = string.Empty;
            Resultat = string.Empty;

            EndConstructor();
        }

        #endregion Constructors

        #region Other Methods

        public void Clear_Content()
        {
            Content = string.Empty;
            Resultat = string.Empty;
            Palette = null;
        }

        /// <summary>
        /// Decodes Content and loads the pallet whose SSCC the label carries. A reading error or an
        /// unknown SSCC is shown in Resultat and leaves no pallet.
        /// </summary>
        public async Task Scan()
        {
            IsLoading = true;

            var gs1 = String_Manipulation.GetGS1(Content ?? string.Empty);
            if (!string.IsNullOrEmpty(gs1.Item2))
            {
                Resultat = "Erreur de lecture GS1 : " + gs1.Item2.Replace("*error*", string.Empty);
                Palette = null;
                IsLoading = false;
                return;
            }

            Resultat = gs1.Item1;

            var sscc = String_Manipulation.GetString(gs1.Item1, "00");
            var palette = string.IsNullOrEmpty(sscc) ? null : await DataAccessService.Current.PaletteDataStore.GetPaletteWithNumero(sscc);

            Palette = palette == null ? null : await DataAccessService.Current.PaletteDataStore.GetViewItemAsync(palette.Identifiant);
            if (Palette == null)
            {
                Resultat += System.Environment.NewLine + "Aucune palette trouvée pour le SSCC " + sscc;
            }

            IsLoading = false;
        }

        /// <summary>
        /// Prints the label of the pallet found by the last scan, for the connected user.
        /// </summary>
        public async Task PrintAsync()
        {
            if (Palette == null)
            {
                MessageBoxService.Current.ShowMessageBoxInformation("Aucune palette à imprimer", true);
                return;
            }

            if (!await DataAccessService.Current.PaletteDataStore.PrintAsync(Palette.Identifiant, ShellViewModel.Current.ConnectedUser?.Identifiant ?? 0))
            {
                MessageBoxService.Current.ShowMessageBoxInformation("Erreur lors de l'impression de l'étiquette", true);
            }
        }

        #endregion Other Methods
    }
}
