/*
 * Edits an internal movement type entity through one VerificationField per editable value, then
 * writes it to the Type_Mouvement_Interne data store. The constructor passes the entity, its
 * Identifiant and Libelle selectors and the create/update title keys to the base, allocates every
 * field, and only then calls EndConstructor. Initialize_5_VerificationRules attaches the length
 * and presence rules, and SaveAsync picks update or insert from IsEditing. The private
 * ValueChanged handlers keep the movement kind flags mutually exclusive: turning one on turns the
 * others off.
 */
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
    /// View model pour l'écran d'édition du type de mouvement interne
    /// </summary>
    public class Type_Mouvement_InterneEditItemViewModel
            : ObservableEditItemViewModel<SelvoFen.Entities.Type_Mouvement_Interne>
    {      /// <summary>
        /// Définit pour chaque vérificationField si besoin les règles supplémentaires (verification rules)
        /// 
        /// !!! Se référer à DataAttributes pour les attributs communs [Validation(typeof(Verifications.VerificationRules), nameof(Verifications.VerificationRules.Send),  Options = new DataErrorInfoOptions...
        /// 
        /// </summary>
        /// <returns></returns>
        public override async Task Initialize_5_VerificationRules(Type_Mouvement_Interne item)
        {
            // Completes at once; it only gives the async override something to await, so the rules
            // below run synchronously.
            await Task.Delay(0);


            // Libelle must be non-empty, not only whitespace, and at most 255 characters, so "   "
            // fails and a 256-character string fails; Code below uses the same rule capped at 9
            // characters, so "ABCDEFGHIJ" (10) is rejected.
            this.Libelle.ResetVerificationRule((x) => SelvoFen.App.Rise.Mvvm.Verifications.AndMaxSize(SelvoFen.App.Rise.Mvvm.Verifications.String.NotEmptyOrWhitespace(x), x, 255));
            this.Code.ResetVerificationRule((x) => SelvoFen.App.Rise.Mvvm.Verifications.AndMaxSize(SelvoFen.App.Rise.Mvvm.Verifications.String.NotEmptyOrWhitespace(x), x, 9));

            // These five flags are only checked for having a value at all; IsTransformation,
            // IsCorrection and IsRetourFournisseur get no extra rule here.
            this.IsRangement.ResetVerificationRule((x) => SelvoFen.App.Rise.Mvvm.Verifications.Object.NotNull(x));
            this.IsCasse.ResetVerificationRule((x) => SelvoFen.App.Rise.Mvvm.Verifications.Object.NotNull(x));
            this.IsDon.ResetVerificationRule((x) => SelvoFen.App.Rise.Mvvm.Verifications.Object.NotNull(x));
            this.IsEchantillons.ResetVerificationRule((x) => SelvoFen.App.Rise.Mvvm.Verifications.Object.NotNull(x));
            this.IsDeplacement.ResetVerificationRule((x) => SelvoFen.App.Rise.Mvvm.Verifications.Object.NotNull(x));


        }

        /// <summary>
        /// An item of null gives an empty editor; the base receives the selectors used for the
        /// entity's identifier and for its displayed label.
        /// </summary>
        public Type_Mouvement_InterneEditItemViewModel(SelvoFen.Entities.Type_Mouvement_Interne item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Type_Mouvement_Interne_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Type_Mouvement_Interne_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            // Every field is created before EndConstructor so none is null when later steps, such
            // as ResetVerificationRule in Initialize_5_VerificationRules or the handlers below,
            // touch it.
            Identifiant = new();
            Libelle = new();
            Code = new();
            IsRangement = new();
            IsCasse = new();
            IsDon = new();
            IsEchantillons = new();
            IsDeplacement = new();
            IsTransformation = new();
            IsCorrection = new();
            IsRetourFournisseur = new();
            EndConstructor();
        }
        #region propriété spécifiques :
        /// <summary>
        /// Obtient ou défini l'identifiant
        /// </summary>
        [Reactive]
        public VerificationField<Int64> Identifiant { get; set; }
        /// <summary>
        /// Obtient ou défini la description
        /// </summary>
        [Reactive]
        public VerificationField<string> Libelle { get; set; }
        /// <summary>
        /// Obtient ou défini le Code 
        /// </summary>
        [Reactive]
        public VerificationField<string> Code { get; set; }
        /// <summary>
        /// Obtient ou défini si c'est un rangement
        /// </summary>
        public VerificationField<bool> IsRangement { get; set; }
       
        #endregion
        public VerificationField<bool> IsCasse { get; set; }
        public VerificationField<bool> IsDon { get; set; }
        public VerificationField<bool> IsEchantillons { get; set; }
        public VerificationField<bool> IsDeplacement { get; set; }
        public VerificationField<bool> IsTransformation { get; set; }
        public VerificationField<bool> IsCorrection { get; set; }
        public VerificationField<bool> IsRetourFournisseur { get; set; }

        #region sauvegarde
        /// <summary>
        /// Ajoute ou met à jour l'entité selon si nous sommes en modification d'entité ou non
        /// </summary>
        /// <returns>Résultat du processus </returns>
        public override async Task<Tuple<bool, Int64>> SaveAsync()
        {
            // IsEditing means the entity already exists, so it is updated; otherwise it is added.
            // In both cases the data store's Tuple<bool, Int64> result is returned as is.
            if (IsEditing) // il exsite déjà en base
            {
                return await SelvoFen.App.Services.DataAccessService.Current.Type_Mouvement_InterneDataStore.UpdateEntityAsync(toAddOrUpdate);
            }
            // Sinon
            return await SelvoFen.App.Services.DataAccessService.Current.Type_Mouvement_InterneDataStore.AddEntityAsync(toAddOrUpdate);
        }

        /// <summary>
        /// Setting IsRangement to true clears the six other kind flags; setting it to false changes
        /// nothing, so all flags may be false together. IsRetourFournisseur is outside this group
        /// and is never cleared.
        /// </summary>
        private void IsRangement_ValueChanged(bool x)
        {
            if (x)
            {
                this.IsCasse.Value = false;
                this.IsDon.Value = false;
                this.IsEchantillons.Value = false;
                this.IsDeplacement.Value = false;
                this.IsTransformation.Value = false;
                this.IsCorrection.Value = false;
            }
        }

        /// <summary>
        /// With IsDon already true, setting IsCasse to true runs this branch and sets IsDon back to
        /// false, leaving IsCasse as the only kind selected.
        /// </summary>
        private void IsCasse_ValueChanged(bool x)
        {
            if (x)
            {
                this.IsRangement.Value = false;
                this.IsDon.Value = false;
                this.IsEchantillons.Value = false;
                this.IsDeplacement.Value = false;
                this.IsTransformation.Value = false;
                this.IsCorrection.Value = false;
            }
        }

        /// <summary>
        /// Same exclusivity rule as the handlers above, keyed on IsDon.
        /// </summary>
        private void IsDon_ValueChanged(bool x)
        {
            if (x)
            {
                this.IsCasse.Value = false;
                this.IsRangement.Value = false;
                this.IsEchantillons.Value = false;
                this.IsDeplacement.Value = false;
                this.IsTransformation.Value = false;
                this.IsCorrection.Value = false;
            }
        }

        /// <summary>
        /// Same exclusivity rule, keyed on IsEchantillons.
        /// </summary>
        private void IsEchantillons_ValueChanged(bool x)
        {
            if (x)
            {
                this.IsCasse.Value = false;
                this.IsDon.Value = false;
                this.IsRangement.Value = false;
                this.IsDeplacement.Value = false;
                this.IsTransformation.Value = false;
                this.IsCorrection.Value = false;
            }
        }

        /// <summary>
        /// Same exclusivity rule, keyed on IsDeplacement.
        /// </summary>
        private void IsDeplacement_ValueChanged(bool x)
        {
            if (x)
            {
                this.IsCasse.Value = false;
                this.IsDon.Value = false;
                this.IsEchantillons.Value = false;
                this.IsRangement.Value = false;
                this.IsTransformation.Value = false;
                this.IsCorrection.Value = false;
            }
        }

        /// <summary>
        /// Same exclusivity rule, keyed on IsTransformation.
        /// </summary>
        private void IsTransformation_ValueChanged(bool x)
        {
            if (x)
            {
                this.IsCasse.Value = false;
                this.IsDon.Value = false;
                this.IsEchantillons.Value = false;
                this.IsRangement.Value = false;
                this.IsDeplacement.Value = false;
                this.IsCorrection.Value = false;
            }
        }

        /// <summary>
        /// Same exclusivity rule, keyed on IsCorrection; the set of flags it clears matches the
        /// other handlers, so any one true flag leaves the remaining six false.
        /// </summary>
        private void IsCorrection_ValueChanged(bool x)
        {
            if (x)
            {
                this.IsCasse.Value = false;
                this.IsDon.Value = false;
                this.IsEchantillons.Value = false;
                this.IsRangement.Value = false;
                this.IsDeplacement.Value = false;
                this.IsTransformation.Value = false;

            }
        }
        #endregion
    }
}
