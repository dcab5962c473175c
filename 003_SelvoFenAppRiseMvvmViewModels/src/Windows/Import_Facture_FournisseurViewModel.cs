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
    /// Selectable lines still to invoice, gathered from every order of one supplier, used to
    /// build a supplier invoice.
    /// </summary>
    public class Import_Facture_FournisseurViewModel : ObservableViewModel
    {
        [Reactive]
        public bool Result { get; set; }

        [Reactive]
        public BindingList<SelectableObject<Vue_Detail_Commande_Fournisseur_List>> List { get; set; }

        public Import_Facture_FournisseurViewModel(Vue_Fournisseur_List fournisseur) : base()
        {
            Result = false;
            List = new BindingList<SelectableObject<Vue_Detail_Commande_Fournisseur_List>>();
            Task.Run(async () => await assignList(fournisseur)).Wait();
            EndConstructor();
        }

        public override void Dispose()
        {
            base.Dispose();
        }

        private async Task assignList(Vue_Fournisseur_List fournisseur)
        {
            // Each order's lines to invoice are fetched in turn and wrapped as unselected entries.
            await (await DataAccessService.Current.FournisseurDataStore.GetCommande_FournisseursAsync(fournisseur)).ForEachAsync(async x =>
            {
                (await DataAccessService.Current.Commande_FournisseurDataStore.GetDetails_Commande_FournisseurToFactureAsync(x)).ForEach(y =>
                {
                    List.TryToAdd(new SelectableObject<Vue_Detail_Commande_Fournisseur_List>(y));
                });
            });
        }
    }
}
