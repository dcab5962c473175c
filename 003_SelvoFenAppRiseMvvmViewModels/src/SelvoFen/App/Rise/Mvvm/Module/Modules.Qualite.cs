/*
 * Supplies the quality-related entries of the Outils main menu as a lazily enumerated sequence of
 * Module descriptors. Each descriptor pairs a localized title, a group, a sort order, a security
 * key and an icon with a GoTo action. Thirteen of the fourteen entries share one navigation
 * pattern: GoTo builds a LazyViewModel whose factory asks WeakBufferMemory.Current.GetOrCreate for
 * the page view model, then awaits AutoNavigateAsync, passing the module. The last entry instead
 * opens a freshly built window view model. Because the method is an iterator, descriptors are
 * built only as the caller enumerates them, and each new enumeration builds new Module objects.
 */
using System.Collections.Generic;

namespace SelvoFen.App.Rise.Mvvm.Module
{
    using Constants = SelvoFen.Constants;
    public static partial class Modules
    {
        /// <summary>
        /// Nothing in this body runs until the returned sequence is enumerated. Enumerating twice
        /// runs the initializers twice and yields distinct Module instances with distinct GoTo
        /// delegates. Entries come out in source order, not sorted by Order; for example, the
        /// BaseDocumentaire group is yielded as 3, 3, 2, 1, 2.
        /// </summary>
        private static IEnumerable<Module> InitializeModulesDisponibles_Qualite()
        {
            // Sole entry in the Analyses group. The GoTo lambda runs only when invoked, so no view
            // model exists until the entry is chosen. The module handed to AutoNavigateAsync is
            // the lambda's argument, not a captured reference to this object.
            yield return new Module
            {
                MainMenu = Enums.MainMenus.Outils,
                Title = Strings.Enums.ResourceKeys.Qualite,
                Groupement = Strings.Enums.ResourceKeys.MenuQualiteGrp_Analyses,
                Order = 1,
                SecuriteKey = Constants.SecurityKeys.MenuQualite_AnalyseEauxMineralesNaturelles,
                LogoFontAwesomeSharp = FontAwesome.Sharp.IconChar.Book,

                GoTo = async (module) => await new Mvvm.ViewModels.Base.LazyViewModel<Mvvm.ViewModels.Pages.Qualite.AnalysesPageViewModel>(() =>
                {
                    // This factory runs only when LazyViewModel asks for its value. GetOrCreate
                    // receives a further factory, so whether a new page view model is built or an
                    // earlier one returned is decided inside WeakBufferMemory, not here.
                    return BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                    {
                        // Reached only if GetOrCreate calls this inner factory; the view model is
                        // built with no arguments.
                        return new Mvvm.ViewModels.Pages.Qualite.AnalysesPageViewModel();
                    });
                }).AutoNavigateAsync(module),
            };
            // First of three CAPE-group entries, with Orders 1, 2 and 3. All three carry the same
            // SecuriteKey, so one key value gates the indicator, supplier evaluation and company
            // evaluation pages together. Changing the key on only one entry would gate them
            // separately.
            yield return new Module
            {
                MainMenu = Enums.MainMenus.Outils,
                Title = Strings.Enums.ResourceKeys.CAPE_Indicator,
                Groupement = Strings.Enums.ResourceKeys.MenuQualiteGrp_CAPE,
                Order = 1,
                SecuriteKey = Constants.SecurityKeys.MenuQualite_CAPE_Indicator,
                LogoFontAwesomeSharp = FontAwesome.Sharp.IconChar.Thermometer,

                GoTo = async (module) => await new Mvvm.ViewModels.Base.LazyViewModel<Mvvm.ViewModels.Pages.Qualite.IndicatorPageViewModel>(() =>
                {
                    return BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                    {
                        return new Mvvm.ViewModels.Pages.Qualite.IndicatorPageViewModel();
                    });
                }).AutoNavigateAsync(module),
            };
            // Second CAPE entry; it reuses the indicator key and differs from its neighbours only
            // in title, order, icon and view model type.
            yield return new Module
            {
                MainMenu = Enums.MainMenus.Outils,
                Title = Strings.Enums.ResourceKeys.Evaluation_Fournisseur,
                Groupement = Strings.Enums.ResourceKeys.MenuQualiteGrp_CAPE,
                Order = 2,
                SecuriteKey = Constants.SecurityKeys.MenuQualite_CAPE_Indicator,
                LogoFontAwesomeSharp = FontAwesome.Sharp.IconChar.TemperatureFull,

                GoTo = async (module) => await new Mvvm.ViewModels.Base.LazyViewModel<Mvvm.ViewModels.Pages.Qualite.Fournisseur_EvaluationPageViewModel>(() =>
                {
                    return BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                    {
                        return new Mvvm.ViewModels.Pages.Qualite.Fournisseur_EvaluationPageViewModel();
                    });
                }).AutoNavigateAsync(module),
            };
            // Third CAPE entry, gated by the same key again, at Order 3.
            yield return new Module
            {
                MainMenu = Enums.MainMenus.Outils,
                Title = Strings.Enums.ResourceKeys.Evaluation_Entreprise,
                Groupement = Strings.Enums.ResourceKeys.MenuQualiteGrp_CAPE,
                Order = 3,
                SecuriteKey = Constants.SecurityKeys.MenuQualite_CAPE_Indicator,
                LogoFontAwesomeSharp = FontAwesome.Sharp.IconChar.TemperatureQuarter,

                GoTo = async (module) => await new Mvvm.ViewModels.Base.LazyViewModel<Mvvm.ViewModels.Pages.Qualite.Entreprise_EvaluationPageViewModel>(() =>
                {
                    return BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                    {
                        return new Mvvm.ViewModels.Pages.Qualite.Entreprise_EvaluationPageViewModel();
                    });
                }).AutoNavigateAsync(module),
            };
            // The Eau group starts here with Orders 1 to 3. Each of its three entries has its own
            // SecuriteKey, and all three use the ListCheck icon.
            yield return new Module
            {
                MainMenu = Enums.MainMenus.Outils,
                Title = Strings.Enums.ResourceKeys.AmeliorationPermanente,
                Groupement = Strings.Enums.ResourceKeys.MenuQualiteGrp_Eau,
                Order = 1,
                SecuriteKey = Constants.SecurityKeys.MenuQualite_CirceEau_Ameliorations_Continue,
                LogoFontAwesomeSharp = FontAwesome.Sharp.IconChar.ListCheck,

                GoTo = async (module) => await new Mvvm.ViewModels.Base.LazyViewModel<Mvvm.ViewModels.Pages.Qualite.Ameliorations_ContinuePageViewModel>(() =>
                {
                    return BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                    {
                        return new Mvvm.ViewModels.Pages.Qualite.Ameliorations_ContinuePageViewModel();
                    });
                }).AutoNavigateAsync(module),
            };
            // Titled as label validation but gated by the Generation_Etiquettes key; the page
            // shown is Validation_EtiquettePageViewModel.
            yield return new Module
            {
                MainMenu = Enums.MainMenus.Outils,
                Title = Strings.Enums.ResourceKeys.ValidationEtiquette,
                Groupement = Strings.Enums.ResourceKeys.MenuQualiteGrp_Eau,
                Order = 2,
                SecuriteKey = Constants.SecurityKeys.MenuQualite_CAPE_Generation_Etiquettes,
                LogoFontAwesomeSharp = FontAwesome.Sharp.IconChar.ListCheck,

                GoTo = async (module) => await new Mvvm.ViewModels.Base.LazyViewModel<Mvvm.ViewModels.Pages.Qualite.Validation_EtiquettePageViewModel>(() =>
                {
                    return BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                    {
                        return new Mvvm.ViewModels.Pages.Qualite.Validation_EtiquettePageViewModel();
                    });
                }).AutoNavigateAsync(module),
            };
            // Third Eau entry. The same view model type appears both as the LazyViewModel generic
            // argument and in the innermost new, so both must change together if the page changes.
            yield return new Module
            {
                MainMenu = Enums.MainMenus.Outils,
                Title = Strings.Enums.ResourceKeys.SuiviEtiquette,
                Groupement = Strings.Enums.ResourceKeys.MenuQualiteGrp_Eau,
                Order = 3,
                SecuriteKey = Constants.SecurityKeys.MenuQualite_CAPE_SuiviEtiquette,
                LogoFontAwesomeSharp = FontAwesome.Sharp.IconChar.ListCheck,

                GoTo = async (module) => await new Mvvm.ViewModels.Base.LazyViewModel<Mvvm.ViewModels.Pages.Qualite.Suivi_EtiquettePageViewModel>(() =>
                {
                    return BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                    {
                        return new Mvvm.ViewModels.Pages.Qualite.Suivi_EtiquettePageViewModel();
                    });
                }).AutoNavigateAsync(module),
            };
            // The BaseDocumentaire group's five entries use Orders 3, 3, 2, 1 and 2, so two pairs
            // tie. Where tied entries are placed depends on whatever code sorts by Order.
            yield return new Module
            {
                MainMenu = Enums.MainMenus.Outils,
                Title = Strings.Enums.ResourceKeys.VeillesNormatives,
                Groupement = Strings.Enums.ResourceKeys.MenuQualiteGrp_BaseDocumentaire,
                Order = 3,
                SecuriteKey = Constants.SecurityKeys.MenuQualite_VeillesNormatives,
                LogoFontAwesomeSharp = FontAwesome.Sharp.IconChar.Stopwatch,

                GoTo = async (module) => await new Mvvm.ViewModels.Base.LazyViewModel<Mvvm.ViewModels.Pages.Qualite.Veilles_SanitairePageViewModel>(() =>
                {
                    return BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                    {
                        return new Mvvm.ViewModels.Pages.Qualite.Veilles_SanitairePageViewModel();
                    });
                }).AutoNavigateAsync(module),
            };
            // Shares Order 3 and the Stopwatch icon with the previous entry; only the title, key
            // and view model type differ.
            yield return new Module
            {
                MainMenu = Enums.MainMenus.Outils,
                Title = Strings.Enums.ResourceKeys.VeillesReglementaires,
                Groupement = Strings.Enums.ResourceKeys.MenuQualiteGrp_BaseDocumentaire,
                Order = 3,
                SecuriteKey = Constants.SecurityKeys.MenuQualite_VeillesReglementaires,
                LogoFontAwesomeSharp = FontAwesome.Sharp.IconChar.Stopwatch,

                GoTo = async (module) => await new Mvvm.ViewModels.Base.LazyViewModel<Mvvm.ViewModels.Pages.Qualite.Veilles_ReglementairePageViewModel>(() =>
                {
                    return BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                    {
                        return new Mvvm.ViewModels.Pages.Qualite.Veilles_ReglementairePageViewModel();
                    });
                }).AutoNavigateAsync(module),
            };
            // Gated by the ControlesInternes key, and tied at Order 2 with the PlansControles
            // entry below.
            yield return new Module
            {
                MainMenu = Enums.MainMenus.Outils,
                Title = Strings.Enums.ResourceKeys.Bulletins_d_analyse,
                Groupement = Strings.Enums.ResourceKeys.MenuQualiteGrp_BaseDocumentaire,
                Order = 2,
                SecuriteKey = Constants.SecurityKeys.MenuQualite_ControlesInternes,
                LogoFontAwesomeSharp = FontAwesome.Sharp.IconChar.ChartArea,

                GoTo = async (module) => await new Mvvm.ViewModels.Base.LazyViewModel<Mvvm.ViewModels.Pages.Qualite.Bulletins_AnalysePageViewModel>(() =>
                {
                    return BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                    {
                        return new Mvvm.ViewModels.Pages.Qualite.Bulletins_AnalysePageViewModel();
                    });
                }).AutoNavigateAsync(module),
            };
            // Order 1, so it has the lowest value in the BaseDocumentaire group even though it is
            // yielded fourth of five.
            yield return new Module
            {
                MainMenu = Enums.MainMenus.Outils,
                Title = Strings.Enums.ResourceKeys.GestionReclamations,
                Groupement = Strings.Enums.ResourceKeys.MenuQualiteGrp_BaseDocumentaire,
                Order = 1,
                SecuriteKey = Constants.SecurityKeys.MenuQualite_GestionReclamations,
                LogoFontAwesomeSharp = FontAwesome.Sharp.IconChar.CommentDollar,

                GoTo = async (module) => await new Mvvm.ViewModels.Base.LazyViewModel<Mvvm.ViewModels.Pages.Qualite.ReclamationPageViewModel>(() =>
                {
                    return BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                    {
                        return new Mvvm.ViewModels.Pages.Qualite.ReclamationPageViewModel();
                    });
                }).AutoNavigateAsync(module),
            };
            // Last BaseDocumentaire entry, at Order 2.
            yield return new Module
            {
                MainMenu = Enums.MainMenus.Outils,
                Title = Strings.Enums.ResourceKeys.PlansControles,
                Groupement = Strings.Enums.ResourceKeys.MenuQualiteGrp_BaseDocumentaire,
                Order = 2,
                SecuriteKey = Constants.SecurityKeys.MenuQualite_PlanControle,
                LogoFontAwesomeSharp = FontAwesome.Sharp.IconChar.ChartLine,

                GoTo = async (module) => await new Mvvm.ViewModels.Base.LazyViewModel<Mvvm.ViewModels.Pages.Qualite.Plans_ControlePageViewModel>(() =>
                {
                    return BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                    {
                        return new Mvvm.ViewModels.Pages.Qualite.Plans_ControlePageViewModel();
                    });
                }).AutoNavigateAsync(module),
            };
            // Opens the BaseDocumentaire_Securite group with Order 1. Its key comes from the
            // Developpement set rather than the MenuQualite set used by every other entry here.
            yield return new Module
            {
                MainMenu = Enums.MainMenus.Outils,
                Title = Strings.Enums.ResourceKeys.Mail_a_envoyer,
                Groupement = Strings.Enums.ResourceKeys.MenuQualiteGrp_BaseDocumentaire_Securite,
                Order = 1,
                SecuriteKey = Constants.SecurityKeys.Developpement_MailToSend,
                LogoFontAwesomeSharp = FontAwesome.Sharp.IconChar.ReplyAll,

                GoTo = async (module) => await new Mvvm.ViewModels.Base.LazyViewModel<Mvvm.ViewModels.Pages.Qualite.MailToSendPageViewModel>(() =>
                {
                    return BufferMemory.WeakBufferMemory.Current.GetOrCreate(() =>
                    {
                        return new Mvvm.ViewModels.Pages.Qualite.MailToSendPageViewModel();
                    });
                }).AutoNavigateAsync(module),
            };
            // Only entry that sets TitleContent to a literal string instead of setting Title to a
            // resource key. It is also the only one whose GoTo bypasses both LazyViewModel and
            // WeakBufferMemory.
            yield return new Module
            {
                MainMenu = Enums.MainMenus.Outils,
                TitleContent = "Traçabilité dossier",
                Groupement = Strings.Enums.ResourceKeys.MenuQualiteGrp_BaseDocumentaire_Securite,
                Order = 2,
                SecuriteKey = Constants.SecurityKeys.MenuQualite_TracabiliteDossier,
                LogoFontAwesomeSharp = FontAwesome.Sharp.IconChar.FilePdf,

                GoTo = async (module) => {
                    // A new TracabiliteDossierViewModel is built on every invocation, so nothing
                    // is shared between two openings of this entry.
                    var viewModel = new Mvvm.ViewModels.WindowControls.TracabiliteDossierViewModel();
                    // Awaiting makes the GoTo task finish only when the ShowTheWindow task does;
                    // the module argument is not used in this action.
                    await viewModel.ShowTheWindow();
                },
            };

            // Ends the sequence after the fourteenth entry; since this is the last statement, the
            // iterator would end here even without it.
            yield break;
        }
    }
}
