/*
 * Builds the catalogue of menu entries for the settings area as a lazily evaluated sequence, plus
 * one entry each for the stock and purchase menus. Each entry is a Module object holding a main
 * menu, a title (a resource key or a literal string), a Groupement key, an optional Order, a
 * security key, an icon and a GoTo delegate. Enumerating the sequence only builds these objects.
 * No data is read and no page is created until a caller invokes an entry's GoTo, passing a module.
 * Most GoTo delegates hand LazyViewModel a factory that asks WeakBufferMemory.Current.GetOrCreate
 * for a page view model, then await AutoNavigateAsync with that module. Two entries first await a
 * data store read, and one builds its view model directly with new.
 */
using FontAwesome.Sharp;
using SelvoFen.App.BufferMemory;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Achats;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Parametres;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Stocks;
using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Strings.Enums;
using System;

namespace SelvoFen.App.Rise.Mvvm.Module
{
    public static partial class Modules
    {
        /// <summary>
        /// Iterator method built from yield return. Each enumeration reruns the body from the top
        /// and produces fresh Module instances, so two enumerations give two distinct sets of
        /// objects, and callers receive entries in the order they are yielded here. The object
        /// initializers only assign fields and delegates; all store access and navigation sits
        /// inside the GoTo lambdas, which run later and separately for each entry. Entries never
        /// reference one another, so adding, removing or moving one yield affects no other entry.
        /// Every LazyViewModel built in this method gets false as its second argument.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<SelvoFen.App.Rise.Mvvm.Module.Module> InitializeModulesDisponibles_Parametres()
        {
            // Company-wide parameters entry. It sets TitleContent to a literal string instead of
            // Title to a resource key, as only two other entries here do. Its SecuriteKey,
            // Parametre_Entreprise, is the same value the routines entry below uses.
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {//Entreprise
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                TitleContent = "Paramètres Globaux",
                Groupement = ResourceKeys.Parametres_GROUP_GESTION,
                GoTo = async (module) =>
                {
                    // Reads the current company parameters from the data store every time GoTo
                    // runs, before any view model exists. Because the read is awaited, navigation
                    // can only start once it has finished. If the store throws, the exception
                    // leaves GoTo and no page is opened.
                    var donnee = await DataAccessService.Current.Parametre_EntrepriseDataStore.GetParametresActuelsAsync();
                    // This local is what the factory closure below captures.
                    var temp = donnee;
                    // A null result ends GoTo here: no view model is built and AutoNavigateAsync
                    // is never called, so invoking the entry then has no visible effect.
                    if (temp != null)
                    {
                        // Unlike most entries, this factory does not ask WeakBufferMemory for an
                        // instance. It builds an edit view model around the parameters read during
                        // this same GoTo call, so a page obtained this way is tied to that read
                        // rather than to a stored page.
                        await new LazyViewModel<Parametre_EntrepriseEditItemViewModel>(() =>
                        {
                            // The parameter object goes to the constructor exactly as the store
                            // returned it. Whether the edit view model works on it directly or on
                            // a copy is decided inside that class.
                            return new Parametre_EntrepriseEditItemViewModel(temp);
                        }, false).AutoNavigateAsync(module);
                    }
                },
                SecuriteKey = SecurityKeys.Parametre_Entreprise,
                LogoFontAwesomeSharp = IconChar.ScrewdriverWrench
            };

            //Module de Préparation des Cadenciers
            yield return new  SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Stock,
                Title = ResourceKeys.Limite_Preparations_cadenciers,
                Groupement = ResourceKeys.Limites_Preparations,
		        GoTo = async (module) =>
		        {
                    // Stock-menu entry: it is the only entry here whose MainMenu is Stock rather
                    // than Parametre, with its Groupement set to Limites_Preparations. The outer
                    // factory defers the choice of instance to WeakBufferMemory. That store
                    // receives a constructor delegate and decides whether to build a new page view
                    // model or return one it already holds.
                    await new LazyViewModel<Limite_Preparation_CadenciersPageViewModel>(() =>
                    {
                        // The inner lambda is only a recipe. GetOrCreate may or may not invoke it,
                        // so code placed in it runs only when the store actually needs a new
                        // instance, not on every visit to the entry.
                        return BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                        {
                            // Parameterless construction: the module passes no data to page view
                            // models built this way, so whatever they display is not supplied from
                            // this method.
                            return new Limite_Preparation_CadenciersPageViewModel();
                        });
                    }, false).AutoNavigateAsync(module);

                },
                SecuriteKey = SecurityKeys.Limite_Preparation_Cadencier_Menu,
                LogoFontAwesomeSharp = IconChar.Prescription
            };

            //Module de Paramétrage des Routines
			yield return new SelvoFen.App.Rise.Mvvm.Module.Module
			{
				MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
				TitleContent = "Paramétrage Routines",
				Groupement = ResourceKeys.Parametres_GROUP_GESTION,
				GoTo = async (module) =>
				{
					// Routine settings are read from their own data store each time GoTo runs, and
					// the await completes before the LazyViewModel is built. A store exception
					// leaves GoTo before any navigation. The awaited value is passed on as is to
					// the constructor below.
					var donnee = await DataAccessService.Current.Global_RoutinesDataStore.GetRoutinesActuelsAsync();
					// As with the company parameters, each GoTo call builds a new edit view model
					// around the value just read instead of going through WeakBufferMemory. The
					// title is a literal TitleContent string, and the Users icon here is also the
					// icon of the security groups entry.
					await new LazyViewModel<Global_RoutinesEditItemViewModel>(() =>
					{
						// The routines object returned by GetRoutinesActuelsAsync is handed to the
						// edit view model unchanged.
						return new Global_RoutinesEditItemViewModel(donnee);
					}, false).AutoNavigateAsync(module);
				},
				SecuriteKey = SecurityKeys.Parametre_Entreprise,
				LogoFontAwesomeSharp = IconChar.Users
			};

