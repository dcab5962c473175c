using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using ReactiveUI.Fody.Helpers;
using System;
using System.Data.Common;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// View model pour l'écran d'édition du type de paiement budget 
    /// </summary>
    public class Type_Paiement_BudgetEditItemViewModel
            : ObservableEditItemViewModel<SelvoFen.Entities.Type_Paiement_Budget>
    {
        public Type_Paiement_BudgetEditItemViewModel(SelvoFen.Entities.Type_Paiement_Budget item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Type_Paiement_Budget_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Type_Paiement_Budget_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            Identifiant = new();
            Libelle = new();
            EndConstructor();
        }

        
        /// <summary>
        /// Définit pour chaque vérificationField si besoin les règles supplémentaires (verification rules)
        /// 
        /// !!! Se référer à DataAttributes pour les attributs communs [Validation(typeof(Verifications.VerificationRules), nameof(Verifications.VerificationRules.Send),  Options = new DataErrorInfoOptions...
        /// 
        /// </summary>
        /// <returns></returns>
        public override async Task Initialize_5_VerificationRules(Type_Paiement_Budget item)
        {
            await Task.Delay(0);

            #region comme proto
            // The label is required (not empty or whitespace) and capped at 255 characters; this
            // is the only field given a rule.
            this.Libelle.ResetVerificationRule((x) => SelvoFen.App.Rise.Mvvm.Verifications.AndMaxSize(SelvoFen.App.Rise.Mvvm.Verifications.String.NotEmptyOrWhitespace(x), x, 255));
            #endregion


        }
        #region propriété spécifiques :
        /// <summary>
        /// Obtient ou défini l'identifiant
        /// </summary>
        [Reactive]
        public VerificationField<Int64> Identifiant { get; set; }
        /// <summary>
        /// Obtient ou défini le libellé
        /// </summary>
        [Reactive]
        public VerificationField<string> Libelle { get; set; }
        #endregion

        #region sauvegarde
        /// <summary>
        /// Ajoute ou met à jour l'entité selon si nous sommes en modification d'entité ou non
        /// </summary>
        /// <returns>Résultat du processus </returns>
        public override async Task<Tuple<bool, Int64>> SaveAsync()
        {
            // The existing-record flag chooses update over insert; a wrong value sends the record
            // to the wrong store call.
            if (IsEditing) // il exsite déjà en base
            {
                return await SelvoFen.App.Services.DataAccessService.Current.Type_Paiement_BudgetDataStore.UpdateEntityAsync(toAddOrUpdate);
            }
            // Sinon
            return await SelvoFen.App.Services.DataAccessService.Current.Type_Paiement_BudgetDataStore.AddEntityAsync(toAddOrUpdate);
        }

        #endregion
    }
}
