/*
 * Edits an enterprise address record on top of a generic address edit base, adding an enterprise
 * and address-type picker, paired certification flags and validity dates, a GLN code, a tailgate
 * flag and opening hours, each held in a VerificationField. The lookup lists are requested in the
 * list-loading step, and the entity-specifics step resolves the stored identifiers against those
 * lists, so that step relies on both lists being filled. The verification step then installs
 * per-field rules, several of which depend on another field's value. NotFromClientModule, derived
 * from the identifier of a calling module, decides whether the enterprise must be chosen. Saving
 * either returns a display row to the calling module or writes the entity through the data store.
 */
using DynamicData;
using DynamicData.Binding;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using Microsoft.Office.Interop.Outlook;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;
namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Field values and rules live in the VerificationField wrappers, while the entity being
    /// written is toAddOrUpdate from the base class.
    /// </summary>
    public class Adresse_EntrepriseEditItemViewModel : BaseAdresseEditItemViewModel<Adresse_Entreprise>
    {
        #region Properties
        #region Fields
        #endregion
        #region Data
        [Reactive] public VerificationField<long> Adresse { get; set; }
        /// <summary>
        /// Holds a row taken from List_Entreprise, not a raw identifier; it is required only when
        /// NotFromClientModule is true.
        /// </summary>
        [Reactive] public VerificationField<Vue_Entreprise_List> Entreprise { get; set; }
        [Reactive] public VerificationField<Vue_Type_Adresse_List> Type_Adresse { get; set; }
        [Reactive] public VerificationField<string> Commentaire_Livraison { get; set; }
        [Reactive] public VerificationField<string> Commentaire_Enlevement { get; set; }
        /// <summary>
        /// Each Certifie_ flag below is paired with a _Date_Validite field whose date is required
        /// only while that flag is true.
        /// </summary>
        [Reactive] public VerificationField<bool> Certifie_IFS { get; set; }
        [Reactive] public VerificationField<DateTime?> Certifie_IFS_Date_Validite { get; set; }
        [Reactive] public VerificationField<bool> Certifie_BRC { get; set; }
        [Reactive] public VerificationField<DateTime?> Certifie_BRC_Date_Validite { get; set; }
        [Reactive] public VerificationField<bool> Certifie_FSSC { get; set; }
        [Reactive] public VerificationField<DateTime?> Certifie_FSSC_Date_Validite { get; set; }
        [Reactive] public VerificationField<bool> Certifie_BIO { get; set; }
        [Reactive] public VerificationField<DateTime?> Certifie_BIO_Date_Validite { get; set; }
        [Reactive] public VerificationField<bool> Certifie_MSC { get; set; }
        [Reactive] public VerificationField<DateTime?> Certifie_MSC_Date_Validite { get; set; }
        [Reactive] public VerificationField<bool> Certifie_HALAL { get; set; }
        [Reactive] public VerificationField<DateTime?> Certifie_HALAL_Date_Validite { get; set; }
        [Reactive] public VerificationField<bool> Certifie_CASHER { get; set; }
        [Reactive] public VerificationField<DateTime?> Certifie_CASHER_Date_Validite { get; set; }
        [Reactive] public VerificationField<bool> Certifie_RSPO { get; set; }
        [Reactive] public VerificationField<DateTime?> Certifie_RSPO_Date_Validite { get; set; }
        [Reactive] public VerificationField<bool> Certifie_RSE { get; set; }
        [Reactive] public VerificationField<DateTime?> Certifie_RSE_Date_Validite { get; set; }
        [Reactive] public VerificationField<bool> Certifie_SMETA_SEDEX { get; set; }
        [Reactive] public VerificationField<DateTime?> Certifie_SMETA_SEDEX_Date_Validite { get; set; }
        [Reactive] public VerificationField<bool> Certifie_BSCI { get; set; }
        [Reactive] public VerificationField<DateTime?> Certifie_BSCI_Date_Validite { get; set; }
        [Reactive] public VerificationField<bool> Certifie_SA8000 { get; set; }
        [Reactive] public VerificationField<DateTime?> Certifie_SA8000_Date_Validite { get; set; }
        /// <summary>
        /// Certifie_Autre also governs Certifie_Autre_Libelle, which must then hold non-blank text.
        /// </summary>
        [Reactive] public VerificationField<bool> Certifie_Autre { get; set; }
        [Reactive] public VerificationField<DateTime?> Certifie_Autre_Date_Validite { get; set; }
        [Reactive] public VerificationField<string> Certifie_Autre_Libelle { get; set; }
        /// <summary>
        /// Accepted only when empty or exactly 13 characters long.
        /// </summary>
        [Reactive] public VerificationField<string> EDI_GLN { get; set; }
        [Reactive] public VerificationField<bool> Hayon { get; set; }
        /// <summary>
        /// The opening-hours pair gets no verification rule in this class.
        /// </summary>
        [Reactive] public VerificationField<TimeSpan?> Ouverture_Debut { get; set; }
        [Reactive] public VerificationField<TimeSpan?> Ouverture_Fin { get; set; }
        #endregion
        #region Lists
        /// <summary>
        /// Filled by the load tasks, then searched by Initialize_4 to turn stored identifiers into
        /// selectable rows.
        /// </summary>
        [Reactive] public List<Vue_Entreprise_List> List_Entreprise { get; set; }
        [Reactive] public List<Vue_Type_Adresse_List> List_Type_Adresse { get; set; }
        #endregion
        #region Outputs
        #endregion
        #region Others
        /// <summary>
        /// True unless the calling module's identifier starts with "Entreprise"; a null identifier
        /// counts as an empty string and so gives true.
        /// </summary>
        [ObservableAsProperty] public bool NotFromClientModule { get; }
        #endregion
        #endregion Properties








        #region Constructors
        /// <summary>
        /// Both arguments are optional and passed unchanged to the base; a null item means a new
        /// address, and a non-null identifier marks a call from another module.
        /// </summary>
        public Adresse_EntrepriseEditItemViewModel(Adresse_Entreprise item = null, string identifierFromAnotherModule = null)
            : base(item, identifierFromAnotherModule)
        {
            // Every wrapper is created here, before any initialization step or verification rule
            // touches it; the bool fields start at false, so by default no certification date or
            // label is required.
            Adresse = new VerificationField<long>();
            Entreprise = new VerificationField<Vue_Entreprise_List>();
            Type_Adresse = new VerificationField<Vue_Type_Adresse_List>();
            Commentaire_Livraison = new VerificationField<string>();
            Commentaire_Enlevement = new VerificationField<string>();
            Certifie_IFS = new VerificationField<bool>(false);
            Certifie_IFS_Date_Validite = new VerificationField<DateTime?>();
            Certifie_BRC = new VerificationField<bool>(false);
            Certifie_BRC_Date_Validite = new VerificationField<DateTime?>();
            Certifie_FSSC = new VerificationField<bool>(false);
            Certifie_FSSC_Date_Validite = new VerificationField<DateTime?>();
            Certifie_BIO = new VerificationField<bool>(false);
            Certifie_BIO_Date_Validite = new VerificationField<DateTime?>();
            Certifie_MSC = new VerificationField<bool>(false);
            Certifie_MSC_Date_Validite = new VerificationField<DateTime?>();
            Certifie_HALAL = new VerificationField<bool>(false);
            Certifie_HALAL_Date_Validite = new VerificationField<DateTime?>();
            Certifie_CASHER = new VerificationField<bool>(false);
            Certifie_CASHER_Date_Validite = new VerificationField<DateTime?>();
            Certifie_RSPO = new VerificationField<bool>(false);
            Certifie_RSPO_Date_Validite = new VerificationField<DateTime?>();
            Certifie_RSE = new VerificationField<bool>(false);
            Certifie_RSE_Date_Validite = new VerificationField<DateTime?>();
            Certifie_SMETA_SEDEX = new VerificationField<bool>(false);
            Certifie_SMETA_SEDEX_Date_Validite = new VerificationField<DateTime?>();
            Certifie_BSCI = new VerificationField<bool>(false);
            Certifie_BSCI_Date_Validite = new VerificationField<DateTime?>();
            Certifie_SA8000 = new VerificationField<bool>(false);
            Certifie_SA8000_Date_Validite = new VerificationField<DateTime?>();
            Certifie_Autre = new VerificationField<bool>(false);
            Certifie_Autre_Date_Validite = new VerificationField<DateTime?>();
            Certifie_Autre_Libelle = new VerificationField<string>();
            EDI_GLN = new VerificationField<string>();
            Hayon = new VerificationField<bool>(false);
            Ouverture_Debut = new VerificationField<TimeSpan?>();
            Ouverture_Fin = new VerificationField<TimeSpan?>();
            // Example: an identifier "Entreprise_12" yields false, while "Fournisseur_3" or null
            // yields true. The property follows later changes of IdentifierFromAnotherModule.
            this.WhenAnyValue(x => x.IdentifierFromAnotherModule)
                .Select(x => (IdentifierFromAnotherModule??string.Empty).StartsWith("Entreprise") == false)
                .ToPropertyEx(this, x => x.NotFromClientModule);

            // Called last, once every field and the derived property exist.
            EndConstructor();
        }
        #endregion Constructors

        #region InitializeVerificationRules
        /// <summary>
        /// Runs the base list loading first, then registers two loaders; they are handed to
        /// AddLoadListTask as lambdas instead of being awaited inline here.
        /// </summary>
        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();
            AddLoadListTask(async () =>
            {
                List_Entreprise = (await DataAccessService.Current.EntrepriseDataStore.GetViewItemsAsync()).ToList();
            });
            AddLoadListTask(async () =>
            {
                List_Type_Adresse = (await DataAccessService.Current.Type_AdresseDataStore.GetViewItemsAsync()).ToList();
            });
        }
        /// <summary>
        /// Matches each list row's Identifiant against the entity's stored value; with a null item
        /// or no match, FirstOrDefault leaves the field null, which the NotNull rules later reject.
        /// </summary>
        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Adresse_Entreprise item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);
            Entreprise.Value = List_Entreprise.FirstOrDefault(x => x.Identifiant == item?.Entreprise);
            Type_Adresse.Value = List_Type_Adresse.FirstOrDefault(x => x.Identifiant == item?.Type_Adresse);
        }
        /// <summary>
        /// Rules are reset rather than appended, so each call replaces whatever rule a field held
        /// before.
        /// </summary>
        public override async Task Initialize_5_VerificationRules(Adresse_Entreprise item)
        {
            await base.Initialize_5_VerificationRules(item);
            Type_Adresse.ResetVerificationRule(x => Verifications.Object.NotNull(x));
            // NotFromClientModule is read once, when rules are built, so a later change of
            // identifier does not add or remove the enterprise requirement.
            if(NotFromClientModule)
            {
                // When opened from the enterprise module the enterprise is not required here.
                Entreprise.ResetVerificationRule(x => Verifications.Object.NotNull(x));
            }
            // A false or missing flag makes the date check pass with an empty message; only a
            // checked flag needs a non-empty date. Example: Certifie_IFS true with no date fails,
            // Certifie_IFS false with no date passes.
            Certifie_IFS_Date_Validite.ResetVerificationRule(x => (Certifie_IFS?.Value ?? false) == false ? new Tuple<bool, string>(OK, string.Empty) : DateTimePicker.NotEmpty(x));
            // The flag is linked to the date's rule because that rule's result depends on the
            // flag's value.
            Certifie_IFS_Date_Validite.AddTestAssocie(Certifie_IFS);
            Certifie_BRC_Date_Validite.ResetVerificationRule(x => (Certifie_BRC?.Value ?? false) == false ? new Tuple<bool, string>(OK, string.Empty) : DateTimePicker.NotEmpty(x));
            Certifie_BRC_Date_Validite.AddTestAssocie(Certifie_BRC);
            Certifie_FSSC_Date_Validite.ResetVerificationRule(x => (Certifie_FSSC?.Value ?? false) == false ? new Tuple<bool, string>(OK, string.Empty) : DateTimePicker.NotEmpty(x));
            Certifie_FSSC_Date_Validite.AddTestAssocie(Certifie_FSSC);
            Certifie_BIO_Date_Validite.ResetVerificationRule(x => (Certifie_BIO?.Value ?? false) == false ? new Tuple<bool, string>(OK, string.Empty) : DateTimePicker.NotEmpty(x));
            Certifie_BIO_Date_Validite.AddTestAssocie(Certifie_BIO);
            Certifie_MSC_Date_Validite.ResetVerificationRule(x => (Certifie_MSC?.Value ?? false) == false ? new Tuple<bool, string>(OK, string.Empty) : DateTimePicker.NotEmpty(x));
            Certifie_MSC_Date_Validite.AddTestAssocie(Certifie_MSC);
            Certifie_HALAL_Date_Validite.ResetVerificationRule(x => (Certifie_HALAL?.Value ?? false) == false ? new Tuple<bool, string>(OK, string.Empty) : DateTimePicker.NotEmpty(x));
            Certifie_HALAL_Date_Validite.AddTestAssocie(Certifie_HALAL);
            Certifie_CASHER_Date_Validite.ResetVerificationRule(x => (Certifie_CASHER?.Value ?? false) == false ? new Tuple<bool, string>(OK, string.Empty) : DateTimePicker.NotEmpty(x));
            Certifie_CASHER_Date_Validite.AddTestAssocie(Certifie_CASHER);
            Certifie_RSPO_Date_Validite.ResetVerificationRule(x => (Certifie_RSPO?.Value ?? false) == false ? new Tuple<bool, string>(OK, string.Empty) : DateTimePicker.NotEmpty(x));
            Certifie_RSPO_Date_Validite.AddTestAssocie(Certifie_RSPO);
            Certifie_RSE_Date_Validite.ResetVerificationRule(x => (Certifie_RSE?.Value ?? false) == false ? new Tuple<bool, string>(OK, string.Empty) : DateTimePicker.NotEmpty(x));
            Certifie_RSE_Date_Validite.AddTestAssocie(Certifie_RSE);
            Certifie_SMETA_SEDEX_Date_Validite.ResetVerificationRule(x => (Certifie_SMETA_SEDEX?.Value ?? false) == false ? new Tuple<bool, string>(OK, string.Empty) : DateTimePicker.NotEmpty(x));
            Certifie_SMETA_SEDEX_Date_Validite.AddTestAssocie(Certifie_SMETA_SEDEX);
            Certifie_BSCI_Date_Validite.ResetVerificationRule(x => (Certifie_BSCI?.Value ?? false) == false ? new Tuple<bool, string>(OK, string.Empty) : DateTimePicker.NotEmpty(x));
            Certifie_BSCI_Date_Validite.AddTestAssocie(Certifie_BSCI);
            Certifie_SA8000_Date_Validite.ResetVerificationRule(x => (Certifie_SA8000?.Value ?? false) == false ? new Tuple<bool, string>(OK, string.Empty) : DateTimePicker.NotEmpty(x));
            Certifie_SA8000_Date_Validite.AddTestAssocie(Certifie_SA8000);
            Certifie_Autre_Date_Validite.ResetVerificationRule(x => (Certifie_Autre?.Value ?? false) == false ? new Tuple<bool, string>(OK, string.Empty) : DateTimePicker.NotEmpty(x));
            Certifie_Autre_Date_Validite.AddTestAssocie(Certifie_Autre);
            // Same pattern as the dates, but the label must be non-empty and not whitespace once
            // Certifie_Autre is checked.
            Certifie_Autre_Libelle.ResetVerificationRule(x => (Certifie_Autre?.Value ?? false) == false ? new Tuple<bool, string>(OK, string.Empty) : Verifications.String.NotEmptyOrWhitespace(x));
            Certifie_Autre_Libelle.AddTestAssocie(Certifie_Autre);
            // Passes when the value is empty, or otherwise when its size is exactly 13.
            EDI_GLN.ResetVerificationRule(x => Verifications.OrExactSize(Verifications.String.MustBeEmpty(x), x, 13));
        }
        /// <summary>
        /// Returns a success flag with the entity identifier, either directly or from the data
        /// store call.
        /// </summary>
        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // Copies the entity's own identifier into its Adresse column before either branch uses
            // the entity.
            toAddOrUpdate.Adresse = toAddOrUpdate.Identifiant;
            // When opened by another module nothing is written here; the caller gets the edited
            // entity back instead.
            if (FromAnotherModule)
            {
                // The row carries display labels for enterprise, country and address type, with
                // null-conditional access giving null labels for missing selections, and SetParent
                // attaches the edited entity; the caller is found through
                // IdentifierFromAnotherModule.
                await WaitingFormService.Current.EndActionAsync(IdentifierFromAnotherModule, new Vue_Adresse_Entreprise_List()
                {
                    MappedInformation_Entreprise = Entreprise?.Value?.Raison_Sociale,
                    MappedInformation_Pays = Pays?.Value?.Libelle,
                    MappedInformation_Type_Adresse = Type_Adresse?.Value?.Libelle
                }.SetParent(toAddOrUpdate));
                // Success is reported without touching the data store, with whatever identifier
                // the entity holds now.
                return new Tuple<bool, long>(true, toAddOrUpdate.Identifiant);
            }
            else
            {
                // IsEditing chooses update over insert, and the data store's own result tuple is
                // returned unchanged.
                if (IsEditing)
                {
                    return await DataAccessService.Current.Adresse_EntrepriseDataStore.UpdateEntityAsync(toAddOrUpdate);
                }
                else
                {
                    return await DataAccessService.Current.Adresse_EntrepriseDataStore.AddEntityAsync(toAddOrUpdate);
                }
            }
        }
        #endregion InitializeVerificationRules
    }
}
