/*
 * Builds the entries of the sales main menu as a lazy sequence of Module descriptors. Each entry
 * pairs a localized title, a grouping key, a rank (Order), a security key and an icon with a GoTo
 * delegate that opens its page. Every GoTo wraps a factory in a LazyViewModel and awaits its
 * AutoNavigateAsync, passing the module being opened. That factory asks WeakBufferMemory.Current
 * for the page view model through GetOrCreate. Entries fall into four groupings, with Order
 * ranking them inside each one. Enumerating the sequence only stores the delegates; no page view
 * model is built at that point.
 */
using FontAwesome.Sharp;
using SelvoFen.App.BufferMemory;
using SelvoFen.App.Enums;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Ventes;
using SelvoFen.Constants;
using SelvoFen.Strings.Enums;
using System;
using System.Collections.Generic;

namespace SelvoFen.App.Rise.Mvvm.Module
{
    public static partial class Modules
    {
        /// <summary>
        /// Iterator method: each enumeration runs the body again from the top and yields new Module
        /// instances, so a caller that enumerates twice gets distinct objects with identical
        /// settings. Eighteen entries are yielded, all under MainMenus.Menu_Ventes. Being private,
        /// it is reachable only from other members of the partial Modules class.
        /// </summary>
        private static IEnumerable<Module> InitializeModulesDisponibles_Ventes()
        {
            // RFA entry, Order 3 in rise_Ventes_Groupement_Ventes under RiseMenu_Ventes_RFA. Each
            // GoTo lambda receives the Module being opened and hands that same instance to
            // AutoNavigateAsync, so navigation knows which menu entry triggered it.
            yield return new Module()
            {
                MainMenu = MainMenus.Menu_Ventes,
                Title = ResourceKeys.rise_Ventes_RFA,
                Groupement = ResourceKeys.rise_Ventes_Groupement_Ventes,
                Order = 3,
                SecuriteKey = SecurityKeys.RiseMenu_Ventes_RFA,
                LogoFontAwesomeSharp = IconChar.FaceSurprise,
                GoTo = async module => await new LazyViewModel<RFAPageViewModel>(() =>
                                    {
                                        // Two factory layers: the outer one is given to
                                        // LazyViewModel, and when it runs it calls
                                        // WeakBufferMemory.Current.GetOrCreate with the inner
                                        // factory that constructs RFAPageViewModel. Whether an
                                        // existing instance comes back or the inner factory is
                                        // invoked is decided inside GetOrCreate, not here. Every
                                        // entry below repeats this pattern, differing only in the
                                        // view model type.
                                        return WeakBufferMemory.Current.GetOrCreate(() =>
                                        {
                                            return new RFAPageViewModel();
                                        });
                                    }).AutoNavigateAsync(module)
            };
            // Shares Order 3 with the RFA entry in the same grouping, so Order alone does not rank
            // these two. It also reuses SecurityKeys.RiseMenu_Ventes_RFA, so a single key governs
            // both entries.
            yield return new Module()
            {
                MainMenu = MainMenus.Menu_Ventes,
                Title = ResourceKeys.rise_Ventes_VuePOLCOM,
                Groupement = ResourceKeys.rise_Ventes_Groupement_Ventes,
                Order = 3,
                SecuriteKey = SecurityKeys.RiseMenu_Ventes_RFA,
                LogoFontAwesomeSharp = IconChar.FaceSadTear,
                GoTo = async module => await new LazyViewModel<PolComPageViewModel>(() =>
                                    {
                                        return WeakBufferMemory.Current.GetOrCreate(() =>
                                        {
                                            return new PolComPageViewModel();
                                        });
                                    }).AutoNavigateAsync(module)
            };
            // Order 2 in rise_Ventes_Groupement_Ventes; opens Promos_VentePageViewModel under its
            // own key RiseMenu_Ventes_PromosVente.
            yield return new Module()
            {
                MainMenu = MainMenus.Menu_Ventes,
                Title = ResourceKeys.Promos_Vente,
                Groupement = ResourceKeys.rise_Ventes_Groupement_Ventes,
                Order = 2,
                SecuriteKey = SecurityKeys.RiseMenu_Ventes_PromosVente,
                LogoFontAwesomeSharp = IconChar.Discord,
                GoTo = async module => await new LazyViewModel<Promos_VentePageViewModel>(() =>
                                    {
                                        return WeakBufferMemory.Current.GetOrCreate(() =>
                                        {
                                            return new Promos_VentePageViewModel();
                                        });
                                    }).AutoNavigateAsync(module)
            };
            // Order 1, the first rank in this grouping. The title key Calendrier_Preparation and
            // CPVPageViewModel are separate from the Calendrier_Preparations entry in
            // rise_Ventes_Groupement_Commandes further down, which uses another view model and
            // another security key.
            yield return new Module()
            {
                MainMenu = MainMenus.Menu_Ventes,
                Title = ResourceKeys.Calendrier_Preparation,
                Groupement = ResourceKeys.rise_Ventes_Groupement_Ventes,
                Order = 1,
                SecuriteKey = SecurityKeys.RiseMenu_Ventes_CalendrierPreparation,
                LogoFontAwesomeSharp = IconChar.Sellcast,
                GoTo = async module => await new LazyViewModel<CPVPageViewModel>(() =>
                                    {
                                        return WeakBufferMemory.Current.GetOrCreate(() =>
                                        {
                                            return new CPVPageViewModel();
                                        });
                                    }).AutoNavigateAsync(module)
            };
            // Order 4, the highest rank in rise_Ventes_Groupement_Ventes, placed after the two
            // entries that share rank 3.
            yield return new Module()
            {
                MainMenu = MainMenus.Menu_Ventes,
                Title = ResourceKeys.rise_Ventes_Budgets,
                Groupement = ResourceKeys.rise_Ventes_Groupement_Ventes,
                Order = 4,
                SecuriteKey = SecurityKeys.RiseMenu_Ventes_Budgets,
                LogoFontAwesomeSharp = IconChar.HandHoldingDollar,
                GoTo = async module => await new LazyViewModel<BudgetsPageViewModel>(() =>
                                    {
                                        return WeakBufferMemory.Current.GetOrCreate(() =>
                                        {
                                            return new BudgetsPageViewModel();
                                        });
                                    }).AutoNavigateAsync(module)
            };
            // First entry of rise_Ventes_Groupement_Ventes_Connexes. Unlike every other entry it
            // sets no Order, so that property keeps whatever default Module gives it. Its position
            // relative to Factures (1) through Factures_Proforma (4) therefore depends on that
            // default.
            yield return new Module()
            {
                MainMenu = MainMenus.Menu_Ventes,
                Title = ResourceKeys.Commission_MOM,
                Groupement = ResourceKeys.rise_Ventes_Groupement_Ventes_Connexes,
                SecuriteKey = SecurityKeys.RiseMenu_Ventes_CommissionMOM,
                LogoFontAwesomeSharp = IconChar.MoneyBill,
                GoTo = async module => await new LazyViewModel<Commission_MOMPageViewModel>(() =>
                                    {
                                        return WeakBufferMemory.Current.GetOrCreate(() =>
                                        {
                                            return new Commission_MOMPageViewModel();
                                        });
                                    }).AutoNavigateAsync(module)
            };
            // Order 2 in rise_Ventes_Groupement_Ventes_Connexes. This entry and the Retours entry
            // after it both use IconChar.DollarSign, so the icon does not tell them apart; only
            // title, key and view model differ.
            yield return new Module()
            {
                MainMenu = MainMenus.Menu_Ventes,
                Title = ResourceKeys.Avoirs,
                Groupement = ResourceKeys.rise_Ventes_Groupement_Ventes_Connexes,
                Order = 2,
                SecuriteKey = SecurityKeys.RiseMenu_Ventes_Avoirs,
                LogoFontAwesomeSharp = IconChar.DollarSign,
                GoTo = async module => await new LazyViewModel<Avoirs_ClientPageViewModel>(() =>
                                    {
                                        return WeakBufferMemory.Current.GetOrCreate(() =>
                                        {
                                            return new Avoirs_ClientPageViewModel();
                                        });
                                    }).AutoNavigateAsync(module)
            };
            // Order 3; opens Retours_ClientPageViewModel under its own key
            // RiseMenu_Ventes_Retours.
            yield return new Module()
            {
                MainMenu = MainMenus.Menu_Ventes,
                Title = ResourceKeys.Retours,
                Groupement = ResourceKeys.rise_Ventes_Groupement_Ventes_Connexes,
                Order = 3,
                SecuriteKey = SecurityKeys.RiseMenu_Ventes_Retours,
                LogoFontAwesomeSharp = IconChar.DollarSign,
                GoTo = async module => await new LazyViewModel<Retours_ClientPageViewModel>(() =>
                                    {
                                        return WeakBufferMemory.Current.GetOrCreate(() =>
                                        {
                                            return new Retours_ClientPageViewModel();
                                        });
                                    }).AutoNavigateAsync(module)
            };
            // Order 1 in rise_Ventes_Groupement_Ventes_Connexes. Its security key
            // RiseMenu_Ventes_Factures is reused by the proforma entry below, so one key covers
            // both invoice pages.
            yield return new Module()
            {
                MainMenu = MainMenus.Menu_Ventes,
                Title = ResourceKeys.Factures,
                Groupement = ResourceKeys.rise_Ventes_Groupement_Ventes_Connexes,
                Order = 1,
                SecuriteKey = SecurityKeys.RiseMenu_Ventes_Factures,
                LogoFontAwesomeSharp = IconChar.FileInvoiceDollar,
                GoTo = async module => await new LazyViewModel<Factures_ClientPageViewModel>(() =>
                                    {
                                        return WeakBufferMemory.Current.GetOrCreate(() =>
                                        {
                                            return new Factures_ClientPageViewModel();
                                        });
                                    }).AutoNavigateAsync(module)
            };
            // Order 4. It has the same icon and security key as Factures but a separate view model
            // type, Factures_Client_ProformaPageViewModel, and therefore makes its own GetOrCreate
            // request.
            yield return new Module()
            {
                MainMenu = MainMenus.Menu_Ventes,
                Title = ResourceKeys.Factures_Proforma,
                Groupement = ResourceKeys.rise_Ventes_Groupement_Ventes_Connexes,
                Order = 4,
                SecuriteKey = SecurityKeys.RiseMenu_Ventes_Factures,
                LogoFontAwesomeSharp = IconChar.FileInvoiceDollar,
                GoTo = async module => await new LazyViewModel<Factures_Client_ProformaPageViewModel>(() =>
                                    {
                                        return WeakBufferMemory.Current.GetOrCreate(() =>
                                        {
                                            return new Factures_Client_ProformaPageViewModel();
                                        });
                                    }).AutoNavigateAsync(module)
            };
            // First entry yielded in rise_Ventes_Groupement_Commandes, yet its Order is 5. Ranks
            // in this grouping run from 1 to 7 with no gaps or repeats: Vente_Contrats 1,
            // Reservation_Quantite 2, the analysis list 3, Reservation_Campagne 4, Commandes 5,
            // Commandes_EDI 6, Calendrier_Preparations 7. Yield order and rank order differ here.
            yield return new Module()
            {
                MainMenu = MainMenus.Menu_Ventes,
                Title = ResourceKeys.Commandes,
                Groupement = ResourceKeys.rise_Ventes_Groupement_Commandes,
                Order = 5,
                SecuriteKey = SecurityKeys.RiseMenu_Ventes_Commandes,
                LogoFontAwesomeSharp = IconChar.CartShopping,
                GoTo = async module => await new LazyViewModel<Commandes_ClientPageViewModel>(() =>
                                    {
                                        return WeakBufferMemory.Current.GetOrCreate(() =>
                                        {
                                            return new Commandes_ClientPageViewModel();
                                        });
                                    }).AutoNavigateAsync(module)
            };
            // Order 6, directly after Commandes. Its own key, RiseMenu_Ventes_CommandesEDI, lets
            // access to this page be granted separately from the Commandes page.
            yield return new Module()
            {
                MainMenu = MainMenus.Menu_Ventes,
                Title = ResourceKeys.Commandes_EDI,
                Groupement = ResourceKeys.rise_Ventes_Groupement_Commandes,
                Order = 6,
                SecuriteKey = SecurityKeys.RiseMenu_Ventes_CommandesEDI,
                LogoFontAwesomeSharp = IconChar.BagShopping,
                GoTo = async module => await new LazyViewModel<Commandes_Client_EDIPageViewModel>(() =>
                                    {
                                        return WeakBufferMemory.Current.GetOrCreate(() =>
                                        {
                                            return new Commandes_Client_EDIPageViewModel();
                                        });
                                    }).AutoNavigateAsync(module)
            };
            // Order 7, last in the grouping. It is governed by RiseMenu_Ventes_Commandes, the same
            // key as the Commandes entry, rather than by a key of its own. Whatever right matches
            // the orders page therefore matches this one too.
            yield return new Module()
            {
                MainMenu = MainMenus.Menu_Ventes,
                Title = ResourceKeys.Calendrier_Preparations,
                Groupement = ResourceKeys.rise_Ventes_Groupement_Commandes,
                Order = 7,
                SecuriteKey = SecurityKeys.RiseMenu_Ventes_Commandes,
                LogoFontAwesomeSharp = IconChar.CalendarDays,
                GoTo = async module => await new LazyViewModel<CalendrierPreparationsPageViewModel>(() =>
                                    {
                                        return WeakBufferMemory.Current.GetOrCreate(() =>
                                        {
                                            return new CalendrierPreparationsPageViewModel();
                                        });
                                    }).AutoNavigateAsync(module)
            };
            // Order 1 in rise_Ventes_Groupement_Commandes even though it is yielded fourth in that
            // grouping. Its icon, IconChar.FileContract, is also used by the Contrat_Date entry at
            // the end.
            yield return new Module()
            {
                MainMenu = MainMenus.Menu_Ventes,
                Title = ResourceKeys.Vente_Contrats,
                Groupement = ResourceKeys.rise_Ventes_Groupement_Commandes,
                Order = 1,
                SecuriteKey = SecurityKeys.RiseMenu_Ventes_VenteContrats,
                LogoFontAwesomeSharp = IconChar.FileContract,
                GoTo = async module => await new LazyViewModel<Contrats_VentePageViewModel>(() =>
                                    {
                                        return WeakBufferMemory.Current.GetOrCreate(() =>
                                        {
                                            return new Contrats_VentePageViewModel();
                                        });
                                    }).AutoNavigateAsync(module)
            };
            // Order 3. The title comes from ResourceKeys.RiseMenu_AnalyseDetailContratVenteList,
            // and the page is Vue_Analyse_Detail_Contrat_Vente_ListPageViewModel under the key
            // RiseMenu_Ventes_AnalyseDetailContratVenteList.
            yield return new Module()
            {
                MainMenu = MainMenus.Menu_Ventes,
                Title = ResourceKeys.RiseMenu_AnalyseDetailContratVenteList,
                Groupement = ResourceKeys.rise_Ventes_Groupement_Commandes,
                Order = 3,
                SecuriteKey = SecurityKeys.RiseMenu_Ventes_AnalyseDetailContratVenteList,
                LogoFontAwesomeSharp = IconChar.MagnifyingGlassChart,
                GoTo = async module => await new LazyViewModel<Vue_Analyse_Detail_Contrat_Vente_ListPageViewModel>(() =>
                                    {
                                        return WeakBufferMemory.Current.GetOrCreate(() =>
                                        {
                                            return new Vue_Analyse_Detail_Contrat_Vente_ListPageViewModel();
                                        });
                                    }).AutoNavigateAsync(module)
            };
            // Order 4; opens Reservation_CampagnePageViewModel under
            // RiseMenu_Ventes_ReservationCampagne.
            yield return new Module()
            {
                MainMenu = MainMenus.Menu_Ventes,
                Title = ResourceKeys.Reservation_Campagne,
                Groupement = ResourceKeys.rise_Ventes_Groupement_Commandes,
                Order = 4,
                SecuriteKey = SecurityKeys.RiseMenu_Ventes_ReservationCampagne,
                LogoFontAwesomeSharp = IconChar.RecordVinyl,
                GoTo = async module => await new LazyViewModel<Reservation_CampagnePageViewModel>(() =>
                                    {
                                        return WeakBufferMemory.Current.GetOrCreate(() =>
                                        {
                                            return new Reservation_CampagnePageViewModel();
                                        });
                                    }).AutoNavigateAsync(module)
            };
            // Order 2, so by rank it falls between Vente_Contrats and the analysis list, although
            // it is the last entry yielded in this grouping.
            yield return new Module()
            {
                MainMenu = MainMenus.Menu_Ventes,
                Title = ResourceKeys.Reservation_Quantite,
                Groupement = ResourceKeys.rise_Ventes_Groupement_Commandes,
                Order = 2,
                SecuriteKey = SecurityKeys.RiseMenu_Ventes_ReservationQuantite,
                LogoFontAwesomeSharp = IconChar.Resolving,
                GoTo = async module => await new LazyViewModel<Reservation_QuantitePageViewModel>(() =>
                                    {
                                        return WeakBufferMemory.Current.GetOrCreate(() =>
                                        {
                                            return new Reservation_QuantitePageViewModel();
                                        });
                                    }).AutoNavigateAsync(module)
            };
            // Only entry in rise_Ventes_Groupement_Pilotage, hence Order 1. Its key,
            // RiseMenu_Ventes_Pilotage_ContratDate, is separate from the Vente_Contrats key even
            // though both entries show IconChar.FileContract. The iterator ends after this yield.
            yield return new Module()
            {
                MainMenu = MainMenus.Menu_Ventes,
                Title = ResourceKeys.Contrat_Date_Vente,
                Groupement = ResourceKeys.rise_Ventes_Groupement_Pilotage,
                Order = 1,
                SecuriteKey = SecurityKeys.RiseMenu_Ventes_Pilotage_ContratDate,
                LogoFontAwesomeSharp = IconChar.FileContract,
                GoTo = async module => await new LazyViewModel<Contrat_DatePageViewModel>(() =>
                                    {
                                        return WeakBufferMemory.Current.GetOrCreate(() =>
                                        {
                                            return new Contrat_DatePageViewModel();
                                        });
                                    }).AutoNavigateAsync(module)
            };
        }
    }
}
