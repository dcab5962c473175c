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
    /// View model pour l'écran d'édition du type de palette 
    /// </summary>
    public class Type_PaletteEditItemViewModel
            : ObservableEditItemViewModel<SelvoFen.Entities.Type_Palette>
    {
        public Type_PaletteEditItemViewModel(SelvoFen.Entities.Type_Palette item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Type_Palette_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Type_Palette_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            Identifiant = new();
            Libelle = new();
            Libelle_Court = new();
            Longeur = new();
            Largeur = new();
            Poid = new();
            Coefficient_Camion = new();
            GDSN_EAL12 = new();
            GDSN_EAL13 = new();
            EndConstructor();
        }

        
        /// <summary>
        /// Définit pour chaque vérificationField si besoin les règles supplémentaires (verification rules)
        /// 
        /// !!! Se référer à DataAttributes pour les attributs communs [Validation(typeof(Verifications.VerificationRules), nameof(Verifications.VerificationRules.Send),  Options = new DataErrorInfoOptions...
        /// 
        /// </summary>
        /// <returns></returns>
        public override async Task Initialize_5_VerificationRules(Type_Palette item)
        {
            await Task.Delay(0);

            #region comme proto
            // Both the label and the short label are required and capped at 255 characters, so the
            // short label is not held shorter than the full one.
            this.Libelle.ResetVerificationRule((x) => SelvoFen.App.Rise.Mvvm.Verifications.AndMaxSize(SelvoFen.App.Rise.Mvvm.Verifications.String.NotEmptyOrWhitespace(x), x, 255));
            this.Libelle_Court.ResetVerificationRule((x) => SelvoFen.App.Rise.Mvvm.Verifications.AndMaxSize(SelvoFen.App.Rise.Mvvm.Verifications.String.NotEmptyOrWhitespace(x), x, 255));
            // The truck coefficient must be filled in and positive; the length, width, weight and
            // GDSN codes get no rule here and may stay empty.
            this.Coefficient_Camion.ResetVerificationRule((x) => SelvoFen.App.Rise.Mvvm.Verifications.AndPositive(SelvoFen.App.Rise.Mvvm.Verifications.Double.NotEmpty(x), x));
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
        /// <summary>
        /// Obtient ou défini le libellé court
        /// </summary>
        [Reactive]
        public VerificationField<string> Libelle_Court { get; set; }
        /// <summary>
        /// Obtient ou défini la longueur
        /// </summary>
        [Reactive]
        public VerificationField<double?> Longeur { get; set; }
        /// <summary>
        /// Obtient ou défini la largeur
        /// </summary>
        [Reactive]
        public VerificationField<double?> Largeur { get; set; }
        /// <summary>
        /// Obtient ou défini le poids
        /// </summary>
        [Reactive]
        public VerificationField<double?> Poid { get; set; }
        /// <summary>
        /// Obtient ou défini le coefficient camion
        /// </summary>
        [Reactive]
        public VerificationField<double?> Coefficient_Camion { get; set; }
        /// <summary>
        /// Obtient ou défini le code GDSN EAL12
        /// </summary>
        [Reactive]
        public VerificationField<string> GDSN_EAL12 { get; set; }
        /// <summary>
        /// Obtient ou défini le code GDSN EAL13
        /// </summary>
        [Reactive]
        public VerificationField<string> GDSN_EAL13 { get; set; }
        #endregion

       

        #region sauvegarde
        /// <summary>
        /// Ajoute ou met à jour l'entité selon si nous sommes en modification d'entité ou non
        /// </summary>
        /// <returns>Résultat du processus </returns>
        public override async Task<Tuple<bool, Int64>> SaveAsync()
        {
            // Update when editing an existing pallet type, insert otherwise; both return the
            // store's success flag and Int64 value.
            if (IsEditing) // il exsite déjà en base
            {
                return await SelvoFen.App.Services.DataAccessService.Current.Type_PaletteDataStore.UpdateEntityAsync(toAddOrUpdate);
            }
            // Sinon
            return await SelvoFen.App.Services.DataAccessService.Current.Type_PaletteDataStore.AddEntityAsync(toAddOrUpdate);
        }

        #endregion
    }
}
