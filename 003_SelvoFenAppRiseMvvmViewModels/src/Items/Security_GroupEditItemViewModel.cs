/*
 * Edits a Security_Group: its label plus one SecurityKeyEditItemViewModel row per SecurityKeys
 * name, whose Access values make up the group's rights. SaveAsync serialises those rows as JSON
 * into Contenu, then either hands the item to a waiting module or stores it through the
 * Security_Group data store.
 */
using static SelvoFen.App.Rise.Mvvm.Verifications;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities;
using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using System;
using SelvoFen.Helpers;
using System.ComponentModel;
using System.Linq;
using SelvoFen.Constants;
using System.Reflection;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Security_GroupEditItemViewModel : ObservableEditItemViewModel<Security_Group>
    {
        public Security_GroupEditItemViewModel(Security_Group item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Security_Group_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Security_Group_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            Identifiant = new();
            Libelle = new();
            Contenu = new();
            ContenuList = new BindingList<SecurityKeyEditItemViewModel>();
            ResetSecurity_Group();
            EndConstructor();
        }

        readonly bool isDefaultRights = false;

        [ReactiveUI.Fody.Helpers.Reactive]
        public VerificationField<long> Identifiant { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public VerificationField<string> Libelle { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public VerificationField<string> Contenu { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public BindingList<SecurityKeyEditItemViewModel> ContenuList { get; set; }

        [ReactiveUI.Fody.Helpers.ObservableAsProperty]
        public bool HasGroupSecurityAssociated { get; }

        public void ResetSecurity_Group()
        {
            // Initial Access values are parsed from the associated item's Contenu, and a missing
            // key is false.
            var contenus = SecurityParser.FromJson(((Security)AssociatedItem)?.Contenu);
           
            var keysString = Enum.GetNames(typeof(SecurityKeys));

            foreach (var key in keysString)
            {
                // Only missing keys are added, each with DefaultAccess false and the group column
                // hidden. Existing rows are left as they are, so a second call keeps edits.
                if (!ContenuList.Any(x => x.KeyName == key))
                    ContenuList.Add(new SecurityKeyEditItemViewModel(key, contenus.ContainsKey(key) ? contenus[key] : false, false, false));
            }

            // Rows are sorted by Menu, then Module, then KeyName, and assigned as a new list,
            // which raises a change for ContenuList.
            ContenuList = new BindingList<SecurityKeyEditItemViewModel>(ContenuList.OrderBy(x => x.Menu).ThenBy(x => x.Module).ThenBy(x => x.KeyName).ToList());
        }


        public override async Task Initialize_5_VerificationRules(Security_Group item)
        {
            await Task.Delay(0);


            // Libelle must be non-blank and at most 255 characters.
            Libelle.ResetVerificationRule(x => { return Verifications.String.NotEmptyOrWhitespace(x).AndMaxSize(x, 255); });

            // Every public VerificationField<bool> property found by reflection gets a NotNull
            // rule, and properties of other types or holding null are skipped.
            GetType().GetProperties().ToList().ForEach(x =>
            {
                var field = x.GetValue(this) as IVerificationField;

                if (field != null && field is VerificationField<bool>)
                    (field as VerificationField<bool>).ResetVerificationRule(y => { return Verifications.Object.NotNull(y); });
            });
        }


        public override async Task<System.Tuple<bool, long>> SaveAsync()
        {
            var dictionary = new System.Collections.Generic.Dictionary<string, bool>();

            var keysString = Enum.GetNames(typeof(SecurityKeys));

            // Each SecurityKeys name gets an entry, and a key without a row is written as false.
            foreach (var key in keysString)
                dictionary.Add(key, ContenuList.FirstOrDefault(x => x.KeyName == key)?.Access ?? false);

            toAddOrUpdate.Contenu = SecurityParser.ToJson(dictionary);
            
            // Without an associated item, Security is set to 0.
            toAddOrUpdate.Security = AssociatedItem?.Identifiant ?? 0;

            // From another module nothing is written to the store. A Vue_Security_Group_List built
            // from the item goes to the waiting caller, and success is returned with its current
            // Identifiant.
            if (FromAnotherModule)
            {
                await WaitingFormService.Current.EndActionAsync(IdentifierFromAnotherModule, SelvoFen.Helpers.Cloner.SetParent(new Vue_Security_Group_List(), toAddOrUpdate));
                return new System.Tuple<bool, long>(true, toAddOrUpdate.Identifiant);
            }
            else if (IsEditing)
                return await DataAccessService.Current.Security_GroupDataStore.UpdateEntityAsync(toAddOrUpdate);
            else
                return await DataAccessService.Current.Security_GroupDataStore.AddEntityAsync(toAddOrUpdate);
        }

    }
}
