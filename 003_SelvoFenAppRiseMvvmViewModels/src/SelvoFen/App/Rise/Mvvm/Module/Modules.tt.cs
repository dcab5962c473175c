/*
 * Lists the application's menu modules as a lazily produced sequence of Module objects. Each yield
 * builds one Module that sets its menu placement (MainMenu), its caption (a resource key in Title
 * or literal text in TitleContent), its group (Groupement), its security key, its FontAwesome
 * icon, and a GoTo delegate. That delegate opens a view paired with its view model through
 * GoToClasse. Entries come out in the order they are written, and every enumeration builds new
 * Module objects. No view or view model is created while enumerating; that happens only when a
 * GoTo delegate is invoked.
 */
namespace SelvoFen.App.Rise.Mvvm.Module
{
    using FontAwesome.Sharp;
    using SelvoFen.App.Enums;
    using SelvoFen.Constants;
    using SelvoFen.Strings.Enums;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public static class Modules
    {
        /// <summary>
        /// As an iterator, the body runs step by step while the caller enumerates. A caller that
        /// stops early, for example with First, never builds the later entries.
        /// </summary>
        static IEnumerable<Module> GetModules()
        {
            // Three Suivi-group entries carry SecurityKeys.SuiviStock: this one, the preparation
            // without appointment, and the orders view. Changing that key therefore affects all
            // three.
            yield return new()
            {
                MainMenu = MainMenus.TopMenu,
                Title = ResourceKeys.Suivi,
                Groupement = ResourceKeys.Suivi,
                SecuriteKey = SecurityKeys.SuiviStock,
                LogoFontAwesomeSharp = IconChar.ClipboardCheck,
                GoTo = c => c.GoToClasse<VueSuiviContainerRiseMvvm, VueSuiviContainerViewModel>()
            };

            // Only this entry and Lancement Routine set Order, to 0 and 1, and both are in the Rdv
            // group. Every other entry leaves Order unset.
            yield return new()
            {
                MainMenu = MainMenus.TopMenu,
                Title = ResourceKeys.RdvClient,
                Groupement = ResourceKeys.Rdv,
                Order = 0,
                SecuriteKey = SecurityKeys.SuiviVisite,
                LogoFontAwesomeSharp = IconChar.FileInvoice,
                GoTo = c => c.GoToClasse<VueRdvClientRiseMvvm, VueRdvClientViewModel>()

            };

            // TitleContent carries fixed French text instead of a ResourceKeys value. The next
            // entry and Lancement Routine do the same, so these three give their caption as
            // literal text.
            yield return new()
            {
                MainMenu = MainMenus.TopMenu,
                TitleContent = "Préparation RDV Commercial (sans rdv)",
                Groupement = ResourceKeys.Suivi,
                SecuriteKey = SecurityKeys.SuiviStock,
                LogoFontAwesomeSharp = IconChar.HandshakeSimple,
                GoTo = c => c.GoToClasse<VuePreparationVisiteSelectionCommercialRiseMvvm, VuePreparationVisiteSelectionCommercialViewModel>()
            };
            // This is the only entry placed in MainMenus.Menu instead of TopMenu. It shares the
            // HandshakeSimple icon with the previous entry, but it opens a different view pair and
            // sits in the Gestion group under its own security key.
            yield return new()
            {
                MainMenu = MainMenus.Menu,
                TitleContent = "Préparation RDV Commercial",
                Groupement = ResourceKeys.Gestion,
                SecuriteKey = SecurityKeys.GestionPreparationVisiteCommercial,
                LogoFontAwesomeSharp = IconChar.HandshakeSimple,
                GoTo = c => c.GoToClasse<VuePreparationVisiteRiseMvvm, VuePreparationVisiteViewModel>()
            };

            yield return new()
            {
                MainMenu = MainMenus.TopMenu,
                Title = ResourceKeys.Commande,
                Groupement = ResourceKeys.Suivi,
                SecuriteKey = SecurityKeys.SuiviStock,
                LogoFontAwesomeSharp = IconChar.CartShopping,
                GoTo = c => c.GoToClasse<VueCommandeOuverteRiseMvvm, VueCommandeOuvertesViewModel>()
            };
            yield return new()
            {
                MainMenu = MainMenus.TopMenu,
                TitleContent = "Lancement Routine",
                Groupement = ResourceKeys.Rdv,
                Order = 1,
                SecuriteKey = SecurityKeys.LancementRoutine,
                LogoFontAwesomeSharp = IconChar.FileInvoice,
                GoTo = c => c.GoToClasse<VueRoutineRiseMvvm, VueRoutineViewModel>()
            };
            // The Fournisseurs group holds three entries: consumption, stock optimisation and
            // client detail. Each has its own security key and the FileInvoice icon, which fifteen
            // of the thirty entries use.
            yield return new()
            {
                MainMenu = MainMenus.TopMenu,
                Title = ResourceKeys.Consommation,
                Groupement = ResourceKeys.Fournisseurs,
                SecuriteKey = SecurityKeys.SuiviConsommationStock,
                LogoFontAwesomeSharp = IconChar.FileInvoice,
                GoTo = c => c.GoToClasse<VueSuiviConsommationRiseMvvm, VueSuiviConsommationViewModel>()
            };

            yield return new()
            {
                MainMenu = MainMenus.TopMenu,
                Title = ResourceKeys.OptimisationStock,
                Groupement = ResourceKeys.Fournisseurs,
                SecuriteKey = SecurityKeys.OptimisationStock,
                LogoFontAwesomeSharp = IconChar.FileInvoice,
                GoTo = c => c.GoToClasse<OptimisationConsommationRiseMvvm, OptimisationConsommationViewModel>()
            };

            yield return new()
            {
                MainMenu = MainMenus.TopMenu,
                Title = ResourceKeys.DetailClient,
                Groupement = ResourceKeys.Fournisseurs,
                SecuriteKey = SecurityKeys.DetailClientAffichage,
                LogoFontAwesomeSharp = IconChar.FileInvoice,
                GoTo = c => c.GoToClasse<VueDetailClientRiseMvvm, VueDetailClientViewModel>()
            };

            yield return new()
            {
                MainMenu = MainMenus.TopMenu,
                Title = ResourceKeys.Statistique,
                Groupement = ResourceKeys.Stat,
                SecuriteKey = SecurityKeys.StatComptable,
                LogoFontAwesomeSharp = IconChar.FileInvoice,
                GoTo = c => c.GoToClasse<VueStatistiqueRiseMvvm, VueStatistiqueViewModel>()
            };

            yield return new()
            {
                MainMenu = MainMenus.TopMenu,
                Title = ResourceKeys.StatOperateur,
                Groupement = ResourceKeys.Operateur,
                SecuriteKey = SecurityKeys.StatOperateur,
                LogoFontAwesomeSharp = IconChar.FileInvoice,
                GoTo = c => c.GoToClasse<VueStatistiqueOperateurRiseMvvm, VueStatistiqueOperateurViewModel>()
            };

            // This entry and the next share SecurityKeys.ImportExportRisePourDeLaPoule and the
            // Outils group, but each opens its own view pair.
            yield return new()
            {
                MainMenu = MainMenus.TopMenu,
                Title = ResourceKeys.ImportExportRisePourDeLaPoule,
                Groupement = ResourceKeys.Outils,
                SecuriteKey = SecurityKeys.ImportExportRisePourDeLaPoule,
                LogoFontAwesomeSharp = IconChar.FileInvoice,
                GoTo = c => c.GoToClasse<ImportExportRisePourPouleRiseMvvm, ImportExportUserImparameViewModel>()
            };

            yield return new()
            {
                MainMenu = MainMenus.TopMenu,
                Title = ResourceKeys.ImportPouleafterFormation,
                Groupement = ResourceKeys.Outils,
                SecuriteKey = SecurityKeys.ImportExportRisePourDeLaPoule,
                LogoFontAwesomeSharp = IconChar.FileInvoice,
                GoTo = c => c.GoToClasse<ImportPouleafterFormationRiseMvvm, ImportPouleafterFormationViewModel>()
            };

            // This export entry and the next each sit alone in their group, Poule and Formation,
            // and each has a security key of its own.
            yield return new()
            {
                MainMenu = MainMenus.TopMenu,
                Title = ResourceKeys.ExportPoule,
                Groupement = ResourceKeys.Poule,
                SecuriteKey = SecurityKeys.ExportPoule,
                LogoFontAwesomeSharp = IconChar.FileInvoice,
                GoTo = c => c.GoToClasse<VueExportPouleRiseMvvm, VueExportPouleViewModel>()
            };

            yield return new()
            {
                MainMenu = MainMenus.TopMenu,
                Title = ResourceKeys.ExportPouleafterFormation,
                Groupement = ResourceKeys.Formation,
                SecuriteKey = SecurityKeys.ExportPouleafterFormation,
                LogoFontAwesomeSharp = IconChar.FileInvoice,
                GoTo = c => c.GoToClasse<VueExportPouleafterFormationRiseMvvm, VueExportPouleafterFormationViewModel>()
            };

            yield return new()
            {
                MainMenu = MainMenus.TopMenu,
                Title = ResourceKeys.ImportExportRiseTransporteur,
                Groupement = ResourceKeys.Transporteur,
                SecuriteKey = SecurityKeys.ImportExportRiseTransporteur,
                LogoFontAwesomeSharp = IconChar.FileInvoice,
                GoTo = c => c.GoToClasse<ImportExportRiseTransporteurRiseMvvm, ImportExportRiseTransporteurViewModel>()
            };

            // StatCumul, Sav, ImportFormation and Import join the two import/export entries above
            // in the Outils group. The Poule, Formation and Transporteur entries sit between them
            // in the list.
            yield return new()
            {
                MainMenu = MainMenus.TopMenu,
                Title = ResourceKeys.StatCumul,
                Groupement = ResourceKeys.Outils,
                SecuriteKey = SecurityKeys.StatCumul,
                LogoFontAwesomeSharp = IconChar.FileInvoice,
                GoTo = c => c.GoToClasse<VueStatistiqueCumulRiseMvvm, VueStatistiqueCumulViewModel>()
            };

            yield return new()
            {
                MainMenu = MainMenus.TopMenu,
                Title = ResourceKeys.Sav,
                Groupement = ResourceKeys.Outils,
                SecuriteKey = SecurityKeys.Sav,
                LogoFontAwesomeSharp = IconChar.FileInvoice,
                GoTo = c => c.GoToClasse<VueSavClientRiseMvvm, VueStatistiqueSavClientViewModel>()
            };

            yield return new()
            {
                MainMenu = MainMenus.TopMenu,
                Title = ResourceKeys.ImportFormation,
                Groupement = ResourceKeys.Outils,
                SecuriteKey = SecurityKeys.ImportExportFormation,
                LogoFontAwesomeSharp = IconChar.GraduationCap,
                GoTo = c => c.GoToClasse<VueImportSessionFormationRiseMvvm, VueImportSessionFormationViewModel>()
            };

            yield return new()
            {
                MainMenu = MainMenus.TopMenu,
                Title = ResourceKeys.Import,
                Groupement = ResourceKeys.Outils,
                SecuriteKey = SecurityKeys.Import,
                LogoFontAwesomeSharp = IconChar.FileInvoice,
                GoTo = c => c.GoToClasse<VueImportRiseMvvm, VueImportViewModel>()
            };

            // Every entry from here to the end is in the Param group, ten in all, and no earlier
            // entry uses that group.
            yield return new()
            {
                MainMenu = MainMenus.TopMenu,
                Title = ResourceKeys.ParametreGeneraux,
                Groupement = ResourceKeys.Param,
                SecuriteKey = SecurityKeys.ParamGeneraux,
                LogoFontAwesomeSharp = IconChar.ScrewdriverWrench,
                GoTo = c => c.GoToClasse<VueParamGenerauxRiseMvvm, VueParamGenerauxViewModel>()
            };

            yield return new()
            {
                MainMenu = MainMenus.TopMenu,
                Title = ResourceKeys.PlanningAdmin,
                Groupement = ResourceKeys.Param,
                SecuriteKey = SecurityKeys.ParamPlannigAdmin,
                LogoFontAwesomeSharp = IconChar.Calendar,
                GoTo = c => c.GoToClasse<VuePlanningAdminRiseMvvm, VuePlanningAdminViewModel>()
            };

            // Admin, Utilisateurs and Excel all carry SecurityKeys.ParamUser and the UserShield
            // icon. A change to that key reaches all three, even though each opens a different
            // view pair.
            yield return new()
            {
                MainMenu = MainMenus.TopMenu,
                Title = ResourceKeys.Admin,
                Groupement = ResourceKeys.Param,
                SecuriteKey = SecurityKeys.ParamUser,
                LogoFontAwesomeSharp = IconChar.UserShield,
                GoTo = c => c.GoToClasse<VueAdminRiseMvvm, VueAdminViewModel>()
            };

            yield return new()
            {
                MainMenu = MainMenus.TopMenu,
                Title = ResourceKeys.Utilisateurs,
                Groupement = ResourceKeys.Param,
                SecuriteKey = SecurityKeys.ParamUser,
                LogoFontAwesomeSharp = IconChar.UserShield,
                GoTo = c => c.GoToClasse<VueUtilisateurRiseMvvm, VueUtilisateurViewModel>()
            };
            yield return new()
            {
                MainMenu = MainMenus.TopMenu,
                Title = ResourceKeys.Excel,
                Groupement = ResourceKeys.Param,
                SecuriteKey = SecurityKeys.ParamUser,
                LogoFontAwesomeSharp = IconChar.UserShield,
                GoTo = c => c.GoToClasse<VueExportExcelViewModelRise, VueExportExcelViewModel>()
            };

            yield return new()
            {
                MainMenu = MainMenus.TopMenu,
                Title = ResourceKeys.Parametre,
                Groupement = ResourceKeys.Param,
                SecuriteKey = SecurityKeys.Param,
                LogoFontAwesomeSharp = IconChar.Gear,
                GoTo = c => c.GoToClasse<VueParamRiseMvvm, VueParamViewModel>()
            };

            yield return new()
            {
                MainMenu = MainMenus.TopMenu,
                Title = ResourceKeys.Index,
                Groupement = ResourceKeys.Param,
                SecuriteKey = SecurityKeys.ParamTrimestriel,
                LogoFontAwesomeSharp = IconChar.ArrowsSpin,
                GoTo = c => c.GoToClasse<VueIndexRiseMvvm, VueIndexViewModel>()
            };
            // This entry is guarded by SecurityKeys.GeneralParam, which is a different key from
            // the ParamGeneraux key on the general-parameters entry.
            yield return new()
            {
                MainMenu = MainMenus.TopMenu,
                Title = ResourceKeys.UpDateTable,
                Groupement = ResourceKeys.Param,
                SecuriteKey = SecurityKeys.GeneralParam,
                LogoFontAwesomeSharp = IconChar.ArrowsRotate,
                GoTo = c => c.GoToClasse<VueTableRiseMvvm, VueTableViewModel>()
            };

            yield return new()
            {
                MainMenu = MainMenus.TopMenu,
                Title = ResourceKeys.Entreprise,
                Groupement = ResourceKeys.Param,
                SecuriteKey = SecurityKeys.ParamEntreprise,
                LogoFontAwesomeSharp = IconChar.Building,
                GoTo = c => c.GoToClasse<VueEntrepriseRiseMvvm, VueEntrepriseViewModel>()
            };

            // This is the last entry. A new module needs one more yield, and its place among the
            // yields sets its place in the sequence.
            yield return new()
            {
                MainMenu = MainMenus.TopMenu,
                Title = ResourceKeys.Maintenance,
                Groupement = ResourceKeys.Param,
                SecuriteKey = SecurityKeys.Maintenance,
                LogoFontAwesomeSharp = IconChar.Toolbox,
                GoTo = c => c.GoToClasse<VueMaintenanceRiseMvvm, VueMaintenanceViewModel>()
            };



        }
    }


}
