/*
 * Edits a Security's rights. The JSON in its Contenu is parsed into one
 * SecurityKeyEditItemViewModel row per SecurityKeys name, showing the stored access next to an
 * associated Security_Group's default access. ResetSecurity_Group builds or refreshes the rows,
 * SetRightsOnSecurity writes their Access values back as JSON, and SaveAsync hands the item to a
 * waiting module or stores it.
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
    public class SecurityEditItemViewModel : ObservableEditItemViewModel<Security>
    {
        [ReactiveUI.Fody.Helpers.Reactive]
        public VerificationField<long> Identifiant { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public VerificationField<string> Contenu { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public BindingList<SecurityKeyEditItemViewModel> ContenuList { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public VerificationField<bool> IsDefaultRights { get; set; }

        /// <summary>
        /// Adds a row for every SecurityKeys name not yet listed and refreshes DefaultAccess on
        /// rows already present.
        /// </summary>
        /// <summary>
        /// The rights list holds one row per security key: the access stored on the security and
        /// the default access of its group.
        /// </summary>
        public SecurityEditItemViewModel(Security item, Security_Group groupSecurityAssociated, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Securitys_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Securitys_Edit_Title_Update, null, identifierFromAnotherModule)
        {
            Identifiant = new();
            Contenu = new();
            IsDefaultRights = new();
            ContenuList = new BindingList<SecurityKeyEditItemViewModel>();
            ResetSecurity_Group(groupSecurityAssociated);
            EndConstructor();
        }

        public void ResetSecurity_Group(Security_Group groupSecurityAssociated)
        {
            // Stored access comes from the edited item's Contenu and default access from the
            // group's Contenu, and a key absent from either dictionary counts as false.
            var contenus = SecurityParser.FromJson(AssociatedItem?.Contenu);
            var groupContenus = SecurityParser.FromJson(groupSecurityAssociated?.Contenu);

            var keysString = Enum.GetNames(typeof(SecurityKeys));

            foreach (var key in keysString)
            {
                // A row already present keeps its Access, so choices made in the list survive a
                // change of group, and only DefaultAccess is refreshed.
                if (ContenuList.Any(x => x.KeyName == key))
                    ContenuList.FirstOrDefault(x => x.KeyName == key).DefaultAccess = groupContenus.ContainsKey(key) ? groupContenus[key] : false;
                else
                    ContenuList.Add(new SecurityKeyEditItemViewModel(key, contenus.ContainsKey(key) ? contenus[key] : false, groupContenus.ContainsKey(key) ? groupContenus[key] : false, true));
            }

            // Rows are sorted by Menu, then Module, then KeyName. A new list is assigned rather
            // than sorted in place, so the Reactive setter raises a change and views rebind to the
            // new instance.
            ContenuList = new BindingList<SecurityKeyEditItemViewModel>(ContenuList.OrderBy(x => x.Menu).ThenBy(x => x.Module).ThenBy(x => x.KeyName).ToList());
        }

        public override async Task Initialize_5_VerificationRules(Security item)
        {
            await Task.Delay(0);

            // Reflection gives a NotNull rule to every public property holding a
            // VerificationField<bool>, IsDefaultRights included, while properties of other types
            // or holding null are skipped.
            GetType().GetProperties().ToList().ForEach(x =>
            {
                var field = x.GetValue(this) as IVerificationField;

                if (field != null && field is VerificationField<bool>)
                    (field as VerificationField<bool>).ResetVerificationRule(y => { return Verifications.Object.NotNull(y); });
            });
        }

        public void SetRightsOnSecurity(Security security)
        {
            var dictionary = new System.Collections.Generic.Dictionary<string, bool>();

            var keysString = Enum.GetNames(typeof(SecurityKeys));

            // Every SecurityKeys name gets an entry, so the JSON always lists the full key set. A
            // key with no row is written as false, and DefaultAccess is not stored.
            foreach (var key in keysString)
                dictionary.Add(key, ContenuList.FirstOrDefault(x => x.KeyName == key)?.Access ?? false);

            security.Contenu = SecurityParser.ToJson(dictionary);
        }

        public override async Task<System.Tuple<bool, long>> SaveAsync()
        {
            // From another module nothing is written to the store. A Vue_Security_List built from
            // the item goes to the waiting caller through EndActionAsync, and success is returned
            // with the item's current Identifiant.
            if (FromAnotherModule)
            {
                await WaitingFormService.Current.EndActionAsync(IdentifierFromAnotherModule, SelvoFen.Helpers.Cloner.SetParent(new Vue_Security_List(), toAddOrUpdate));
                return new System.Tuple<bool, long>(true, toAddOrUpdate.Identifiant);
            }
            else if (IsEditing)
                return await DataAccessService.Current.SecurityDataStore.UpdateEntityAsync(toAddOrUpdate);
            else
                return await DataAccessService.Current.SecurityDataStore.AddEntityAsync(toAddOrUpdate);
        }
    }
}