			///Module Utilisateur
			yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {//Utilisateur App
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.User_Name,
                Groupement = ResourceKeys.GestionSecurite,
                GoTo = async (module) =>
                {
                    // Users page, under the GestionSecurite group together with the ticket types
                    // and security groups entries, protected by Utilisateur_App. The page comes
                    // from WeakBufferMemory. If the store returns an instance it already holds,
                    // the page reopens with whatever state that instance has.
                    await new LazyViewModel<UtilisateursPageViewModel>(() =>
                    {
                        return
                         BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                         {
                             return new UtilisateursPageViewModel();
                         })
                        ;
                    }, false).AutoNavigateAsync(module);

                },
                SecuriteKey = SecurityKeys.Utilisateur_App,
                LogoFontAwesomeSharp = IconChar.User
            };


            ///Module Raison_MAJ_FT
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Raison_MAJ_FT,
                Groupement = ResourceKeys.Param_PLAN_DE_CONTRÔLEGroup,
                GoTo = async (module) =>
                {
                    // Update reasons for Raison_MAJ_FT, grouped under Param_PLAN_DE_CONTRÔLEGroup.
                    // That Groupement is shared with the continuous improvement category and
                    // Etapes entries, which appear much further down. Entries with the same
                    // Groupement do not need to be adjacent in this sequence.
                    await new LazyViewModel<Raison_MAJ_FTPageViewModel>(() =>
                    {
                        return BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                        {
                            return new Raison_MAJ_FTPageViewModel();
                        });
                    }, false).AutoNavigateAsync(module);

                },
                SecuriteKey = SecurityKeys.Raison_MAJ_FT,
                LogoFontAwesomeSharp = IconChar.Reply
            };

            ///Module Types_Ticket
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Param_Types_Ticket,
                Groupement = ResourceKeys.GestionSecurite,
                GoTo = async (module) =>
                {
                    // Ticket types page. Its Groupement is GestionSecurite, while the event, extra
                    // cost, FAF, contract status and ticket status entries use
                    // Param_GLOBAL_TICKET_GROUP. Moving it would only mean changing that one key.
                    // Its SecuriteKey is Types_TicketMenu.
                    await new LazyViewModel<Types_TicketPageViewModel>(() =>
                    {
                        return BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                        {
                            return new Types_TicketPageViewModel();
                        });
                    }, false).AutoNavigateAsync(module);

                },
                SecuriteKey = SecurityKeys.Types_TicketMenu,
                LogoFontAwesomeSharp = IconChar.Ticket
            };

            ///Module Types_Client
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Types_Client,
                Groupement = ResourceKeys.Param_GLOBAL_TICKET_GROUP,
                GoTo = async (module) =>
                {
                    // Client types page, grouped under Param_GLOBAL_TICKET_GROUP with the
                    // CircleXmark icon and the Types_Client key. The ticket-group entries that
                    // follow it start further down, after the avoir and location entries.
                    await new LazyViewModel<Types_ClientPageViewModel>(() =>
                    {
                        return BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                        {
                            return new Types_ClientPageViewModel();
                        });
                    }, false).AutoNavigateAsync(module);

                },
                SecuriteKey = SecurityKeys.Types_Client,
                LogoFontAwesomeSharp = IconChar.CircleXmark
            };

            ///Module Groupe_Security
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Security_Groups,
                Groupement = ResourceKeys.GestionSecurite,
                GoTo = async (module) =>
                {
                    // Security groups page, the third GestionSecurite entry, guarded by
                    // Security_GroupsMenu. It is built through WeakBufferMemory with the same
                    // two-level factory pattern as the users page.
                    await new LazyViewModel<Security_GroupsPageViewModel>(() =>
                    {
                        return
                        BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                        {
                            return new Security_GroupsPageViewModel();
                        })
                        ;
                    }, false).AutoNavigateAsync(module);

                },
                SecuriteKey = SecurityKeys.Security_GroupsMenu,
                LogoFontAwesomeSharp = IconChar.Users
            };

            ///Module Paiement
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Types_Paiement_Budget,
                Groupement = ResourceKeys.Param_BUDGET_GROUP, Order = 1,
                GoTo = async (module) =>
                {
                    // First of eleven consecutive Param_BUDGET_GROUP entries carrying Order values
                    // 1 through 11, each one greater than the previous. Inserting a budget entry
                    // between them means renumbering the later ones if the values are to stay
                    // distinct. This one opens the payment types page under Types_PaiementMenu.
                    await new LazyViewModel<Types_Paiement_BudgetPageViewModel>(() =>
                    {
                        return
                         BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                         {
                             return new Types_Paiement_BudgetPageViewModel();
                         })
                        ;
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.Types_PaiementMenu,
                LogoFontAwesomeSharp = IconChar.MoneyBill
            };

            ///Module Remise
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Types_Remise,
                Groupement = ResourceKeys.Param_BUDGET_GROUP, Order = 2,
                GoTo = async (module) =>
                {
                    // Discount types, Order 2 in the budget group, protected by Types_RemiseMenu.
                    // The Percent icon is also used by the VAT rate entry at Order 5.
                    await new LazyViewModel<Types_RemisePageViewModel>(() =>
                    {
                        return
                            BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                            {
                                return new Types_RemisePageViewModel();
                            })
                            ;
                    }, false).AutoNavigateAsync(module);

                },
                SecuriteKey = SecurityKeys.Types_RemiseMenu,
                LogoFontAwesomeSharp = IconChar.Percent
            };
            ///Module Super_Budget
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Super_Budget,
                Groupement = ResourceKeys.Param_BUDGET_GROUP, Order = 3,
                GoTo = async (module) =>
                {
                    // Super_Budget page, Order 3, with the MoneyBills icon and the
                    // Super_BudgetMenu key; its instance comes from WeakBufferMemory.
                    await new LazyViewModel<Super_BudgetPageViewModel>(() =>
                    {
                        return
                           BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                           {
                               return new Super_BudgetPageViewModel();
                           })
                           ;
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.Super_BudgetMenu,
                LogoFontAwesomeSharp = IconChar.MoneyBills
            };

            ///Module TypesBudget
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Types_Budget,
                Groupement = ResourceKeys.Param_BUDGET_GROUP, Order = 4,
                GoTo = async (module) =>
                {
                    // Budget types page, Order 4 in the budget group, guarded by Types_BudgetMenu
                    // and shown with MoneyBill1Wave.
                    await new LazyViewModel<Types_BudgetPageViewModel>(() =>
                    {
                        return BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                        {
                            return new Types_BudgetPageViewModel();
                        });
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.Types_BudgetMenu,
                LogoFontAwesomeSharp = IconChar.MoneyBill1Wave
            };

            ///Module Taux_TVA
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Taux_TVA,
                Groupement = ResourceKeys.Param_BUDGET_GROUP, Order = 5,
                GoTo = async (module) =>
                {
                    // VAT rates, Order 5. Its SecuriteKey is TVAMenu, which does not follow the
                    // Taux_TVA naming of its title key; only the values used here matter.
                    await new LazyViewModel<Taux_TVAPageViewModel>(() =>
                    {
                        return BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                        {
                            return new Taux_TVAPageViewModel();
                        });
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.TVAMenu,
                LogoFontAwesomeSharp = IconChar.Percent
            };

            ///Module Devise
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Param_Devises,
                Groupement = ResourceKeys.Param_BUDGET_GROUP, Order = 6,
                GoTo = async (module) =>
                {
                    // Currencies page, Order 6, security key DeviseMenu. Its title key
                    // Param_Devises and its page type DevisesPageViewModel are set independently
                    // of each other.
                    await new LazyViewModel<DevisesPageViewModel>(() =>
                    {
                        return 
                        BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                        {
                            return new DevisesPageViewModel();
                        })
                        ;
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.DeviseMenu,
                LogoFontAwesomeSharp = IconChar.Bitcoin
            };

            ///Module Abonnement
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Abonnement,
                Groupement = ResourceKeys.Param_BUDGET_GROUP, Order = 7,
                GoTo = async (module) =>
                {
                    // Subscriptions page, Order 7. Its AbonnementMenu key is reused by the
                    // calendar view entry at Order 10, so both entries carry the same SecuriteKey
                    // value.
                    await new LazyViewModel<AbonnementPageViewModel>(() =>
                    {
                        return BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                        {
                            return new AbonnementPageViewModel();
                        });
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.AbonnementMenu,
                LogoFontAwesomeSharp = IconChar.EuroSign
            };

            ///Module Abonnement_Article
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Abonnements_Articles_Copropriete,
                Groupement = ResourceKeys.Param_BUDGET_GROUP, Order = 8,
                GoTo = async (module) =>
                {
                    // Order 8: the title key is Abonnements_Articles_Copropriete, but the page
                    // opened is ProvisionPageViewModel under Provision_Abonnement_Menu. Title,
                    // page type and key are independent settings, so renaming one does not change
                    // the others.
                    await new LazyViewModel<ProvisionPageViewModel>(() =>
                    {
                        return BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                        {
                            return new ProvisionPageViewModel();
                        });
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.Provision_Abonnement_Menu,
                LogoFontAwesomeSharp = IconChar.EuroSign
            };

            ///Module Group Comptable
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Group_Compte,
                Groupement = ResourceKeys.Param_BUDGET_GROUP, Order = 9,
                GoTo = async (module) =>
                {
                    // Accounting groupings, Order 9. The title key Group_Compte leads to
                    // Regroupement_ComptablePageViewModel, guarded by Group_Compte_Menu.
                    await new LazyViewModel<Regroupement_ComptablePageViewModel>(() =>
                    {
                        return BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                        {
                            return new Regroupement_ComptablePageViewModel();
                        });
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.Group_Compte_Menu,
                LogoFontAwesomeSharp = IconChar.EuroSign
            };

            // Calendar view of subscriptions and provisions, Order 10, titled by a literal
            // TitleContent string. It reuses the AbonnementMenu key of the Order 7 entry rather
            // than having its own.
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {//Abonnments
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                TitleContent = "Abonnements/Provisions Calendaires",
                Groupement = ResourceKeys.Param_BUDGET_GROUP, Order = 10,
                GoTo = async (module) =>
                {
                    // The view model is constructed directly with new, without WeakBufferMemory,
                    // so each time LazyViewModel calls this factory it gets a new instance.
                    // Although its type is a window view model, it goes through the same
                    // AutoNavigateAsync call as the page entries.
                    await new LazyViewModel<AffichageAbonnementCalendaireWindowViewModel>(() =>
                    {
                        return
                           new AffichageAbonnementCalendaireWindowViewModel()
                           ;
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.AbonnementMenu,
                LogoFontAwesomeSharp = IconChar.CalendarDays
            };

            ///Module Comptes
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Comptes_comptables,
                Groupement = ResourceKeys.Param_BUDGET_GROUP, Order = 11,
                GoTo = async (module) =>
                {
                    // Accounting accounts, Order 11, the last numbered entry of the budget run. It
                    // is guarded by Compte_Comptable_Menu and shares the EuroSign icon with the
                    // Order 7, 8 and 9 entries.
                    await new LazyViewModel<Compte_ComptablePageViewModel>(() =>
                    {
                        return
                            BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                            {
                                return new Compte_ComptablePageViewModel();
                            })
                            ;
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.Compte_Comptable_Menu,
                LogoFontAwesomeSharp = IconChar.EuroSign
            };

            ///Module Etat
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Etat_de_Formations,
                Groupement = ResourceKeys.Param_PersonnelGroup,
                GoTo = async (module) =>
                {
                    // Training states page, under Param_PersonnelGroup. That group's entries are
                    // split into two runs: this one with the training domains entry, and a later
                    // one from leave types to functions. The key is Etat_FormationsMenu.
                    await new LazyViewModel<Etat_FormationsPageViewModel>(() =>
                    {
                        return
                          BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                          {
                              return new Etat_FormationsPageViewModel();
                          })
                          ;
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.Etat_FormationsMenu,
                LogoFontAwesomeSharp = IconChar.Upload
            };

            ///Module Domaine
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Domaine_de_Formations,
                Groupement = ResourceKeys.Param_PersonnelGroup,
                GoTo = async (module) =>
                {
                    // Training domains page, the second Param_PersonnelGroup entry of this first
                    // run, guarded by Domaine_FormationsMenu with the Shuffle icon.
                    await new LazyViewModel<Domaine_FormationsPageViewModel>(() =>
                    {
                        return
                          BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                          {
                              return new Domaine_FormationsPageViewModel();
                          })
                          ;
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.Domaine_FormationsMenu,
                LogoFontAwesomeSharp = IconChar.Shuffle
            };

            ///Module Categorie_Avoirs
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Catégorie_Avoirs,
                Groupement = ResourceKeys.Param_AVOIR_GROUP,
                GoTo = async (module) =>
                {
                    // Credit note categories, under Param_AVOIR_GROUP. Its key
                    // Categorie_AvoirsMenu is also the key of the credit note sub-categories entry
                    // two positions below.
                    await new LazyViewModel<Categorie_AvoirsPageViewModel>(() =>
                    {
                        return
                      BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                      {
                          return new Categorie_AvoirsPageViewModel();
                      })
                      ;
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.Categorie_AvoirsMenu,
                LogoFontAwesomeSharp = IconChar.Indent
            };

            ///Module Categorie_Amelioration_Continue
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Catégorie_Amélioration_Continue,
                Groupement = ResourceKeys.Param_PLAN_DE_CONTRÔLEGroup,
                GoTo = async (module) =>
                {
                    // Continuous improvement categories, grouped under Param_PLAN_DE_CONTRÔLEGroup
                    // even though it sits between two avoir entries. The key is
                    // Cat_Amelioration_ContinueMenu, and the Indent icon matches the credit note
                    // categories entry.
                    await new LazyViewModel<Categorie_Amelioration_ContinuesPageViewModel>(() =>
                    {
                        return BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                        {
                            return new Categorie_Amelioration_ContinuesPageViewModel();
                        });
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.Cat_Amelioration_ContinueMenu,
                LogoFontAwesomeSharp = IconChar.Indent
            };

            ///Module Sous_Categorie_Avoirs
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.SOUS_Catégorie_Avoirs,
                Groupement = ResourceKeys.Param_AVOIR_GROUP,
                GoTo = async (module) =>
                {
                    // Credit note sub-categories. Like the categories entry it uses
                    // Categorie_AvoirsMenu as its SecuriteKey, so the same security value applies
                    // to both entries.
                    await new LazyViewModel<Sous_Categorie_AvoirsPageViewModel>(() =>
                    {
                        return
                      BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                      {
                          return new Sous_Categorie_AvoirsPageViewModel();
                      })
                      ;
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.Categorie_AvoirsMenu,
                LogoFontAwesomeSharp = IconChar.Book
            };


            ///Module Types_Delais de Réglement
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Param_Types_Delai_Reglement,
                Groupement = ResourceKeys.Param_AVOIR_GROUP,
                GoTo = async (module) =>
                {
                    // Payment term types, under Param_AVOIR_GROUP and guarded by
                    // Types_Delai_ReglementMenu. The page type is Delais_ReglementPageViewModel,
                    // while the title key is Param_Types_Delai_Reglement.
                    await new LazyViewModel<Delais_ReglementPageViewModel>(() =>
                    {
                        return
                      BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                      {
                          return new Delais_ReglementPageViewModel();
                      })
                      ;
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.Types_Delai_ReglementMenu,
                LogoFontAwesomeSharp = IconChar.CalendarCheck
            };

            ///Module Modes de Réglement
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Param_Modalites_Paiement,
                Groupement = ResourceKeys.Param_AVOIR_GROUP,
                GoTo = async (module) =>
                {
                    // Payment methods: the title key Param_Modalites_Paiement opens
                    // Modes_ReglementPageViewModel. This is the last Param_AVOIR_GROUP entry, with
                    // key Modes_ReglementMenu.
                    await new LazyViewModel<Modes_ReglementPageViewModel>(() =>
                    {
                        return
                      BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                      {
                          return new Modes_ReglementPageViewModel();
                      })
                      ;
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.Modes_ReglementMenu,
                LogoFontAwesomeSharp = IconChar.MoneyBill1
            };

            ///Module Types_Mouvement_Interne
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Param_Mouvement_Interne,
                Groupement = ResourceKeys.Param_GLOBAL_PAYS_GROUP,
                GoTo = async (module) =>
                {
                    // Internal movement types, first of eight consecutive Param_GLOBAL_PAYS_GROUP
                    // entries running through to depot addresses. It is guarded by
                    // Types_Mouvement_Interne_Menu.
                    await new LazyViewModel<Types_Mouvement_InternePageViewModel>(() =>
                    {
                        return
                      BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                      {
                          return new Types_Mouvement_InternePageViewModel();
                      })
                      ;
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.Types_Mouvement_Interne_Menu,
                LogoFontAwesomeSharp = IconChar.Podcast
            };

            ///Module Types_Palette
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Param_Type_Palette,
                Groupement = ResourceKeys.Param_GLOBAL_PAYS_GROUP,
                GoTo = async (module) =>
                {
                    // Pallet types page. Its SecuriteKey is written Types_PalleteMenu, and it must
                    // match that key's declared name exactly.
                    await new LazyViewModel<Types_PalettePageViewModel>(() =>
                    {
                        return
                      BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                      {
                          return new Types_PalettePageViewModel();
                      })
                      ;
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.Types_PalleteMenu,
                LogoFontAwesomeSharp = IconChar.Grav
            };

            ///Module Hauteurs
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Param_Hauteurs_Palette,
                Groupement = ResourceKeys.Param_GLOBAL_PAYS_GROUP,
                GoTo = async (module) =>
                {
                    // Pallet heights: the title key Param_Hauteurs_Palette opens
                    // HauteursPageViewModel, guarded by HauteurMenu.
                    await new LazyViewModel<HauteursPageViewModel>(() =>
                    {
                        return
                      BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                      {
                          return new HauteursPageViewModel();
                      })
                      ;
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.HauteurMenu,
                LogoFontAwesomeSharp = IconChar.CircleArrowUp
            };


            ///Module Rayons
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Param_Rayons,
                Groupement = ResourceKeys.Param_GLOBAL_PAYS_GROUP,
                GoTo = async (module) =>
                {
                    // Shelf sections (rayons) page in the location group, key RayonMenu, built
                    // through the WeakBufferMemory factory like its neighbours.
                    await new LazyViewModel<RayonsPageViewModel>(() =>
                    {
                        return
                      BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                      {
                          return new RayonsPageViewModel();
                      })
                      ;
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.RayonMenu,
                LogoFontAwesomeSharp = IconChar.Repeat
            };

            ///Module Allees
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Param_Allees,
                Groupement = ResourceKeys.Param_GLOBAL_PAYS_GROUP,
                GoTo = async (module) =>
                {
                    // Aisles page, key AlleeMenu, still within the Param_GLOBAL_PAYS_GROUP run.
                    await new LazyViewModel<AlleesPageViewModel>(() =>
                    {
                        return
                      BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                      {
                          return new AlleesPageViewModel();
                      })
                      ;
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.AlleeMenu,
                LogoFontAwesomeSharp = IconChar.ArrowsUpDownLeftRight
            };

            ///Module Salles
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Param_Salles,
                Groupement = ResourceKeys.Param_GLOBAL_PAYS_GROUP,
                GoTo = async (module) =>
                {
                    // Rooms page, key SalleMenu, shown with the Expand icon.
                    await new LazyViewModel<SallesPageViewModel>(() =>
                    {
                        return
                      BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                      {
                          return new SallesPageViewModel();
                      })
                      ;
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.SalleMenu,
                LogoFontAwesomeSharp = IconChar.Expand
            };

            ///Module Depot
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Param_GLOBAL_PAYS_GROUP,
                Groupement = ResourceKeys.Param_GLOBAL_PAYS_GROUP,
                GoTo = async (module) =>
                {
                    // Depots page. Title and Groupement both use the resource key
                    // Param_GLOBAL_PAYS_GROUP, so this entry's title text comes from the same key
                    // that names its group.
                    await new LazyViewModel<DepotsPageViewModel>(() =>
                    {
                        return
                          BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                          {
                              return new DepotsPageViewModel();
                          })
                          ;
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.DepotMenu,
                LogoFontAwesomeSharp = IconChar.Truck
            };

            ///Module Adresses_Depot
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Param_Adresses_Depot,
                Groupement = ResourceKeys.Param_GLOBAL_PAYS_GROUP,
                GoTo = async (module) =>
                {
                    // Depot addresses, the last entry of the Param_GLOBAL_PAYS_GROUP run, guarded
                    // by Adresses_DepotMenu with the Pallet icon.
                    await new LazyViewModel<Adresses_DepotPageViewModel>(() =>
                    {
                        return
                      BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                      {
                          return new Adresses_DepotPageViewModel();
                      })
                      ;
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.Adresses_DepotMenu,
                LogoFontAwesomeSharp = IconChar.Pallet
            };

            ///Module Types_Evenement
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Param_Types_Evenement,
                Groupement = ResourceKeys.Param_GLOBAL_TICKET_GROUP,
                GoTo = async (module) =>
                {
                    // Event types, starting a run of five consecutive Param_GLOBAL_TICKET_GROUP
                    // entries through ticket statuses. Client types, further up, belongs to the
                    // same group.
                    await new LazyViewModel<Types_EvenementPageViewModel>(() =>
                    {
                        return
                      BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                      {
                          return new Types_EvenementPageViewModel();
                      })
                      ;
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.Types_EvenementMenu,
                LogoFontAwesomeSharp = IconChar.GoogleWallet
            };

            ///Module Cout_Supplementaire
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Param_Cout_Supplementaire,
                Groupement = ResourceKeys.Param_GLOBAL_TICKET_GROUP,
                GoTo = async (module) =>
                {
                    // Extra costs: the page type Types_Cout_SupplementairePageViewModel has a
                    // Types_ prefix that neither the title key nor Cout_SupplementaireMenu
                    // carries.
                    await new LazyViewModel<Types_Cout_SupplementairePageViewModel>(() =>
                    {
                        return
                      BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                      {
                          return new Types_Cout_SupplementairePageViewModel();
                      })
                      ;
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.Cout_SupplementaireMenu,
                LogoFontAwesomeSharp = IconChar.Bitbucket
            };

            ///Module Types_FAF
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Param_Types_FAF,
                Groupement = ResourceKeys.Param_GLOBAL_TICKET_GROUP,
                GoTo = async (module) =>
                {
                    // FAF types page, key Types_FAFMenu, in the ticket group. The name is used as
                    // it stands.
                    await new LazyViewModel<Types_FAFPageViewModel>(() =>
                    {
                        return
                      BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                      {
                          return new Types_FAFPageViewModel();
                      })
                      ;
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.Types_FAFMenu,
                LogoFontAwesomeSharp = IconChar.Bars
            };

            ///Module Statut_Contrat
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Param_Statut_Contrat,
                Groupement = ResourceKeys.Param_GLOBAL_TICKET_GROUP,
                GoTo = async (module) =>
                {
                    // Contract statuses. The Contao icon also appears on ticket statuses and
                    // contract types, so the icon alone does not tell these entries apart.
                    await new LazyViewModel<Statuts_ContratPageViewModel>(() =>
                    {
                        return
                      BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                      {
                          return new Statuts_ContratPageViewModel();
                      })
                      ;
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.Statuts_ContratMenu,
                LogoFontAwesomeSharp = IconChar.Contao
            };

            ///Module Statut_Ticket
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Param_Statut_Ticket,
                Groupement = ResourceKeys.Param_GLOBAL_TICKET_GROUP,
                GoTo = async (module) =>
                {
                    // Ticket statuses, the last of the five-entry ticket group run, guarded by
                    // Statuts_TicketMenu.
                    await new LazyViewModel<Statuts_TicketPageViewModel>(() =>
                    {
                        return
                      BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                      {
                          return new Statuts_TicketPageViewModel();
                      })
                      ;
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.Statuts_TicketMenu,
                LogoFontAwesomeSharp = IconChar.Contao
            };

            ///Module Types_Adresse
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Param_Types_Adresse,
                Groupement = ResourceKeys.Param_GLOBAL_Adresse_GROUP,
                GoTo = async (module) =>
                {
                    // Address types, one of only two entries under Param_GLOBAL_Adresse_GROUP, the
                    // other being countries right below. The key is Types_Adresse_Menu.
                    await new LazyViewModel<Types_AdressePageViewModel>(() =>
                    {
                        return BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                        {
                            return new Types_AdressePageViewModel();
                        });
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.Types_Adresse_Menu,
                LogoFontAwesomeSharp = IconChar.List
            };

            ///Module Pays
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Param_Pays,
                Groupement = ResourceKeys.Param_GLOBAL_Adresse_GROUP,
                GoTo = async (module) =>
                {
                    // Countries page, second and last Param_GLOBAL_Adresse_GROUP entry, protected
                    // by PaysMenu and shown with the Globe icon.
                    await new LazyViewModel<PaysPageViewModel>(() =>
                    {
                        return BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                        {
                            return new PaysPageViewModel();
                        });
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.PaysMenu,
                LogoFontAwesomeSharp = IconChar.Globe
            };

            ///Module Conge
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Param_Type_Conge,
                Groupement = ResourceKeys.Param_PersonnelGroup,
                GoTo = async (module) =>
                {
                    // Leave types, opening the second run of Param_PersonnelGroup entries, which
                    // continues through functions. The key is Types_CongeMenu.
                    await new LazyViewModel<Types_CongePageViewModel>(() =>
                    {
                        return
                      BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                      {
                          return new Types_CongePageViewModel();
                      })
                      ;
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.Types_CongeMenu,
                LogoFontAwesomeSharp = IconChar.Sun
            };

            ///Module Types_Contrat
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Param_Type_Contrat,
                Groupement = ResourceKeys.Param_PersonnelGroup,
                GoTo = async (module) =>
                {
                    // Contract types page, in the personnel group, guarded by Types_ContratMenu.
                    await new LazyViewModel<Types_ContratPageViewModel>(() =>
                    {
                        return 
                    BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                    {
                        return new Types_ContratPageViewModel();
                    })
                    ;
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.Types_ContratMenu,
                LogoFontAwesomeSharp = IconChar.Contao
            };

            ///Module Sexe
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Param_Personnel_Sexes,
                Groupement = ResourceKeys.Param_PersonnelGroup,
                GoTo = async (module) =>
                {
                    // Sexes page, under Param_PersonnelGroup with the SexeMenu key. The
                    // Transgender icon is also used by the rebate ranges entry at the end.
                    await new LazyViewModel<SexesPageViewModel>(() =>
                    {
                        return
                      BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                      {
                          return new SexesPageViewModel();
                      })
                      ;
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.SexeMenu,
                LogoFontAwesomeSharp = IconChar.Transgender
            };

            ///Module Departements
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Param_Personnel_Services,
                Groupement = ResourceKeys.Param_PersonnelGroup,
                GoTo = async (module) =>
                {
                    // The title key Param_Personnel_Services opens ServicesPageViewModel under
                    // ServiceMenu, even though the entry marker above calls it departments.
                    await new LazyViewModel<ServicesPageViewModel>(() =>
                    {
                        return
                     BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                     {
                         return new ServicesPageViewModel();
                     })
                     ;
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.ServiceMenu,
                LogoFontAwesomeSharp = IconChar.ArrowUpRightFromSquare
            };

            ///Module Fonctions
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Param_Personnel_Fonctions,
                Groupement = ResourceKeys.Param_PersonnelGroup,
                GoTo = async (module) =>
                {
                    // Functions page, the last Param_PersonnelGroup entry, guarded by
                    // FonctionMenu.
                    await new LazyViewModel<FonctionsPageViewModel>(() =>
                    {
                        return
                    BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                    {
                        return new FonctionsPageViewModel();
                    })
                    ;
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.FonctionMenu,
                LogoFontAwesomeSharp = IconChar.Odnoklassniki
            };

            ///Module Statuts
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Param_Personnel_Statuts,
                Groupement = ResourceKeys.Param_CommandeACHATGroup,
                GoTo = async (module) =>
                {
                    // The title key is Param_Personnel_Statuts, but the Groupement is
                    // Param_CommandeACHATGroup. This puts the entry with the seven-entry run of
                    // sectors, provider sectors, incoterms, quotes, welcome messages and company
                    // states, not with the personnel entries above.
                    await new LazyViewModel<StatutsPageViewModel>(() =>
                    {
                        return
                       BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                       {
                           return new StatutsPageViewModel();
                       })
                       ;
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.StatutMenu,
                LogoFontAwesomeSharp = IconChar.Diamond
            };

            ///Module Secteur
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Param_Personnel_Secteurs,
                Groupement = ResourceKeys.Param_CommandeACHATGroup,
                GoTo = async (module) =>
                {
                    // Sectors page, key Param_SecteurMenu, in the Param_CommandeACHATGroup run.
                    await new LazyViewModel<SecteursPageViewModel>(() =>
                    {
                        return
                     BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                     {
                         return new SecteursPageViewModel();
                     })
                     ;
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.Param_SecteurMenu,
                LogoFontAwesomeSharp = IconChar.LocationPin
            };

            ///Module Secteur_Prestataire
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Param_SECTEUR_Prestataire,
                Groupement = ResourceKeys.Param_CommandeACHATGroup,
                GoTo = async (module) =>
                {
                    // Provider sectors, key Secteur_PrestataireMenu. It has the LocationPin icon
                    // in common with the sectors entry above.
                    await new LazyViewModel<Secteur_PrestatairesPageViewModel>(() =>
                    {
                        return
                      BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                      {
                          return new Secteur_PrestatairesPageViewModel();
                      })
                      ;
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.Secteur_PrestataireMenu,
                LogoFontAwesomeSharp = IconChar.LocationPin
            };

            ///Module Incoterm
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Param_Incoterm,
                Groupement = ResourceKeys.Param_CommandeACHATGroup,
                GoTo = async (module) =>
                {
                    // Incoterms page, guarded by Incoterms_Menu, in the purchase-order group.
                    await new LazyViewModel<IncotermsPageViewModel>(() =>
                    {
                        return
                      BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                      {
                          return new IncotermsPageViewModel();
                      })
                      ;
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.Incoterms_Menu,
                LogoFontAwesomeSharp = IconChar.GaugeSimpleHigh
            };

            ///Module Citation
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Citations,
                Groupement = ResourceKeys.Param_CommandeACHATGroup,
                GoTo = async (module) =>
                {
                    // Quotes page, key Citation_Menu. Its icon is set by casting a raw number to
                    // IconChar instead of naming an enum member. C# accepts such a cast for any
                    // value, so the compiler does not check that the number matches a defined
                    // icon.
                    await new LazyViewModel<CitationsPageViewModel>(() =>
                    {
                        return
                      BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                      {
                          return new CitationsPageViewModel();
                      })
                      ;
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.Citation_Menu,
                LogoFontAwesomeSharp = (IconChar)0xF8EF
            };

            ///Module Message d'acceuils
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Param_Message_Accueil,
                Groupement = ResourceKeys.Param_CommandeACHATGroup,
                GoTo = async (module) =>
                {
                    // Welcome messages page, key Message_Accueil_Menu, in the
                    // Param_CommandeACHATGroup run.
                    await new LazyViewModel<Message_AccueilsPageViewModel>(() =>
                    {
                        return
                      BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                      {
                          return new Message_AccueilsPageViewModel();
                      })
                      ;
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.Message_Accueil_Menu,
                LogoFontAwesomeSharp = IconChar.Message
            };

            ///Module Etats
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Param_Etats_Entreprise,
                Groupement = ResourceKeys.Param_CommandeACHATGroup,
                GoTo = async (module) =>
                {
                    // Company states, the last Param_CommandeACHATGroup entry, guarded by
                    // Etats_EntrepriseMenu. The Building icon is also used by the supplier closure
                    // entry that follows.
                    await new LazyViewModel<Etats_EntreprisePageViewModel>(() =>
                    {
                        return
                      BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                      {
                          return new Etats_EntreprisePageViewModel();
                      })
                      ;
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.Etats_EntrepriseMenu,
                LogoFontAwesomeSharp = IconChar.Building
            };


            ///Module Fournisseur_Fermeture
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {//Fournisseur
                MainMenu = SelvoFen.App.Enums.MainMenus.Achat,
                Title = ResourceKeys.Param_Etats_F,
                Groupement = ResourceKeys.Fermeture_Module,
                GoTo = async (module) =>
                {
                    // Supplier closures: the only entry here whose MainMenu is Achat, with its own
                    // Fermeture_Module group and the Fournisseur_FermetureMenu key. Like the
                    // settings pages, its instance comes from WeakBufferMemory.
                    await new LazyViewModel<Fournisseur_FermeturePageViewModel>(() =>
                    {
                        return
                      BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                      {
                          return new Fournisseur_FermeturePageViewModel();
                      })
                      ;
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.Fournisseur_FermetureMenu,
                LogoFontAwesomeSharp = IconChar.Building
            };

            ///Module Etapes
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Param_Etape,
                Groupement = ResourceKeys.Param_PLAN_DE_CONTRÔLEGroup,
                GoTo = async (module) =>
                {
                    // The title key Param_Etape opens Types_Plan_ControlePageViewModel under
                    // Types_Plan_ControleMenu. It is the third entry with
                    // Param_PLAN_DE_CONTRÔLEGroup.
                    await new LazyViewModel<Types_Plan_ControlePageViewModel>(() =>
                    {
                        return
                      BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                      {
                          return new Types_Plan_ControlePageViewModel();
                      })
                      ;
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.Types_Plan_ControleMenu,
                LogoFontAwesomeSharp = IconChar.Heart
            };
            ///Module Unites de Vente
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Param_UNITES_DE_VENTE,
                Groupement = ResourceKeys.Param_ARTICLEGroup,
                GoTo = async (module) =>
                {
                    // Sales units, first of fifteen consecutive Param_ARTICLEGroup entries running
                    // through eco-packaging. None of them sets Order. The key is
                    // Param_UNITES_DE_VENTEMenu.
                    await new LazyViewModel<Unites_VentePageViewModel>(() =>
                    {
                        return
                      BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                      {
                          return new Unites_VentePageViewModel();
                      })
                      ;
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.Param_UNITES_DE_VENTEMenu,
                LogoFontAwesomeSharp = IconChar.Bookmark
            };

            ///Module Gammes
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Param_GAMME,
                Groupement = ResourceKeys.Param_ARTICLEGroup,
                GoTo = async (module) =>
                {
                    // Product ranges page, key GammeMenu, in the article group.
                    await new LazyViewModel<GammesPageViewModel>(() =>
                    {
                        return
                      BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                      {
                          return new GammesPageViewModel();
                      })
                      ;
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.GammeMenu,
                LogoFontAwesomeSharp = IconChar.Rebel
            };

            ///Module Marques
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Param_MARQUE,
                Groupement = ResourceKeys.Param_ARTICLEGroup,
                GoTo = async (module) =>
                {
                    // Brands page, key MarqueMenu, built through WeakBufferMemory.
                    await new LazyViewModel<MarquesPageViewModel>(() =>
                    {
                        return
                      BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                      {
                          return new MarquesPageViewModel();
                      })
                      ;
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.MarqueMenu,
                LogoFontAwesomeSharp = IconChar.Apple
            };

            ///Module Particularité_Conditionnements
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Particularité_Conditionnements,
                Groupement = ResourceKeys.Param_ARTICLEGroup,
                GoTo = async (module) =>
                {
                    // Packaging particularities. The SecuriteKey identifier
                    // Particularité_ConditionnementMenu contains an accented letter, which C#
                    // allows in identifiers. It must be spelled exactly that way.
                    await new LazyViewModel<Particularite_ConditionnementsPageViewModel>(() =>
                    {
                        return
                      BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                      {
                          return new Particularite_ConditionnementsPageViewModel();
                      })
                      ;
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.Particularité_ConditionnementMenu,
                LogoFontAwesomeSharp = IconChar.CirclePlay
            };


            ///Module Sous_Conditionnements
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Sous_Conditionnement,
                Groupement = ResourceKeys.Param_ARTICLEGroup,
                GoTo = async (module) =>
                {
                    // Sub-packagings page, key Sous_ConditionnementMenu, with the Plus icon.
                    await new LazyViewModel<Sous_ConditionnementsPageViewModel>(() =>
                    {
                        return
                      BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                      {
                          return new Sous_ConditionnementsPageViewModel();
                      })
                      ;
                    }, false).AutoNavigateAsync(module);

                },
                SecuriteKey = SecurityKeys.Sous_ConditionnementMenu,
                LogoFontAwesomeSharp = IconChar.Plus
            };

            ///Module Conditionnements
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Param_Conditionnement,
                Groupement = ResourceKeys.Param_ARTICLEGroup,
                GoTo = async (module) =>
                {
                    // Packagings page, key ConditionnementMenu, shown with the Qrcode icon.
                    await new LazyViewModel<ConditionnementsPageViewModel>(() =>
                    {
                        return
                      BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                      {
                          return new ConditionnementsPageViewModel();
                      })
                      ;
                    }, false).AutoNavigateAsync(module);

                },
                SecuriteKey = SecurityKeys.ConditionnementMenu,
                LogoFontAwesomeSharp = IconChar.Qrcode
            };

            ///Module Types_Conditionnement
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Param_Type_Conditionnement,
                Groupement = ResourceKeys.Param_ARTICLEGroup,
                GoTo = async (module) =>
                {
                    // Packaging types, key Types_ConditionnementMenu, within the article group
                    // run.
                    await new LazyViewModel<Types_ConditionnementPageViewModel>(() =>
                    {
                        return
                      BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                      {
                          return new Types_ConditionnementPageViewModel();
                      })
                      ;
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.Types_ConditionnementMenu,
                LogoFontAwesomeSharp = IconChar.Bold
            };


            ///Module Sous_Categories_Independante
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.SOUS_Catégorie_Indépendantes,
                Groupement = ResourceKeys.Param_ARTICLEGroup,
                GoTo = async (module) =>
                {
                    // Independent sub-categories, key Sous_Categories_IndependanteMenu. The Book
                    // icon is shared with several category entries below.
                    await new LazyViewModel<Sous_Categories_IndependantePageViewModel>(() =>
                    {
                        return
                      BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                      {
                          return new Sous_Categories_IndependantePageViewModel();
                      })
                      ;
                    }, false).AutoNavigateAsync(module);

                },
                SecuriteKey = SecurityKeys.Sous_Categories_IndependanteMenu,
                LogoFontAwesomeSharp = IconChar.Book
            };

            ///Module Sous_Sous_Categories
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Sous_Sous_Catégorie,
                Groupement = ResourceKeys.Param_ARTICLEGroup,
                GoTo = async (module) =>
                {
                    // Sub-sub-categories page, guarded by Sous_Sous_CategoriesMenu.
                    await new LazyViewModel<Sous_Sous_CategoriesPageViewModel>(() =>
                    {
                        return
                      BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                      {
                          return new Sous_Sous_CategoriesPageViewModel();
                      })
                      ;
                    }, false).AutoNavigateAsync(module);

                },
                SecuriteKey = SecurityKeys.Sous_Sous_CategoriesMenu,
                LogoFontAwesomeSharp = IconChar.Book
            };

            ///Module Sous_Categories
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Sous_Catégorie,
                Groupement = ResourceKeys.Param_ARTICLEGroup,
                GoTo = async (module) =>
                {
                    // Sub-categories page, key Sous_CategoriesMenu. It sits above the top-level
                    // categories entry in this sequence, so the yield order does not follow the
                    // category hierarchy.
                    await new LazyViewModel<Sous_CategoriesPageViewModel>(() =>
                    {
                        return
                      BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                      {
                          return new Sous_CategoriesPageViewModel();
                      })
                      ;
                    }, false).AutoNavigateAsync(module);

                },
                SecuriteKey = SecurityKeys.Sous_CategoriesMenu,
                LogoFontAwesomeSharp = IconChar.Book
            };

            ///Module Category
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Catégorie,
                Groupement = ResourceKeys.Param_ARTICLEGroup,
                GoTo = async (module) =>
                {
                    // Top-level categories: the title key Catégorie opens CategoriesPageViewModel
                    // under CategoriesMenu, with the WindowRestore icon.
                    await new LazyViewModel<CategoriesPageViewModel>(() =>
                    {
                        return
                      BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                      {
                          return new CategoriesPageViewModel();
                      })
                      ;
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.CategoriesMenu,
                LogoFontAwesomeSharp = IconChar.WindowRestore
            };

            ///Module Familles
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Param_FAMILLE,
                Groupement = ResourceKeys.Param_ARTICLEGroup,
                GoTo = async (module) =>
                {
                    // Families page, key FamilleMenu, with the Book icon again.
                    await new LazyViewModel<FamillesPageViewModel>(() =>
                    {
                        return
                      BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                      {
                          return new FamillesPageViewModel();
                      })
                      ;
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.FamilleMenu,
                LogoFontAwesomeSharp = IconChar.Book
            };

			///Module Materiel_Entreprise
			yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Param_Matériel_Entreprise,
                Groupement = ResourceKeys.Param_ARTICLEGroup,
                GoTo = async (module) =>
                {
                    // Company equipment page, key Materiel_EntrepriseMenu. The PlaceOfWorship icon
                    // is shared by several later entries.
                    await new LazyViewModel<Materiel_EntreprisesPageViewModel>(() =>
                    {
                        return
                      BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                      {
                          return new Materiel_EntreprisesPageViewModel();
                      })
                      ;
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.Materiel_EntrepriseMenu,
                LogoFontAwesomeSharp = IconChar.PlaceOfWorship
            };

			///Module Emballage_Materiaux
			yield return new SelvoFen.App.Rise.Mvvm.Module.Module
			{
				MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
				Title = ResourceKeys.Param_Emballage_Materiaux,
				Groupement = ResourceKeys.Param_ARTICLEGroup,
				GoTo = async (module) =>
				{
					// Packaging materials page, key Emballage_MateriauxMenu. The page type name
					// has the extra s that the title key lacks.
					await new LazyViewModel<Emballage_MateriauxsPageViewModel>(() =>
					{
						return
					  BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
					  {
						  return new Emballage_MateriauxsPageViewModel();
					  })
					  ;
					}, false).AutoNavigateAsync(module);
				},
				SecuriteKey = SecurityKeys.Emballage_MateriauxMenu,
				LogoFontAwesomeSharp = IconChar.PlaceOfWorship
			};

			///Module Eco_emballages
			yield return new SelvoFen.App.Rise.Mvvm.Module.Module
			{
				MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
				Title = ResourceKeys.Nomenclature_Eco_Emballages, 
				Groupement = ResourceKeys.Param_ARTICLEGroup,
				GoTo = async (module) =>
				{
					// Eco-packaging nomenclature, the last of the fifteen Param_ARTICLEGroup
					// entries, guarded by Nomenclature_Eco_EmballagesMenu.
					await new LazyViewModel<Nomenclature_Eco_EmballagesPageViewModel>(() =>
					{
						return
					  BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
					  {
						  return new Nomenclature_Eco_EmballagesPageViewModel();
					  })
					  ;
					}, false).AutoNavigateAsync(module);
				},
				SecuriteKey = SecurityKeys.Nomenclature_Eco_EmballagesMenu,
				LogoFontAwesomeSharp = IconChar.PlaceOfWorship
			};

            ///Module Caracteristique_Physico_Chimiques
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Caractéristique_Physico_Chimiques,
                Groupement = ResourceKeys.Param_Contaminants_Groupe,
                GoTo = async (module) =>
                {
                    // Physico-chemical characteristics, first of four consecutive
                    // Param_Contaminants_Groupe entries, with key
                    // Caracteristique_Physico_ChimiquesMenu.
                    await new LazyViewModel<Caracteristique_Physico_ChimiquesPageViewModel>(() =>
                    {
                        return
                      BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                      {
                          return new Caracteristique_Physico_ChimiquesPageViewModel();
                      })
                      ;
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.Caracteristique_Physico_ChimiquesMenu,
                LogoFontAwesomeSharp = IconChar.HouseChimneyMedical
            };

			///Module Contaminants
			yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Contaminants,
                Groupement = ResourceKeys.Param_Contaminants_Groupe,
                GoTo = async (module) =>
                {
                    // Contaminants page, key ContaminantMenu, sharing the HouseChimneyMedical icon
                    // with the entry above.
                    await new LazyViewModel<ContaminantsPageViewModel>(() =>
                    {
                        return
                      BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                      {
                          return new ContaminantsPageViewModel();
                      })
                      ;
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.ContaminantMenu,
                LogoFontAwesomeSharp = IconChar.HouseChimneyMedical
            };



            ///Module Categorie_Caracteristiques
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Param_Cat_Contaminant,
                Groupement = ResourceKeys.Param_Contaminants_Groupe,
                GoTo = async (module) =>
                {
                    // The title key Param_Cat_Contaminant opens
                    // Categorie_CaracteristiquesPageViewModel under Cat_ContaminantsMenu, in the
                    // contaminants group.
                    await new LazyViewModel<Categorie_CaracteristiquesPageViewModel>(() =>
                    {
                        return
                      BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                      {
                          return new Categorie_CaracteristiquesPageViewModel();
                      })
                      ;
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.Cat_ContaminantsMenu,
                LogoFontAwesomeSharp = IconChar.PlaceOfWorship
            };


            ///Module Caracteristiques
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
            {
                MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
                Title = ResourceKeys.Caractéristiques,
                Groupement = ResourceKeys.Param_Contaminants_Groupe,
                GoTo = async (module) =>
                {
                    // Characteristics page, the last contaminants group entry, guarded by
                    // CaracteristiquesMenu.
                    await new LazyViewModel<CaracteristiquesPageViewModel>(() =>
                    {
                        return
                      BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                      {
                          return new CaracteristiquesPageViewModel();
                      })
                      ;
                    }, false).AutoNavigateAsync(module);
                },
                SecuriteKey = SecurityKeys.CaracteristiquesMenu,
                LogoFontAwesomeSharp = IconChar.PlaceOfWorship
            };

            ///Module Gamme_Ristournes
            yield return new SelvoFen.App.Rise.Mvvm.Module.Module
			{
				MainMenu = SelvoFen.App.Enums.MainMenus.Parametre,
				Title = ResourceKeys.Gamme_Ristournes,
				Groupement = ResourceKeys.Param_BUDGET_GROUP,
				GoTo = async (module) =>
				{
					// Rebate ranges, the final entry. Its Groupement is Param_BUDGET_GROUP, like
					// the Order 1 to 11 entries far above, but it sets no Order of its own. Its
					// key is Gamme_RistournesMenu.
					await new LazyViewModel<Gamme_RistournesPageViewModel>(() =>
					{
						return
					  BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
					  {
						  return new Gamme_RistournesPageViewModel();
					  })
					  ;
					}, false).AutoNavigateAsync(module);
				},
				SecuriteKey = SecurityKeys.Gamme_RistournesMenu,
				LogoFontAwesomeSharp = IconChar.Transgender
			};

        }
    }
}
