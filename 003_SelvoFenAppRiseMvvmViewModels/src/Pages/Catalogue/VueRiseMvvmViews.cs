using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Parametres;
using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;

namespace SelvoFen.App.Rise.Mvvm.Module
{
    // The views the catalogue of Modules.tt.cs names, one per screen, each showing its page's title.

    public class VueSuiviContainerRiseMvvm : VueRiseMvvm<VueSuiviContainerViewModel> { }
    public class VueRdvClientRiseMvvm : VueRiseMvvm<VueRdvClientViewModel> { }
    public class VuePreparationVisiteSelectionCommercialRiseMvvm : VueRiseMvvm<VuePreparationVisiteSelectionCommercialViewModel> { }
    public class VuePreparationVisiteRiseMvvm : VueRiseMvvm<VuePreparationVisiteViewModel> { }
    public class VueCommandeOuverteRiseMvvm : VueRiseMvvm<VueCommandeOuvertesViewModel> { }
    public class VueRoutineRiseMvvm : VueRiseMvvm<LaunchRoutineWindowViewModel> { }
    public class VueSuiviConsommationRiseMvvm : VueRiseMvvm<VueSuiviConsommationViewModel> { }
    public class OptimisationConsommationRiseMvvm : VueRiseMvvm<OptimisationConsommationViewModel> { }
    public class VueDetailClientRiseMvvm : VueRiseMvvm<VueDetailClientViewModel> { }
    public class VueStatistiqueRiseMvvm : VueRiseMvvm<VueStatistiqueViewModel> { }
    public class VueStatistiqueOperateurRiseMvvm : VueRiseMvvm<VueStatistiqueOperateurViewModel> { }
    public class ImportExportRisePourPouleRiseMvvm : VueRiseMvvm<ImportExportUserImparameViewModel> { }
    public class ImportPouleafterFormationRiseMvvm : VueRiseMvvm<ImportPouleafterFormationViewModel> { }
    public class VueExportPouleRiseMvvm : VueRiseMvvm<VueExportPouleViewModel> { }
    public class VueExportPouleafterFormationRiseMvvm : VueRiseMvvm<VueExportPouleafterFormationViewModel> { }
    public class ImportExportRiseTransporteurRiseMvvm : VueRiseMvvm<ImportExportRiseTransporteurViewModel> { }
    public class VueStatistiqueCumulRiseMvvm : VueRiseMvvm<VueStatistiqueCumulViewModel> { }
    public class VueSavClientRiseMvvm : VueRiseMvvm<VueStatistiqueSavClientViewModel> { }
    public class VueImportSessionFormationRiseMvvm : VueRiseMvvm<VueImportSessionFormationViewModel> { }
    public class VueImportRiseMvvm : VueRiseMvvm<VueImportViewModel> { }
    public class VueParamGenerauxRiseMvvm : VueRiseMvvm<VueParamGenerauxViewModel> { }
    public class VuePlanningAdminRiseMvvm : VueRiseMvvm<VuePlanningAdminViewModel> { }
    public class VueAdminRiseMvvm : VueRiseMvvm<VueAdminViewModel> { }
    public class VueUtilisateurRiseMvvm : VueRiseMvvm<UtilisateursPageViewModel> { }
    public class VueExportExcelViewModelRise : VueRiseMvvm<VueExportExcelViewModel> { }
    public class VueParamRiseMvvm : VueRiseMvvm<VueParamViewModel> { }
    public class VueIndexRiseMvvm : VueRiseMvvm<VueIndexViewModel> { }
    public class VueTableRiseMvvm : VueRiseMvvm<VueTableViewModel> { }
    public class VueEntrepriseRiseMvvm : VueRiseMvvm<VueEntrepriseViewModel> { }
}
