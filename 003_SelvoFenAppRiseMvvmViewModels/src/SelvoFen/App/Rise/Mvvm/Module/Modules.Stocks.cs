/*
 * Builds the catalogue of Stocks menu entries: one method lazily yields Module records that carry
 * a menu, title key, group key, order, security key and icon. Each entry's GoTo delegate shares
 * one navigation path. It wraps a factory in a LazyViewModel, the factory asks
 * WeakBufferMemory.Current for an existing page view model of that type or supplies a constructor,
 * and AutoNavigateAsync receives the calling module. No state is kept in this file. Creating the
 * list builds no view model, because each page is only reached through delegates that run when
 * GoTo is invoked.
 */
namespace SelvoFen.App.Rise.Mvvm.Module;
using Constants = SelvoFen.Constants;

using System.Collections.Generic;
using Enums;
using SelvoFen.App.BufferMemory;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Achats;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Gestion;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Stocks;
using SelvoFen.Strings.Enums;


public static partial class Modules
{

#region Stocks

    /// <summary>
    /// Iterator method: each Module is allocated only when the enumerator reaches its yield, and
    /// enumerating again allocates new Module objects and new GoTo delegates. Yield order does not
    /// follow the Order values. For example, the Gestion entries come out as 6, 5, 4, 7, 3, 2, 1,
    /// 1, and the two Comptes entries as 2 then 1. Any display order therefore depends on whatever
    /// consumes Order and Groupement, not on the sequence below.
    /// </summary>
    private static IEnumerable<Module> InitializeModulesDisponibles_Stocks()
    {
        // First of three entries in the Vues group, all with Order 7. Ties like this leave their
        // relative placement to the consumer.
        yield return new Module
        {
            MainMenu = MainMenus.Stocks,
            Title = ResourceKeys.RMS_Stock_Direct_By_Date,
            Groupement = ResourceKeys.Vues,
            Order = 7,
            SecuriteKey = Constants.SecurityKeys.SecurityKey_VueCR_RMS_OrigineStock,
            LogoFontAwesomeSharp = FontAwesome.Sharp.IconChar.Box,
            GoTo = async module =>
            {
                // The GoTo lambda receives the Module being activated and passes it on to
                // AutoNavigateAsync. Awaiting keeps the returned task connected, so failures
                // surface to whoever awaits GoTo.
                await new LazyViewModel<MouvementsBetweenDates_OfflinePageViewModel>(() =>
                     {
                         // GetOrCreate is keyed here only by the generic type argument, so
                         // repeated visits can be served by one instance of this page view model
                         // rather than a new one each time.
                         return WeakBufferMemory.Current.GetOrCreate<
                             MouvementsBetweenDates_OfflinePageViewModel>(() =>
                             {
                                 // Runs only if GetOrCreate decides to call the factory. Because
                                 // the constructor takes no arguments, a freshly built page starts
                                 // with no state from any earlier visit.
                                 return new MouvementsBetweenDates_OfflinePageViewModel();
                             });
                     })
                    .AutoNavigateAsync(module);
            },
        };

        // Same Vues group and Order 7 as the previous entry, with its own security key and a truck
        // icon.
        yield return new Module
        {
            MainMenu = MainMenus.Stocks,
            Title = ResourceKeys.RMS_Vue_Stock_Direct_A_Date,
            Groupement = ResourceKeys.Vues,
            Order = 7,
            SecuriteKey = Constants.SecurityKeys.SecurityKey_RMS_Vue_Stock_Direct_A_Date,
            LogoFontAwesomeSharp = FontAwesome.Sharp.IconChar.TruckMoving,
            GoTo = async module =>
            {
                // Same lazy, buffered navigation pattern as above, with the type argument fixed to
                // the direct-stock-at-date page.
                await new LazyViewModel<Vue_Stock_Direct_A_DatePageViewModel>(() =>
                     {
                         return WeakBufferMemory.Current.GetOrCreate<
                             Vue_Stock_Direct_A_DatePageViewModel>(() =>
                             {
                                 return new Vue_Stock_Direct_A_DatePageViewModel();
                             });
                     })
                    .AutoNavigateAsync(module);
            },
        };

        // Third Vues entry with Order 7. It uses the Palette icon, which the Depots_Palette entry
        // further down also uses.
        yield return new Module
        {
            MainMenu = MainMenus.Stocks,
            Title = ResourceKeys.RMS_Vue_Stock_Palette_A_Date,
            Groupement = ResourceKeys.Vues,
            Order = 7,
            SecuriteKey = Constants.SecurityKeys.SecurityKey_RMS_Vue_Stock_Palette_A_Date,
            LogoFontAwesomeSharp = FontAwesome.Sharp.IconChar.Palette,
            GoTo = async module =>
            {
                // The type argument in the LazyViewModel, the GetOrCreate call and the constructor
                // must all name the same class. A mismatch would request one type from the buffer
                // and build another.
                await new LazyViewModel<Vue_Stock_Palette_A_DatePageViewModel>(() =>
                     {
                         return WeakBufferMemory.Current.GetOrCreate<
                             Vue_Stock_Palette_A_DatePageViewModel>(() =>
                             {
                                 return new Vue_Stock_Palette_A_DatePageViewModel();
                             });
                     })
                    .AutoNavigateAsync(module);
            },
        };

        //Stocks

        yield return new Module
        {
            MainMenu = MainMenus.Stocks,
            Title = ResourceKeys.Inventaires,
            Groupement = ResourceKeys.Stocks,
            Order = 1,
            SecuriteKey = Constants.SecurityKeys.SecurityKey_RMS_Inventaire,
            LogoFontAwesomeSharp = FontAwesome.Sharp.IconChar.Cubes,
            GoTo = async module =>
            {
                // The inventories page is requested through the buffer like every other page here.
                // Its GoTo therefore behaves the same whether or not the page was opened before,
                // apart from which instance is used.
                await new LazyViewModel<InventairesPageViewModel>(() =>
                     {
                         return WeakBufferMemory.Current.GetOrCreate<
                             InventairesPageViewModel>(() =>
                             {
                                 return new InventairesPageViewModel();
                             });
                     })
                    .AutoNavigateAsync(module);
            },
        };

        // Second Stocks-group entry (Order 2), after Inventaires at Order 1. The key in Title and
        // the page class name differ in spelling; they are separate identifiers and need not
        // match.
        yield return new Module
        {
            MainMenu = MainMenus.Stocks,
            Title = ResourceKeys.RMS_Point_Proprete_Entrepotss,
            Groupement = ResourceKeys.Stocks,
            Order = 2,
            SecuriteKey = Constants.SecurityKeys.SecurityKey_RMS_Point_Proprete_Entrepot,
            LogoFontAwesomeSharp = FontAwesome.Sharp.IconChar.HandsBubbles,
            GoTo = async module =>
            {
                // Navigation for the warehouse-cleanliness page, built only when GoTo runs.
                await new LazyViewModel<Point_Proprete_EntrepotsPageViewModel>(() =>
                     {
                         return WeakBufferMemory.Current.GetOrCreate<
                             Point_Proprete_EntrepotsPageViewModel>(() =>
                             {
                                 return new Point_Proprete_EntrepotsPageViewModel();
                             });
                     })
                    .AutoNavigateAsync(module);
            },
        };

        // Comptes group entry with Order 2, yielded before the Order 1 entry of the same group.
        yield return new Module
        {
            MainMenu = MainMenus.Stocks,
            Title = ResourceKeys.Solde_Palette_Fournisseur,
            Groupement = ResourceKeys.Comptes,
            Order = 2,
            SecuriteKey = Constants.SecurityKeys.SecurityKey_RMS_Solde_Palettes_Fournisseurs,
            LogoFontAwesomeSharp = FontAwesome.Sharp.IconChar.CubesStacked,
            GoTo = async module =>
            {
                // Buffered creation of the supplier pallet balance page. Buffering is keyed by
                // this type alone.
                await new LazyViewModel<Solde_Palette_FournisseurPageViewModel>(() =>
                     {
                         return WeakBufferMemory.Current.GetOrCreate<
                             Solde_Palette_FournisseurPageViewModel>(() =>
                             {
                                 return new Solde_Palette_FournisseurPageViewModel();
                             });
                     })
                    .AutoNavigateAsync(module);
            },
        };

        // Comptes group entry with Order 1. It shares the Palette icon with the
        // Vue_Stock_Palette_A_Date entry, so the icon alone does not identify an entry.
        yield return new Module
        {
            MainMenu = MainMenus.Stocks,
            Title = ResourceKeys.Depots_Palette,
            Groupement = ResourceKeys.Comptes,
            Order = 1,
            SecuriteKey = Constants.SecurityKeys.SecurityKey_RMS_Depots,
            LogoFontAwesomeSharp = FontAwesome.Sharp.IconChar.Palette,
            GoTo = async module =>
            {
                // Buffered creation of the pallet deposits page.
                await new LazyViewModel<Depots_PalettePageViewModel>(() =>
                     {
                         return WeakBufferMemory.Current.GetOrCreate<
                             Depots_PalettePageViewModel>(() =>
                             {
                                 return new Depots_PalettePageViewModel();
                             });
                     })
                    .AutoNavigateAsync(module);
            },
        };

        // Gestion group starts here with Order 6. The eight Gestion entries use Orders 1 to 7,
        // with 1 appearing twice.
        yield return new Module
        {
            MainMenu = MainMenus.Stocks,
            Title = ResourceKeys.Traceabilitess,
            Groupement = ResourceKeys.Gestion,
            Order = 6,
            SecuriteKey = Constants.SecurityKeys.SecurityKey_Tracabilite,
            LogoFontAwesomeSharp = FontAwesome.Sharp.IconChar.Searchengin,
            GoTo = async module =>
            {
                // The traceability page's instance, once buffered, is reused by any later GoTo on
                // this entry for as long as GetOrCreate returns it.
                await new LazyViewModel<TracabilitesPageViewModel>(() =>
                     {
                         return WeakBufferMemory.Current.GetOrCreate<
                             TracabilitesPageViewModel>(() =>
                             {
                                 return new TracabilitesPageViewModel();
                             });
                     })
                    .AutoNavigateAsync(module);
            },
        };

        // Gestion entry with Order 5, for the lots page.
        yield return new Module
        {
            MainMenu = MainMenus.Stocks,
            Title = ResourceKeys.Lott,
            Groupement = ResourceKeys.Gestion,
            Order = 5,
            SecuriteKey = Constants.SecurityKeys.SecurityKey_RMS_Lott,
            LogoFontAwesomeSharp = FontAwesome.Sharp.IconChar.LocationArrow,
            GoTo = async module =>
            {
                // Buffered creation of the lots page, following the same three-step pattern: lazy
                // wrapper, buffer lookup, constructor fallback.
                await new LazyViewModel<LotsPageViewModel>(() =>
                     {
                         return WeakBufferMemory.Current.GetOrCreate<
                             LotsPageViewModel>(() =>
                             {
                                 return new LotsPageViewModel();
                             });
                     })
                    .AutoNavigateAsync(module);
            },
        };

        // Gestion entry with Order 4, for the pallets page.
        yield return new Module
        {
            MainMenu = MainMenus.Stocks,
            Title = ResourceKeys.Palettes,
            Groupement = ResourceKeys.Gestion,
            Order = 4,
            SecuriteKey = Constants.SecurityKeys.SecurityKey_RMS_Palettes,
            LogoFontAwesomeSharp = FontAwesome.Sharp.IconChar.Warehouse,
            GoTo = async module =>
            {
                // Buffered creation of the pallets page.
                await new LazyViewModel<PalettesPageViewModel>(() =>
                     {
                         return WeakBufferMemory.Current.GetOrCreate<
                             PalettesPageViewModel>(() =>
                             {
                                 return new PalettesPageViewModel();
                             });
                     })
                    .AutoNavigateAsync(module);
            },
        };

        // Gestion entry with Order 7, the highest in this group, yet it is not yielded last.
        yield return new Module
        {
            MainMenu = MainMenus.Stocks,
            Title = ResourceKeys.Echantillotegee,
            Groupement = ResourceKeys.Gestion,
            Order = 7,
            SecuriteKey = Constants.SecurityKeys.SecurityKey_RMS_Echantillotage,
            LogoFontAwesomeSharp = FontAwesome.Sharp.IconChar.BoxesPacking,
            GoTo = async module =>
            {
                // Buffered creation of the sampling page. The Title key, the security key and the
                // class name are spelled differently and are independent identifiers.
                await new LazyViewModel<EchantillotequePageViewModel>(() =>
                     {
                         return WeakBufferMemory.Current.GetOrCreate<
                             EchantillotequePageViewModel>(() =>
                             {
                                 return new EchantillotequePageViewModel();
                             });
                     })
                    .AutoNavigateAsync(module);
            },
        };

        // Gestion entry with Order 3. It shares the CartShopping icon with the two article-based
        // stock entries that follow.
        yield return new Module
        {
            MainMenu = MainMenus.Stocks,
            Title = ResourceKeys.Stock_from_Adresses,
            Groupement = ResourceKeys.Gestion,
            Order = 3,
            SecuriteKey = Constants.SecurityKeys.SecurityKey_Stock_from_Adresses,
            LogoFontAwesomeSharp = FontAwesome.Sharp.IconChar.CartShopping,
            GoTo = async module =>
            {
                // Buffered creation of the stock-by-address page.
                await new LazyViewModel<StockFromAdressesPageViewModel>(() =>
                     {
                         return WeakBufferMemory.Current.GetOrCreate<
                             StockFromAdressesPageViewModel>(() =>
                             {
                                 return new StockFromAdressesPageViewModel();
                             });
                     })
                    .AutoNavigateAsync(module);
            },
        };

        // Gestion entry with Order 2, shown with a Lock icon.
        yield return new Module
        {
            MainMenu = MainMenus.Stocks,
            Title = ResourceKeys.Palette_Reservations,
            Groupement = ResourceKeys.Gestion,
            Order = 2,
            SecuriteKey = Constants.SecurityKeys.SecurityKey_RMS_Palette_Reservations,
            LogoFontAwesomeSharp = FontAwesome.Sharp.IconChar.Lock,
            GoTo = async module =>
            {
                // Buffered creation of the pallet reservations page.
                await new LazyViewModel<Palette_ReservationsPageViewModel>(() =>
                     {
                         return WeakBufferMemory.Current.GetOrCreate<
                             Palette_ReservationsPageViewModel>(() =>
                             {
                                 return new Palette_ReservationsPageViewModel();
                             });
                     })
                    .AutoNavigateAsync(module);
            },
        };

        // Gestion entry with Order 1. The next entry also has Order 1, so the two tie within the
        // group.
        yield return new Module
        {
            MainMenu = MainMenus.Stocks,
            Title = ResourceKeys.Stock_from_Articles,
            Groupement = ResourceKeys.Gestion,
            Order = 1,
            SecuriteKey = Constants.SecurityKeys.SecurityKey_Stock_from_Adresses,
            LogoFontAwesomeSharp = FontAwesome.Sharp.IconChar.CartShopping,
            GoTo = async module =>
            {
                // Buffered creation of the stock-by-article page. It is a separate type from the
                // period variant below, so each has its own buffered instance.
                await new LazyViewModel<StockFromArticlesPageViewModel>(() =>
                     {
                         return WeakBufferMemory.Current.GetOrCreate<
                             StockFromArticlesPageViewModel>(() =>
                             {
                                 return new StockFromArticlesPageViewModel();
                             });
                     })
                    .AutoNavigateAsync(module);
            },
        };

        // Period variant of the article stock view, with Order 1 and its own security key.
        yield return new Module
        {
            MainMenu = MainMenus.Stocks,
            Title = ResourceKeys.Stock_from_Articles_periode,
            Groupement = ResourceKeys.Gestion,
            Order = 1,
            SecuriteKey = Constants.SecurityKeys.SecurityKey_Stock_from_Articles_periode,
            LogoFontAwesomeSharp = FontAwesome.Sharp.IconChar.CartShopping,
            GoTo = async module =>
            {
                // Buffered creation of the article stock page for a period.
                await new LazyViewModel<StockFromArticlesPeriodePageViewModel>(() =>
                     {
                         return WeakBufferMemory.Current.GetOrCreate<
                             StockFromArticlesPeriodePageViewModel>(() =>
                             {
                                 return new StockFromArticlesPeriodePageViewModel();
                             });
                     })
                    .AutoNavigateAsync(module);
            },
        };

        //Parametre

        yield return new Module
        {
            MainMenu = MainMenus.Stocks,
            Title = ResourceKeys.Commentaire_Articles,
            Groupement = ResourceKeys.Parametre,
            Order = 3,
            SecuriteKey = Constants.SecurityKeys.SecurityKey_RMS_Commentaire_Articles,
            LogoFontAwesomeSharp = FontAwesome.Sharp.IconChar.CartFlatbedSuitcase,
            GoTo = async module =>
            {
                // Parametre group entry with Order 3. It ties with the next entry and both use the
                // CartFlatbedSuitcase icon.
                await new LazyViewModel<Commentaire_ArticlesPageViewModel>(() =>
                     {
                         return WeakBufferMemory.Current.GetOrCreate<
                             Commentaire_ArticlesPageViewModel>(() =>
                             {
                                 return new Commentaire_ArticlesPageViewModel();
                             });
                     })
                    .AutoNavigateAsync(module);
            },
        };

        // Parametre entry with Order 3. Its security key comes from a differently named constant
        // than the others in this file, but it is still read from the same SecurityKeys class.
        yield return new Module
        {
            MainMenu = MainMenus.Stocks,
            Title = ResourceKeys.Commentaire_Article_Commande_Fournisseurs,
            Groupement = ResourceKeys.Parametre,
            Order = 3,
            SecuriteKey = Constants.SecurityKeys.Commandage,
            LogoFontAwesomeSharp = FontAwesome.Sharp.IconChar.CartFlatbedSuitcase,
            GoTo = async module =>
            {
                // Buffered creation of the supplier-order article comment page.
                await new LazyViewModel<Commentaire_Article_Commande_FournisseursPageViewModel>(() =>
                     {
                         return WeakBufferMemory.Current.GetOrCreate<
                             Commentaire_Article_Commande_FournisseursPageViewModel>(() =>
                             {
                                 return new Commentaire_Article_Commande_FournisseursPageViewModel();
                             });
                     })
                    .AutoNavigateAsync(module);
            },
        };

        // Parametre entry with Order 2, for non-merchandise articles.
        yield return new Module
        {
            MainMenu = MainMenus.Stocks,
            Title = ResourceKeys.Articles_Non_Marchandise,
            Groupement = ResourceKeys.Parametre,
            Order = 2,
            SecuriteKey = Constants.SecurityKeys.SecurityKey_RMS_Gestion_des_Refrences,
            LogoFontAwesomeSharp = FontAwesome.Sharp.IconChar.CartFlatbedSuitcase,
            GoTo = async module =>
            {
                // Buffered creation of the non-merchandise articles page.
                await new LazyViewModel<Articles_Non_MarchandisePageViewModel>(() =>
                     {
                         return WeakBufferMemory.Current.GetOrCreate<
                             Articles_Non_MarchandisePageViewModel>(() =>
                             {
                                 return new Articles_Non_MarchandisePageViewModel();
                             });
                     })
                    .AutoNavigateAsync(module);
            },
        };

        // Last entry yielded. It is Parametre Order 1, so it ranks first in its group if Order is
        // honoured.
        yield return new Module
        {
            MainMenu = MainMenus.Stocks,
            Title = ResourceKeys.RMS_Articles,
            Groupement = ResourceKeys.Parametre,
            Order = 1,
            SecuriteKey = Constants.SecurityKeys.SecurityKey_RMS_Articles,
            LogoFontAwesomeSharp = FontAwesome.Sharp.IconChar.CartArrowDown,
            GoTo = async module =>
            {
                // After this await completes, the method ends and the enumeration has produced all
                // of its entries, four of them in the Parametre group.
                await new LazyViewModel<ArticlesPageViewModel>(() =>
                     {
                         return WeakBufferMemory.Current.GetOrCreate<
                             ArticlesPageViewModel>(() =>
                             {
                                 // Fallback constructor for the articles page, used only when the
                                 // buffer has no instance to return.
                                 return new ArticlesPageViewModel();
                             });
                     })
                    .AutoNavigateAsync(module);
            },
        };
    }

#endregion

}
