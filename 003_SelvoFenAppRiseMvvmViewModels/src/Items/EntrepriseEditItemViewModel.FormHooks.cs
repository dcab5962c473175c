using SelvoFen.Entities;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// The company form's hooks run in this base's steps: the form is filled (UpdateContent,
    /// PopulateObject) once the foreign keys are loaded, its rules registered with the
    /// verification rules, and WorkAfterAdd runs after each save.
    /// </summary>
    public partial class EntrepriseEditItemViewModel
    {
        public override async Task Initialize_1_FKAsync(Entreprise item)
        {
            await base.Initialize_1_FKAsync(item);
            await UpdateContent(item);
            PopulateObject();
        }

        public override async Task Initialize_5_VerificationRules(Entreprise item)
        {
            await base.Initialize_5_VerificationRules(item);
            RegisterPropertiesValidation();
        }

        public override async Task ActionsToDoAndWaitAfterSaveAsync(long identifier, bool isAfterAdd)
        {
            await base.ActionsToDoAndWaitAfterSaveAsync(identifier, isAfterAdd);
            await WorkAfterAdd(isAfterAdd);
        }
    }
}
