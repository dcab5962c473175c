using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Helpers;
using ReactiveUI.Fody.Helpers;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// A sales contract as an item: a contract line's contract, or a new version of a contract
    /// (Contrat_VenteEditItemViewModel.NewVersionCommand), with its code, client and depot.
    /// </summary>
    public partial class Contrat_VenteItemViewModel : ObservableItemViewModel<Vue_Contrat_Vente_List, Contrat_Vente>
    {
        /// <summary>
        /// Collection the item is made for: "Versions" makes a new version of the given contract
        /// (a copy without identifier, created by ValidateAsync); otherwise the item is the
        /// contract itself.
        /// </summary>
        public string Collection { get; private set; }

        [Reactive] public VerificationField<string> Code { get; set; } = new VerificationField<string>();

        [Reactive] public VerificationField<Vue_Client_List_Light> Client { get; set; } = new VerificationField<Vue_Client_List_Light>();

        [Reactive] public VerificationField<Vue_Depot_List> Depot { get; set; } = new VerificationField<Vue_Depot_List>();

        public Contrat_VenteItemViewModel(Contrat_Vente item, string collection)
            : base(ToView(item, collection))
        {
            Collection = collection;
            Code.Value = AssociatedItem?.Numero;
            EndConstructor();
        }

        private static Vue_Contrat_Vente_List ToView(Contrat_Vente item, string collection)
        {
            if (item == null)
                return null;
            Vue_Contrat_Vente_List view = item as Vue_Contrat_Vente_List;
            if (view == null || collection == "Versions")
                view = new Vue_Contrat_Vente_List().SetProperties(item);
            if (collection == "Versions")
                view.Identifiant = 0;
            return view;
        }

        /// <summary>
        /// Stores the contract with its code, client and depot: added when it has no identifier
        /// yet (a new version), updated otherwise.
        /// </summary>
        public async Task ValidateAsync()
        {
            if (AssociatedItem == null)
                return;
            AssociatedItem.Numero = Code.Value;
            AssociatedItem.Client = Client.Value?.Identifiant ?? AssociatedItem.Client;
            AssociatedItem.Depot = Depot.Value?.Identifiant ?? AssociatedItem.Depot;
            Contrat_Vente entity = new Contrat_Vente().SetProperties(AssociatedItem);
            if (AssociatedItem.Identifiant == 0)
            {
                var result = await DataAccessService.Current.Contrat_VenteDataStore.AddEntityAsync(entity);
                if (result.Item1)
                    AssociatedItem.Identifiant = result.Item2;
            }
            else
                await DataAccessService.Current.Contrat_VenteDataStore.UpdateEntityAsync(entity);
        }
    }
}
