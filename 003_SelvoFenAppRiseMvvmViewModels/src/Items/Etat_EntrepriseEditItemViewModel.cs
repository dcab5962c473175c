/*
 * Builds the create or update form for a company state record, with verification fields for its
 * identifier, label and watch flag. The constructor hands the base class the Identifiant and
 * Libelle selectors and the create and update title keys. It then creates the fields before
 * calling EndConstructor. SaveAsync sends the edited entity to the update or add call of the data
 * store.
 */
using System;
using System.Threading.Tasks;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;
using ReactiveUI.Fody.Helpers;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Etat_EntrepriseEditItemViewModel : SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base.ObservableEditItemViewModel<SelvoFen.Entities.Etat_Entreprise>
    {
        public Etat_EntrepriseEditItemViewModel(SelvoFen.Entities.Etat_Entreprise item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Etat_Entreprise_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Etat_Entreprise_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            Identifiant = new();
            Libelle = new();
            A_Surveiller = new();
            EndConstructor();
        }

        /// <summary>
        /// Only Libelle gets a rule in this class. Identifiant and A_Surveiller carry no
        /// verification rule here.
        /// </summary>
        [Reactive] public Verifications.VerificationField<long> Identifiant { get; set; }
        [Reactive] public Verifications.VerificationField<string> Libelle { get; set; }
        [Reactive] public Verifications.VerificationField<bool> A_Surveiller { get; set; }
        public override async Task Initialize_5_VerificationRules(SelvoFen.Entities.Etat_Entreprise item)
        {
            await Task.Delay(0);
            // The label must have non-whitespace text and a size of at most 255. For example, "
            // " fails the first check and a 256-character label fails the second.
            Libelle.ResetVerificationRule((x) => x.NotEmptyOrWhitespace().AndMaxSize(x, 255));
        }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // IsEditing picks update for an existing record and add for a new one. Both calls
            // return the store's Tuple<bool, long> unchanged.
            if (this.IsEditing)
            {
                return await DataAccessService.Current.Etat_EntrepriseDataStore.UpdateEntityAsync(this.toAddOrUpdate);
            }
            else
            {
                return await DataAccessService.Current.Etat_EntrepriseDataStore.AddEntityAsync(this.toAddOrUpdate);
            }
        }
    }
}
