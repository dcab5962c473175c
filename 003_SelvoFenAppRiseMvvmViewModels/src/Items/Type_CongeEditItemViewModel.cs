/*
 * Edits a Type_Conge record. It holds a label and three flags, and one of the flags, Is_CP_RTT, is
 * a nullable bool. The constructor passes the Identifiant and Libelle selectors and the create and
 * update title keys to the base class, creates all five fields, then calls EndConstructor. Only
 * Libelle receives a rule, and SaveAsync routes toAddOrUpdate to Type_CongeDataStore according to
 * IsEditing.
 */
#region Imports directives

using System;


using System.Threading.Tasks;

using Splat;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;

using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;



using static SelvoFen.App.Rise.Mvvm.Verifications;

#endregion

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Type_CongeEditItemViewModel : ObservableEditItemViewModel<Type_Conge>
    {
        /// <summary>
        /// Null item and identifierFromAnotherModule are allowed, and the x?. selectors return null
        /// for a missing item.
        /// </summary>
        public Type_CongeEditItemViewModel(Type_Conge item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Type_Conge_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Type_Conge_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            Identifiant = new();
            Libelle = new();
            // Is_CP_RTT wraps bool? and so can carry a null value, whereas IsExceptionnel and
            // Absence_Forfait_Jour wrap plain bool.
            Is_CP_RTT = new();
            IsExceptionnel = new();
            Absence_Forfait_Jour = new();
            EndConstructor();
        }

        #region Properties

        [Reactive] public VerificationField<long> Identifiant { get; set; }
        [Reactive] public VerificationField<string> Libelle { get; set; }
        [Reactive] public VerificationField<bool?> Is_CP_RTT { get; set; }
        [Reactive] public VerificationField<bool> IsExceptionnel { get; set; }
        [Reactive] public VerificationField<bool> Absence_Forfait_Jour { get; set; }

        #endregion


        #region Methods

        /// <summary>
        /// The Task.Delay(0) await completes at once, leaving rule setup synchronous.
        /// </summary>
        public override async Task Initialize_5_VerificationRules(Type_Conge item)
        {
            //Init rules
            await Task.Delay(0);

            // The three flags get no rule, so Libelle's blank and 255-limit checks are the whole
            // validation here.
            Libelle.ResetVerificationRule(x => Verifications.String.NotEmptyOrWhitespace(x).AndMaxSize(x, 255));
        }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // The IsEditing flag alone chooses between updating and adding.
            if (IsEditing)
                return await DataAccessService.Current.Type_CongeDataStore.UpdateEntityAsync(toAddOrUpdate);
            else
                return await DataAccessService.Current.Type_CongeDataStore.AddEntityAsync(toAddOrUpdate);
        }

        #endregion
    }
}
