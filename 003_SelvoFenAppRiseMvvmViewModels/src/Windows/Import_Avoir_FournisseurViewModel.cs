/*
 * Builds, for one supplier, a selectable list of the lines of all its invoices. The constructor
 * waits until assignList has finished, so List is complete before EndConstructor runs.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Services;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;
using ReactiveUI.Fody.Helpers;
using System.ComponentModel;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Windows
{
    /// <summary>
    /// Selectable invoice lines gathered from every invoice of one supplier, used to build a
    /// supplier credit note.
    /// </summary>
    public class Import_Avoir_FournisseurViewModel : ObservableViewModel
    {
        [Reactive]
        public bool Result { get; set; }

        [Reactive]
        public BindingList<SelectableObject<Vue_Detail_Facture_Fournisseur_List>> List { get; set; }

        public Import_Avoir_FournisseurViewModel(Vue_Fournisseur_List fournisseur) : base()
        {
            // Stays false until the window sets it; the opener uses it to know whether to read the
            // selection.
            Result = false;
            List = new BindingList<SelectableObject<Vue_Detail_Facture_Fournisseur_List>>();
            // The load runs on the thread pool and the constructor blocks until it ends.
            Task.Run(async () => await assignList(fournisseur)).Wait();
            EndConstructor();
        }

        public override void Dispose()
        {
            base.Dispose();
        }

        private async Task assignList(Vue_Fournisseur_List fournisseur)
        {
            // Each invoice's lines are fetched in turn and wrapped as unselected entries.
            await (await DataAccessService.Current.FournisseurDataStore.GetFacture_FournisseursAsync(fournisseur)).ForEachAsync(async x =>
            {
                (await DataAccessService.Current.Facture_FournisseurDataStore.GetDetails_Facture_FournisseurAsync(x)).ForEach(y =>
                {
                    // Added to the List instance created in the constructor, which is never
                    // replaced.
                    List.TryToAdd(new SelectableObject<Vue_Detail_Facture_Fournisseur_List>(y));
                });
            });
        }
    }
}
