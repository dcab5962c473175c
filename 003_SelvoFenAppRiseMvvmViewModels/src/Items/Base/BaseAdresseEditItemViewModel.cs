/*
 * Edit view model for an address entity, with each editable field wrapped in a verification field
 * that the constructor creates. Initialization runs in stages. The country list is queued for
 * loading first, then the entity's country is matched against that list, and the validation rules
 * are set last. The postal code rule reads the selected country, so the postal code field is tied
 * to the country field through AddTestAssocie.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ReactiveUI.Fody.Helpers;
using SelvoFen.Strings.Enums;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using static SelvoFen.Strings.Enums.ResourceKeys;
using SelvoFen.App.DataStores;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base
{
    public class BaseAdresseEditItemViewModel<T> : ObservableEditItemViewModel<T> where T : Adresse, new()
    {
        #region Reactive properties
        [Reactive] public Verifications.VerificationField<long> Identifiant { get; set; }
        [Reactive] public Verifications.VerificationField<string> Adresse1 { get; set; }
        [Reactive] public Verifications.VerificationField<string> Adresse2 { get; set; }
        [Reactive] public Verifications.VerificationField<string> Adresse3 { get; set; }
        [Reactive] public Verifications.VerificationField<string> Code_Postal { get; set; }
        [Reactive] public Verifications.VerificationField<string> Ville { get; set; }
        [Reactive] public Verifications.VerificationField<Vue_Pays_List> Pays { get; set; }
        #endregion
        #region Presentation
        [Reactive] public List<Vue_Pays_List> List_Pays { get; set; }
        #endregion
        #region Constructor
        /// <summary>
        /// The base receives two selectors: an identifier read through a cast that yields null when
        /// the item is not that entity type, and Adresse1.
        /// </summary>
        public BaseAdresseEditItemViewModel(T item, string identifierFromAnotherModule = null) : base(item,
                x => (x as Entities.Base.EntityWithoutCreationInformations)?.Identifiant,
                MessageBoxSaveTextElementKey, MessageBoxIsModifiedTextTextElementKey,
                x => (x as Adresse)?.Adresse1, identifierFromAnotherModule)
        {
            #region Reactive properties
            Identifiant = new();
            Adresse1 = new();
            Adresse2 = new();
            Adresse3 = new();
            Code_Postal = new();
            Ville = new();
            Pays = new();
            #endregion
        }
        #endregion
        #region Initialize
        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();
            // The fetch is wrapped and queued with AddLoadListTask instead of being awaited here,
            // so List_Pays stays null until the base class runs its queued tasks.
            var loadListTask = new Func<Task>(async () => {
                List_Pays = (await DataAccessService.Current.PaysDataStore.GetViewItemsAsync(false)).ToList();
            });
            AddLoadListTask(loadListTask);
        }
        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(T item)
        {
            // Completes at once, so the override keeps its async signature without real awaiting.
            await Task.Delay(0);
            // A null item or an unmatched country id leaves Pays.Value null, which the NotNull
            // rule set later rejects.
            Pays.Value = List_Pays.FirstOrDefault(x => x.Identifiant == item?.Pays);
        }
        public override async Task Initialize_5_VerificationRules(T item)
        {
            await Task.Delay(0);
            Adresse1.ResetVerificationRule(x => Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 255));
            Adresse2.ResetVerificationRule(x => Verifications.String.MaxSize(x, 255));
            Adresse3.ResetVerificationRule(x => Verifications.String.MaxSize(x, 255));
            // Only when the selected country's Identifiant is 1 must the code also be numeric. For
            // example, "AB12" then fails, but it passes for any other country because it is
            // non-empty and at most 50 characters.
            Code_Postal.ResetVerificationRule(x => Pays?.Value?.Identifiant == 1 ? 
                Verifications.AndIsNumericString(Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 50), x) :
                Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 50));
            Ville.ResetVerificationRule(x => Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 255));
            Pays.ResetVerificationRule(x => Verifications.Object.NotNull(x));
            // Ties Code_Postal to Pays, since Code_Postal's rule reads Pays.Value.
            Pays.AddTestAssocie(Code_Postal);
        }
        #endregion
    }
}
