/*
 * Edits a Type_Client through four verification fields: identifier, label, group-visit flag and
 * yearly visit frequency. Rules are attached only to the label and the frequency. The label also
 * serves as the update information string. Saving updates or adds through the Type_Client data
 * store depending on IsEditing.
 */
using System;
using System.Threading.Tasks;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.Entities;
using static SelvoFen.App.Rise.Mvvm.Verifications;
using String = SelvoFen.App.Rise.Mvvm.Verifications.String;
using SelvoFen.App.Services;

using ReactiveUI;
using ReactiveUI.Fody.Helpers;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Type_ClientEditItemViewModel : ObservableEditItemViewModel<Type_Client>
    {
        public Type_ClientEditItemViewModel(Type_Client item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Type_Client_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Type_Client_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            Identifiant = new();
            Libelle = new();
            Visite_Groupe = new();
            Frequence_Annuelle_Visite = new();
            EndConstructor();
        }

        [Reactive] public VerificationField<long> Identifiant { get; set; }
        [Reactive] public VerificationField<string> Libelle { get; set; }
        [Reactive] public VerificationField<bool> Visite_Groupe { get; set; }
        [Reactive] public VerificationField<int?> Frequence_Annuelle_Visite { get; set; }

        public override async Task Initialize_5_VerificationRules(Type_Client item)
        {
            await Task.Delay(0);

            // The label must not be empty or whitespace and may hold at most 255 characters, so a
            // 256-character label fails.
            Libelle.ResetVerificationRule(x => Verifications.AndMaxSize(String.NotEmptyOrWhitespace(x), x, 255));
            // The frequency must pass Int.NotEmpty and be at least 0: 0 passes, -1 fails.
            // Identifiant and Visite_Groupe get no rule.
            Frequence_Annuelle_Visite.ResetVerificationRule(x => Verifications.AndSuperiorOrEqual(Int.NotEmpty(x), x, 0));
        }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // The data store's (success, identifier) tuple is returned unchanged.
            return IsEditing ? await DataAccessService.Current.Type_ClientDataStore.UpdateEntityAsync(toAddOrUpdate) : await DataAccessService.Current.Type_ClientDataStore.AddEntityAsync(toAddOrUpdate);
        }
    }
}
