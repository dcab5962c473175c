/*
 * Edits a single Unite_Vente record. The constructor gives the base class selectors for
 * Identifiant and Libelle and the keys for the create and update titles, creates the five
 * verification fields, then calls EndConstructor. Initialize_5_VerificationRules sets a rule on
 * Libelle alone, and SaveAsync picks update or add by IsEditing.
 */
using SelvoFen.App.Services;
using SelvoFen.App.DataStores;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

using System;

using System.Threading.Tasks;
using System.Reactive.Linq;
using System.Windows;

using ReactiveUI.Fody.Helpers;
using ReactiveUI;

using static SelvoFen.App.Rise.Mvvm.Verifications;
using String = SelvoFen.App.Rise.Mvvm.Verifications.String;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Unite_VenteEditItemViewModel : ObservableEditItemViewModel<Unite_Vente>
    {
        public Unite_VenteEditItemViewModel(Unite_Vente item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Unite_Vente_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Unite_Vente_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            // All five fields are created before EndConstructor runs, so none of them is null
            // during that call.
            Identifiant = new();
            Libelle = new();
            KG_Litre = new();
            EDI_Code = new();
            GDSN_EAL01 = new();
            EndConstructor();
        }

        #region Commun

        [Reactive] public VerificationField<long> Identifiant { get; set; }

        #endregion Commun

        #region Item

        [Reactive] public VerificationField<string> Libelle { get; set; }

        /// <summary>
        /// The type is nullable, so the field can hold no value as well as true or false.
        /// </summary>
        [Reactive] public VerificationField<bool?> KG_Litre { get; set; }

        [Reactive] public VerificationField<string> EDI_Code { get; set; }

        [Reactive] public VerificationField<string> GDSN_EAL01 { get; set; }

        #endregion Item

        #region Initialize ( Reset derived )

        public override async Task Initialize_5_VerificationRules(Unite_Vente item)
        {
            await Task.Delay(0);

            // Libelle must not be empty or whitespace and is checked against a limit of 255, while
            // KG_Litre, EDI_Code and GDSN_EAL01 get no rule here.
            Libelle.ResetVerificationRule(x => Verifications.AndMaxSize(String.NotEmptyOrWhitespace(x), x, 255));
        }

        #endregion Initialize ( Reset derived )

        #region Save

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // When IsEditing is set, UpdateEntityAsync is called with toAddOrUpdate; otherwise
            // AddEntityAsync is called.
            if (IsEditing)
                return await DataAccessService.Current.Unite_VenteDataStore.UpdateEntityAsync(toAddOrUpdate);

            return await DataAccessService.Current.Unite_VenteDataStore.AddEntityAsync(toAddOrUpdate);
        }

        #endregion Save
    }
}
