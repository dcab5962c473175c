/*
 * Edit view model for an eco-packaging nomenclature entry: it holds five verification fields, puts
 * non-empty rules on four of them, and saves through the matching data store. The base class
 * receives the item, Identifiant as its key selector, the create and update title resource keys,
 * Code as a second selector, and an optional identifier from another module. The constructor
 * creates the fields before calling EndConstructor. Initialize_5_VerificationRules installs the
 * rules, and SaveAsync picks update or add from the editing mode.
 */
using SelvoFen.App.DataStores;
using static SelvoFen.App.Rise.Mvvm.Verifications;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Strings;
using Newtonsoft.Json;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Splat;
using System;
using System.Threading.Tasks;
using System.Windows;
namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Classe métier pour <see cref="SelvoFen.Entities.Nomenclature_Eco_Emballage"/>
    /// </summary>
    public class Nomenclature_Eco_EmballageEditItemViewModel : ObservableEditItemViewModel<SelvoFen.Entities.Nomenclature_Eco_Emballage>
    {
        public Nomenclature_Eco_EmballageEditItemViewModel(SelvoFen.Entities.Nomenclature_Eco_Emballage item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Nomenclature_Eco_Emballage_Page_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Nomenclature_Eco_Emballage_Page_Edit_Title_Update, x => x?.Code, identifierFromAnotherModule)
        {
            // Each field is created here, before EndConstructor is called, so none is null by the
            // time that call runs.
            Identifiant = new();
            Code = new();
            Categorie = new();
            Designation = new();
            Seuil = new();
            EndConstructor();
        }

        /// <summary>
        /// Propriété Identifiant
        /// </summary>
        [Reactive] public VerificationField<long> Identifiant { get; set; }
        /// <summary>
        /// Propriété Code
        /// </summary>
        [Reactive] public VerificationField<string> Code { get; set; }
        /// <summary>
        /// Propriété Categorie
        /// </summary>
        [Reactive] public VerificationField<string> Categorie { get; set; }
        /// <summary>
        /// Propriété Designation
        /// </summary>
        [Reactive] public VerificationField<string> Designation { get; set; }
        /// <summary>
        /// Propriété Seuil
        /// </summary>
        [Reactive] public VerificationField<double?> Seuil { get; set; }
        /// <summary>
        /// Méthode d'initialisation des verifications d'un Nomenclature_Eco_Emballage 
        /// </summary>
        /// <param name="item">Item à vérifier</param>
        public async override Task Initialize_5_VerificationRules(SelvoFen.Entities.Nomenclature_Eco_Emballage item)
        {
            // Awaiting a zero delay gives the async override an await, but the task is already
            // complete, so the method runs synchronously.
            await Task.Delay(0);

            // Code, Categorie and Designation must hold text that is not only whitespace.
            // Identifiant gets no rule here.
            Code.ResetVerificationRule((x) => Verifications.String.NotEmptyOrWhitespace(x));
            Categorie.ResetVerificationRule((x) => Verifications.String.NotEmptyOrWhitespace(x));
            Designation.ResetVerificationRule((x) => Verifications.String.NotEmptyOrWhitespace(x));
            // Seuil is a nullable double, so it uses the Double check instead of the String one.
            Seuil.ResetVerificationRule((x) => Verifications.Double.NotEmpty(x));
        }

        /// <summary>
        /// Méthode d'enregistrement (modification ou ajout) de l'élément en fonction du mode (l'édition ou l'ajout)
        /// </summary>
        public async override Task<Tuple<bool, long>> SaveAsync()
        {
            // IsEditing sends an existing entry to UpdateEntityAsync and a new one to
            // AddEntityAsync, both with toAddOrUpdate.
            if (IsEditing)
            {
                // The store's bool and long tuple is returned to the caller unchanged, in both
                // branches.
                return await DataAccessService.Current.Nomenclature_Eco_EmballageDataStore.UpdateEntityAsync(toAddOrUpdate);
            }
            else
            {
                return await DataAccessService.Current.Nomenclature_Eco_EmballageDataStore.AddEntityAsync(toAddOrUpdate);
            }
        }
    }
}	
