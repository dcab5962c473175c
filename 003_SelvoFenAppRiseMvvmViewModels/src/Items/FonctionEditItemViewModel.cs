/*
 * Edit form for a Fonction record with two verification fields. The base constructor receives the
 * identifier selector, the resource keys for the create and update titles, the selector for the
 * label shown in the title, and an optional identifier of another module. Both fields are created
 * before EndConstructor runs. Only Libelle receives a rule, and it must be non-blank and at most
 * 255 characters long. Saving sends the base class's toAddOrUpdate record to the Fonction data
 * store, updating it when editing and adding it otherwise.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Serilog;
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class FonctionEditItemViewModel : ObservableEditItemViewModel<Fonction>
    {
        public FonctionEditItemViewModel(Fonction item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Fonction_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Fonction_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            // Created empty so that Initialize_5_VerificationRules can call ResetVerificationRule
            // on Libelle without a null field.
            Identifiant = new();
            Libelle = new();
            EndConstructor();
        }

        #region Variables Déclarations
        
        private Verifications.VerificationField<long> identifiant;
        private Verifications.VerificationField<string> libelle;
        
        /// <summary>
        /// Nom de l'affichage : Identifiant - Identifiant ; TAG BDD : Identifiant
        /// </summary>
        [Reactive]
        public  Verifications.VerificationField<long> Identifiant
        {
            get { return identifiant; }
            set { this.RaiseAndSetIfChanged(ref identifiant, value); }
        }
        /// <summary>
        /// Nom de l'affichage : Libelle - Nom ; TAG BDD : Libelle
        /// </summary>
        [Reactive]
        public  Verifications.VerificationField<string> Libelle
        {
            get { return libelle; }
            set { this.RaiseAndSetIfChanged(ref libelle, value); }
        }
        #endregion
    
        #region Async
        public override async Task Initialize_5_VerificationRules(Fonction item)
        {
            await Task.Delay(0);
            // Replaces any earlier rule on the field: a name made only of spaces fails, a name of
            // 256 characters fails, and "Directeur" passes.
            Libelle.ResetVerificationRule(x => Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 255));
        }
        /// <summary>
        /// Returns the data store's (success, identifier) pair unchanged, and IsEditing chooses
        /// between update and add.
        /// </summary>
        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            if (IsEditing)
            {
                return await DataAccessService.Current.FonctionDataStore.UpdateEntityAsync(toAddOrUpdate);
            }
            else
            {
                return await DataAccessService.Current.FonctionDataStore.AddEntityAsync(toAddOrUpdate);
            }
        }
        #endregion
    }
}
