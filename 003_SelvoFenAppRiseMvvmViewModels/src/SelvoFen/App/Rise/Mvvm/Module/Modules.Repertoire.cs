/*
 * Supplies the Repertoire main menu's entries as a lazily produced sequence of Module descriptors,
 * one per page. Each descriptor bundles its title and group keys, sort value, security key, icon
 * and a GoTo delegate. When GoTo is invoked with its module, it builds a LazyViewModel whose
 * factory fetches the page view model through the current WeakBufferMemory, then passes the module
 * to AutoNavigateAsync. The method is private to the partial Modules class, so only other parts of
 * that class consume it.
 */
using FontAwesome.Sharp;
using SelvoFen.App.Enums;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.Constants;
using SelvoFen.Strings.Enums;
using System;
using System.Collections.Generic;

namespace SelvoFen.App.Rise.Mvvm.Module
{
    public static partial class Modules
    {
        #region Repertoire

        /// <summary>
        /// As an iterator, the body runs only when the result is enumerated, and each new
        /// enumeration builds fresh Module objects and fresh GoTo delegates; callers needing the
        /// same instances across reads have to keep a materialized copy.
        /// </summary>
        private static IEnumerable<Module> InitializeModulesDisponibles_Repertoire()
        {
            // The view model constructor sits in a delegate nested inside the LazyViewModel
            // factory, so yielding this descriptor builds no page view model; GoTo creates a new
            // LazyViewModel on every call, and the constructor runs only if GetOrCreate invokes
            // the inner delegate.
            yield return new Module
            {
                MainMenu = MainMenus.Repertoire, Title = ResourceKeys.Repertoire_Suivi_Commerciaux, Groupement = ResourceKeys.Repertoire, Order = 1,
                SecuriteKey = SecurityKeys.Erp_Repertoire_SuiviCommerciaux,
                LogoFontAwesomeSharp = IconChar.FileImport,
                GoTo = async (module) => await new LazyViewModel<ViewModels.Pages.Repertoire.Suivi_CommerciauxPageViewModel>(() => App.BufferMemory.WeakBufferMemory.Current.GetOrCreate(() => new ViewModels.Pages.Repertoire.Suivi_CommerciauxPageViewModel()), false).AutoNavigateAsync(module)
            };
            // Shares the Repertoire group and Order 1 with the previous entry, so Order alone does
            // not separate these two within their group.
            yield return new Module
            {
                MainMenu = MainMenus.Repertoire, Title = ResourceKeys.RDVCoPageTitle, Groupement = ResourceKeys.Repertoire, Order = 1,
                SecuriteKey = SecurityKeys.Erp_Repertoire_Suivi_Commerciaux_RDVCo,
                LogoFontAwesomeSharp = IconChar.Calendar,
                GoTo = async (module) => await new LazyViewModel<ViewModels.Pages.Repertoire.RDVCoPageViewModel>(() => App.BufferMemory.WeakBufferMemory.Current.GetOrCreate(() => new ViewModels.Pages.Repertoire.RDVCoPageViewModel()), false).AutoNavigateAsync(module)
            };
            // Contacts is keyed to a group named by its own title key rather than the shared
            // Repertoire group, so it is the only entry here in that group.
            yield return new Module
            {
                MainMenu = MainMenus.Repertoire, Title = ResourceKeys.Repertoire_Contacts, Groupement = ResourceKeys.Repertoire_Contacts, Order = 1,
                SecuriteKey = SecurityKeys.Erp_Repertoire_Contacts,
                LogoFontAwesomeSharp = IconChar.AddressBook,
                GoTo = async (module) => await new LazyViewModel<ViewModels.Pages.Repertoire.ContactsPageViewModel>(() => App.BufferMemory.WeakBufferMemory.Current.GetOrCreate(() => new ViewModels.Pages.Repertoire.ContactsPageViewModel()), false).AutoNavigateAsync(module)
            };
            // The four Repertoire_Tiers entries are yielded in descending Order (Laboratoires 4,
            // Transporteurs 3, Fournisseurs 2, Clients 1), so yield order is the reverse of their
            // Order values.
            yield return new Module
            {
                MainMenu = MainMenus.Repertoire, Title = ResourceKeys.Repertoire_Laboratoires, Groupement = ResourceKeys.Repertoire_Tiers, Order = 4,
                SecuriteKey = SecurityKeys.Erp_Repertoire_Laboratoires,
                LogoFontAwesomeSharp = IconChar.Vials,
                GoTo = async (module) => await new LazyViewModel<ViewModels.Pages.Repertoire.LaboratoiresPageViewModel>(() => App.BufferMemory.WeakBufferMemory.Current.GetOrCreate(() => new ViewModels.Pages.Repertoire.LaboratoiresPageViewModel()), false).AutoNavigateAsync(module)
            };
            // Order 3 places Transporteurs between Fournisseurs (2) and Laboratoires (4) whenever
            // the Tiers group is sorted by Order.
            yield return new Module
            {
                MainMenu = MainMenus.Repertoire, Title = ResourceKeys.Repertoire_Transporteurs, Groupement = ResourceKeys.Repertoire_Tiers, Order = 3,
                SecuriteKey = SecurityKeys.Erp_Repertoire_Transporteurs,
                LogoFontAwesomeSharp = IconChar.Truck,
                GoTo = async (module) => await new LazyViewModel<ViewModels.Pages.Repertoire.TransporteursPageViewModel>(() => App.BufferMemory.WeakBufferMemory.Current.GetOrCreate(() => new ViewModels.Pages.Repertoire.TransporteursPageViewModel()), false).AutoNavigateAsync(module)
            };
            // Order 2 ranks Fournisseurs just after Clients in the Tiers group, although it is
            // yielded before Clients.
            yield return new Module
            {
                MainMenu = MainMenus.Repertoire, Title = ResourceKeys.Repertoire_Fournisseurs, Groupement = ResourceKeys.Repertoire_Tiers, Order = 2,
                SecuriteKey = SecurityKeys.Erp_Repertoire_Fournisseurs,
                LogoFontAwesomeSharp = IconChar.Industry,
                GoTo = async (module) => await new LazyViewModel<ViewModels.Pages.Repertoire.FournisseursPageViewModel>(() => App.BufferMemory.WeakBufferMemory.Current.GetOrCreate(() => new ViewModels.Pages.Repertoire.FournisseursPageViewModel()), false).AutoNavigateAsync(module)
            };
            // Clients carries the lowest Tiers Order, 1, yet is yielded last of the four, which
            // matters to any consumer that keeps yield order instead of sorting.
            yield return new Module
            {
                MainMenu = MainMenus.Repertoire, Title = ResourceKeys.Repertoire_Clients, Groupement = ResourceKeys.Repertoire_Tiers, Order = 1,
                SecuriteKey = SecurityKeys.Erp_Repertoire_Clients,
                LogoFontAwesomeSharp = IconChar.Crown,
                GoTo = async (module) => await new LazyViewModel<ViewModels.Pages.Repertoire.ClientsPageViewModel>(() => App.BufferMemory.WeakBufferMemory.Current.GetOrCreate(() => new ViewModels.Pages.Repertoire.ClientsPageViewModel()), false).AutoNavigateAsync(module)
            };

            // Starts the Repertoire_Prestataires_Groupe entries, which unlike the Tiers block are
            // yielded in ascending Order 1, 2, 3, so their yield order and Order agree.
            yield return new Module
            {
                MainMenu = MainMenus.Repertoire, Title = ResourceKeys.Repertoire_Prestataires, Groupement = ResourceKeys.Repertoire_Prestataires_Groupe, Order = 1,
                SecuriteKey = SecurityKeys.Erp_Repertoire_Prestataires,
                LogoFontAwesomeSharp = IconChar.ChargingStation,
                GoTo = async (module) => await new LazyViewModel<ViewModels.Pages.Repertoire.PrestatairesPageViewModel>(() => App.BufferMemory.WeakBufferMemory.Current.GetOrCreate(() => new ViewModels.Pages.Repertoire.PrestatairesPageViewModel()), false).AutoNavigateAsync(module)
            };
            // The contracts page sits second in the Prestataires group, with Order 2 between the
            // provider list (1) and visits (3).
            yield return new Module
            {
                MainMenu = MainMenus.Repertoire, Title = ResourceKeys.Repertoire_Prestataires_Contrats, Groupement = ResourceKeys.Repertoire_Prestataires_Groupe, Order = 2,
                SecuriteKey = SecurityKeys.Erp_Repertoire_Prestataires_Contrat,
                LogoFontAwesomeSharp = IconChar.FileContract,
                GoTo = async (module) => await new LazyViewModel<ViewModels.Pages.Repertoire.Contrat_PrestatairesPageViewModel>(() => App.BufferMemory.WeakBufferMemory.Current.GetOrCreate(() => new ViewModels.Pages.Repertoire.Contrat_PrestatairesPageViewModel()), false).AutoNavigateAsync(module)
            };
            // The tenth and final yield; after it the iterator completes, so every enumeration
            // produces exactly these ten descriptors in this order.
            yield return new Module
            {
                MainMenu = MainMenus.Repertoire, Title = ResourceKeys.Repertoire_Prestataires_Visite, Groupement = ResourceKeys.Repertoire_Prestataires_Groupe, Order = 3,
                SecuriteKey = SecurityKeys.Erp_Repertoire_Prestataires_Visite,
                LogoFontAwesomeSharp = IconChar.Tools,
                GoTo = async (module) => await new LazyViewModel<ViewModels.Pages.Repertoire.Visite_PrestatairesPageViewModel>(() => App.BufferMemory.WeakBufferMemory.Current.GetOrCreate(() => new ViewModels.Pages.Repertoire.Visite_PrestatairesPageViewModel()), false).AutoNavigateAsync(module)
            };
        }

        #endregion
    }
}
