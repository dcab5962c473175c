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
    /// View model pour l'écran d'édition du type de Plan de contôle 
    /// </summary>
    public class Type_Plan_ControleEditItemViewModel
            : ObservableEditItemViewModel<SelvoFen.Entities.Type_Plan_Controle>
    {
        public Type_Plan_ControleEditItemViewModel(SelvoFen.Entities.Type_Plan_Controle item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Type_Plan_Controle_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Type_Plan_Controle_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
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
        public override async Task Initialize_5_VerificationRules(Type_Plan_Controle item)
        {
            await Task.Delay(0);

            #region comme proto
            // The label is required (not empty or whitespace) and capped at 255 characters; the
            // identifier gets no extra rule.
            this.Libelle.ResetVerificationRule((x) => SelvoFen.App.Rise.Mvvm.Verifications.AndMaxSize(SelvoFen.App.Rise.Mvvm.Verifications.String.NotEmptyOrWhitespace(x), x, 255));
            #endregion


        }
        #region propriété spécifiques :
        /// <summary>
        /// Obtient ou défini le num 
        /// </summary>
        [Reactive]
        public VerificationField<Int64> Identifiant { get; set; }
        /// <summary>
        /// Obtient ou défini le nom 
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
            // IsEditing picks update over insert, so it must be true only for a record already in
            // the database.
            if (IsEditing) // il exsite déjà en base
            {
                return await SelvoFen.App.Services.DataAccessService.Current.Type_Plan_ControleDataStore.UpdateEntityAsync(toAddOrUpdate);
            }
            // Sinon
            return await SelvoFen.App.Services.DataAccessService.Current.Type_Plan_ControleDataStore.AddEntityAsync(toAddOrUpdate);
        }

        #endregion
    }
}
