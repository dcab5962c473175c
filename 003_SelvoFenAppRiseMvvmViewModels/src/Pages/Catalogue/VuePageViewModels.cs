using SelvoFen.Strings.Enums;

namespace SelvoFen.App.Rise.Mvvm.Module
{
    // The screens of the catalogue of Modules.tt.cs: the first commit names each one only in its
    // menu entry, so each is a page holding its title (the entry's title).

    public class VueSuiviContainerViewModel : VuePageViewModel
    {
        public VueSuiviContainerViewModel() : base(ResourceKeys.Suivi) { }
    }

    public class VueRdvClientViewModel : VuePageViewModel
    {
        public VueRdvClientViewModel() : base(ResourceKeys.RdvClient) { }
    }

    public class VuePreparationVisiteSelectionCommercialViewModel : VuePageViewModel
    {
        public VuePreparationVisiteSelectionCommercialViewModel() : base("Préparation RDV Commercial (sans rdv)") { }
    }

    public class VuePreparationVisiteViewModel : VuePageViewModel
    {
        public VuePreparationVisiteViewModel() : base("Préparation RDV Commercial") { }
    }

    public class VueCommandeOuvertesViewModel : VuePageViewModel
    {
        public VueCommandeOuvertesViewModel() : base(ResourceKeys.Commande) { }
    }

    public class VueSuiviConsommationViewModel : VuePageViewModel
    {
        public VueSuiviConsommationViewModel() : base(ResourceKeys.Consommation) { }
    }

    public class OptimisationConsommationViewModel : VuePageViewModel
    {
        public OptimisationConsommationViewModel() : base(ResourceKeys.OptimisationStock) { }
    }

    public class VueDetailClientViewModel : VuePageViewModel
    {
        public VueDetailClientViewModel() : base(ResourceKeys.DetailClient) { }
    }

    public class VueStatistiqueViewModel : VuePageViewModel
    {
        public VueStatistiqueViewModel() : base(ResourceKeys.Statistique) { }
    }

    public class VueStatistiqueOperateurViewModel : VuePageViewModel
    {
        public VueStatistiqueOperateurViewModel() : base(ResourceKeys.StatOperateur) { }
    }

    public class ImportExportUserImparameViewModel : VuePageViewModel
    {
        public ImportExportUserImparameViewModel() : base(ResourceKeys.ImportExportRisePourDeLaPoule) { }
    }

    public class ImportPouleafterFormationViewModel : VuePageViewModel
    {
        public ImportPouleafterFormationViewModel() : base(ResourceKeys.ImportPouleafterFormation) { }
    }

    public class VueExportPouleViewModel : VuePageViewModel
    {
        public VueExportPouleViewModel() : base(ResourceKeys.ExportPoule) { }
    }

    public class VueExportPouleafterFormationViewModel : VuePageViewModel
    {
        public VueExportPouleafterFormationViewModel() : base(ResourceKeys.ExportPouleafterFormation) { }
    }

    public class ImportExportRiseTransporteurViewModel : VuePageViewModel
    {
        public ImportExportRiseTransporteurViewModel() : base(ResourceKeys.ImportExportRiseTransporteur) { }
    }

    public class VueStatistiqueCumulViewModel : VuePageViewModel
    {
        public VueStatistiqueCumulViewModel() : base(ResourceKeys.StatCumul) { }
    }

    public class VueStatistiqueSavClientViewModel : VuePageViewModel
    {
        public VueStatistiqueSavClientViewModel() : base(ResourceKeys.Sav) { }
    }

    public class VueImportSessionFormationViewModel : VuePageViewModel
    {
        public VueImportSessionFormationViewModel() : base(ResourceKeys.ImportFormation) { }
    }

    public class VueImportViewModel : VuePageViewModel
    {
        public VueImportViewModel() : base(ResourceKeys.Import) { }
    }

    public class VueParamGenerauxViewModel : VuePageViewModel
    {
        public VueParamGenerauxViewModel() : base(ResourceKeys.ParametreGeneraux) { }
    }

    public class VuePlanningAdminViewModel : VuePageViewModel
    {
        public VuePlanningAdminViewModel() : base(ResourceKeys.PlanningAdmin) { }
    }

    public class VueAdminViewModel : VuePageViewModel
    {
        public VueAdminViewModel() : base(ResourceKeys.Admin) { }
    }

    public class VueExportExcelViewModel : VuePageViewModel
    {
        public VueExportExcelViewModel() : base(ResourceKeys.Excel) { }
    }

    public class VueParamViewModel : VuePageViewModel
    {
        public VueParamViewModel() : base(ResourceKeys.Parametre) { }
    }

    public class VueIndexViewModel : VuePageViewModel
    {
        public VueIndexViewModel() : base(ResourceKeys.Index) { }
    }

    public class VueTableViewModel : VuePageViewModel
    {
        public VueTableViewModel() : base(ResourceKeys.UpDateTable) { }
    }

    public class VueEntrepriseViewModel : VuePageViewModel
    {
        public VueEntrepriseViewModel() : base(ResourceKeys.Entreprise) { }
    }
}
