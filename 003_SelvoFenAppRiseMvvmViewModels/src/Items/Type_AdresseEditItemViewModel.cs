/*
 * Edits one Type_Adresse record. The constructor gives the base class two selectors, one for the
 * key (Identifiant) and one for the label (Libelle), plus the create and update title resource
 * keys. It then builds six VerificationField wrappers and calls EndConstructor.
 * Initialize_5_VerificationRules attaches rules to those wrappers, and SaveAsync writes the
 * inherited toAddOrUpdate entity through the Type_Adresse data store.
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
    public class Type_AdresseEditItemViewModel : ObservableEditItemViewModel<Type_Adresse>
    {
        /// <summary>
        /// Both arguments are optional; the x?. selectors yield null instead of throwing when given
        /// a null item.
        /// </summary>
        public Type_AdresseEditItemViewModel(Type_Adresse item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Type_Adresse_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Type_Adresse_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            // The fields are assigned before EndConstructor, so they already exist if the base
            // class reads them during that call.
            Identifiant = new();
            Libelle = new();
            Default_For_Facture = new();
            Default_For_OT = new();
            Default_For_Livraison = new();
            Default_For_Courrier = new();
            EndConstructor();
        }

        #region Properties

        [Reactive] public VerificationField<long> Identifiant { get; set; }
        [Reactive] public VerificationField<string> Libelle { get; set; }
        [Reactive] public VerificationField<bool> Default_For_Facture { get; set; }
        [Reactive] public VerificationField<bool> Default_For_OT { get; set; }
        [Reactive] public VerificationField<bool> Default_For_Livraison { get; set; }
        [Reactive] public VerificationField<bool> Default_For_Courrier { get; set; }

        #endregion


        #region Methods

        /// <summary>
        /// Awaiting the already-completed Task.Delay(0) gives the method an await, so the rules are
        /// still set synchronously.
        /// </summary>
        public override async Task Initialize_5_VerificationRules(Type_Adresse item)
        {
            //Init rules
            await Task.Delay(0);

            // A Libelle of "   " fails the whitespace check, and a 256-character one exceeds the
            // 255 limit; Identifiant gets no rule.
            Libelle.ResetVerificationRule(x => Verifications.String.NotEmptyOrWhitespace(x).AndMaxSize(x, 255));
            // The four Default_For_ flags each get the same NotNull rule.
            Default_For_Facture.ResetVerificationRule(x => Verifications.Object.NotNull(x));
            Default_For_OT.ResetVerificationRule(x => Verifications.Object.NotNull(x));
            Default_For_Livraison.ResetVerificationRule(x => Verifications.Object.NotNull(x));
            Default_For_Courrier.ResetVerificationRule(x => Verifications.Object.NotNull(x));
        }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // When IsEditing is true, the record is updated; otherwise it is added. The store's
            // (bool, long) tuple is returned as is.
            if (IsEditing)
                return await DataAccessService.Current.Type_AdresseDataStore.UpdateEntityAsync(toAddOrUpdate);
            else
                return await DataAccessService.Current.Type_AdresseDataStore.AddEntityAsync(toAddOrUpdate);
        }

        #endregion
    }
}
