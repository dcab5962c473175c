/*
 * Keeps the edited inventory and the parts of the form read from it. OnEditViewModelCreated
 * creates the verification fields before EndConstructor. The Refresh* methods each query the
 * inventory store for this inventory. One reads its list row into CurrentInventaire. The others
 * read one kind of discrepancy and wrap each row in a SelectableObject, which the Select/Unselect
 * helpers and the Integrer methods read through Selected.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Views;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// The inventory being edited, and the reloads of its information after a save or a delete.
    /// </summary>
    public partial class InventaireEditItemViewModel
    {
        /// <summary>
        /// This is the entity the base class holds; every query below passes it.
        /// </summary>
        public Inventaire Item => AssociatedItem;

        /// <summary>
        /// Runs once the form's actions are set: creates the verification fields, then
        /// EndConstructor sets the commands (LoadedCommand) like every edit view model's constructor.
        /// </summary>
        protected void OnEditViewModelCreated(Inventaire item)
        {
            // The fields must exist before EndConstructor, which builds the commands that use
            // them.
            Identifiant = new();
            Libelle = new();
            Date_Inventaire = new();
            Etat = new();
            IsLight = new();
            Depot = new();
            Inventaire_Contenus_Removed = new();
            EndConstructor();
        }

        public async Task RefreshCurrentInventaire()
        {
            // With no inventory, this asks for identifier 0 instead of throwing.
            CurrentInventaire = await DataAccessService.Current.InventaireDataStore.GetViewItemAsync(Item?.ToListId() ?? 0, true);
        }

        public async Task RefreshComparaison_Inventaire_ErrorLotListView()
        {
            // If the store answers null, the list is set to null, not to an empty list.
            Comparaison_Inventaire_ErrorLotListView = (await DataAccessService.Current.InventaireDataStore.GetComparaison_Inventaire_ErrorLot(Item))?.Select(x => new SelectableObject<Comparaison_Inventaire_ErrorLot>(x)).ToList();
        }

        public async Task RefreshComparaison_Inventaire_ErrorAdresseListView()
        {
            Comparaison_Inventaire_ErrorAdresseListView = (await DataAccessService.Current.InventaireDataStore.GetComparaison_Inventaire_ErrorAdresse(Item))?.Select(x => new SelectableObject<Comparaison_Inventaire_ErrorAdresse>(x)).ToList();
        }

        public async Task RefreshComparaison_Inventaire_ErrorQuantiteListView()
        {
            Comparaison_Inventaire_ErrorQuantiteListView = (await DataAccessService.Current.InventaireDataStore.GetComparaison_Inventaire_ErrorQuantite(Item))?.Select(x => new SelectableObject<Comparaison_Inventaire_ErrorQuantite>(x)).ToList();
        }

        public async Task RefreshComparaison_Inventaire_ErrorPalettePlusExistanteListView()
        {
            Comparaison_Inventaire_ErrorPalettePlusExistanteListView = (await DataAccessService.Current.InventaireDataStore.GetComparaison_Inventaire_ErrorPalettePlusExistante(Item))?.Select(x => new SelectableObject<Comparaison_Inventaire_ErrorPalettePlusExistante>(x)).ToList();
        }

        public async Task RefreshComparaison_Inventaire_ErrorNouvellePaletteListView()
        {
            Comparaison_Inventaire_ErrorNouvellePaletteListView = (await DataAccessService.Current.InventaireDataStore.GetComparaison_Inventaire_ErrorNouvellePalette(Item))?.Select(x => new SelectableObject<Comparaison_Inventaire_ErrorNouvellePalette>(x)).ToList();
        }
    }
}
