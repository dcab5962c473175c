using SelvoFen.App.Enums;
using SelvoFen.App.Rise.Mvvm.Module;
using SelvoFen.Strings.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels
{
    /// <summary>
    /// Screens of the main menu that a form opens by a command of its own (after a job, to show
    /// what the job made).
    /// </summary>
    public enum ItemCommandes
    {
        /// <summary>The orders placed with the suppliers (Achats > Commandes).</summary>
        Commandes_Chez_Fournisseur,
    }

    /// <summary>
    /// One entry of the main menu, found by its command: opening it launches the catalogue's module
    /// as the menu does.
    /// </summary>
    public class MainMenuItemViewModel
    {
        /// <summary>
        /// Menu and title of the catalogue's module of each command.
        /// </summary>
        private static readonly Dictionary<ItemCommandes, Tuple<MainMenus, ResourceKeys>> ModulesOfCommandes = new Dictionary<ItemCommandes, Tuple<MainMenus, ResourceKeys>>
        {
            [ItemCommandes.Commandes_Chez_Fournisseur] = new Tuple<MainMenus, ResourceKeys>(MainMenus.Achats, ResourceKeys.Commandes),
        };

        public ItemCommandes Commande { get; private set; }

        private MainMenuItemViewModel(ItemCommandes commande)
        {
            Commande = commande;
        }

        public static MainMenuItemViewModel FindByEnumCommande(ItemCommandes commande)
        {
            return new MainMenuItemViewModel(commande);
        }

        /// <summary>
        /// Opens the module of the entry; nothing happens when the catalogue holds none for it.
        /// </summary>
        public async Task OpenAsync()
        {
            await Modules.InitializeModulesDisponiblesAsync();
            var menu = ModulesOfCommandes[Commande];
            var module = Modules.ModulesDisponibles?.FirstOrDefault(x => x.MainMenu == menu.Item1 && x.Title == menu.Item2);
            if (module != null)
            {
                await Modules.ExecuteTaskModuleAsync(module.GoTo, module, this, "App");
            }
        }
    }
}
