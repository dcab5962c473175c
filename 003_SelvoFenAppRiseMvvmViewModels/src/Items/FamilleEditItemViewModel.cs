/*
 * Edit form for a Famille record, built from four verification fields. The base constructor
 * receives the identifier selector, the resource keys for the create and update titles, the
 * selector for the label shown in the title, and an optional identifier of another module. The
 * constructor creates every field before EndConstructor runs. The rule step requires Libelle and
 * Libelle_Court to be non-blank and within 255 characters, while Identifiant and GDSN_CLASS_GPC
 * get no rule here. Saving sends the base class's toAddOrUpdate record to the Famille data store,
 * updating it when editing and adding it otherwise.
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
    public class FamilleEditItemViewModel : ObservableEditItemViewModel<Famille>
    {
        public FamilleEditItemViewModel(Famille item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Famille_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Famille_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            // The fields start as empty instances because Initialize_5_VerificationRules calls
            // methods on Libelle and Libelle_Court, and it would throw on a null field.
            Identifiant = new();
            Libelle = new();
            Libelle_Court = new();
            GDSN_CLASS_GPC = new();
            EndConstructor();
        }

        #region Variables Déclarations
        
        private Verifications.VerificationField<long> identifiant;
        private Verifications.VerificationField<string> libelle;
        private Verifications.VerificationField<string> libelle_Court;
        private Verifications.VerificationField<string> gDSN_CLASS_GPC;
        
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
        /// Nom de l'affichage : Libelle - Libellé ; TAG BDD : Libelle
        /// </summary>
        [Reactive]
        public  Verifications.VerificationField<string> Libelle
        {
            get { return libelle; }
            set { this.RaiseAndSetIfChanged(ref libelle, value); }
        }
        /// <summary>
        /// Nom de l'affichage : Libelle_Court - Libellé court ; TAG BDD : Libelle_Court
        /// </summary>
        [Reactive]
        public  Verifications.VerificationField<string> Libelle_Court
        {
            get { return libelle_Court; }
            set { this.RaiseAndSetIfChanged(ref libelle_Court, value); }
        }
        [Reactive]
        public  Verifications.VerificationField<string> GDSN_CLASS_GPC
        {
            get { return gDSN_CLASS_GPC; }
            set { this.RaiseAndSetIfChanged(ref gDSN_CLASS_GPC, value); }
        }
        #endregion
    
        #region Async
        public override async Task Initialize_5_VerificationRules(Famille item)
        {
            await Task.Delay(0);
            // Combines the non-blank check with a 255-character limit: "   " fails, a
            // 256-character name fails, and "Bois" passes. ResetVerificationRule replaces any rule
            // the field already had, so it does not add a second one.
            Libelle.ResetVerificationRule(x => Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 255));
            Libelle_Court.ResetVerificationRule(x => Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 255));
        }
        /// <summary>
        /// Returns the data store's (success, identifier) pair unchanged. IsEditing decides between
        /// update and add, so an add never happens while editing an existing record.
        /// </summary>
        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            if (IsEditing)
            {
                return await DataAccessService.Current.FamilleDataStore.UpdateEntityAsync(toAddOrUpdate);
            }
            else
            {
                return await DataAccessService.Current.FamilleDataStore.AddEntityAsync(toAddOrUpdate);
            }
        }
        #endregion
    }
}
