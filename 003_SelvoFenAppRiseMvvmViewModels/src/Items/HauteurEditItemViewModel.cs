/*
 * A view model for creating or updating a Hauteur record. It holds the identifier and number as
 * verification fields and gives the number a single rule. Saving goes through the Hauteur data
 * store, updating when IsEditing is set and adding otherwise.
 */
using ReactiveUI.Fody.Helpers;
using System;
using System.Threading.Tasks;
using SelvoFen.Entities;
using SelvoFen.App.Services;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using static SelvoFen.App.Rise.Mvvm.Verifications;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class HauteurEditItemViewModel : ObservableEditItemViewModel<Hauteur>
    {
        /// <summary>
        /// The base receives the entity (null for a blank form), null-safe selectors for
        /// Identifiant and Numero, and the create and update title keys.
        /// </summary>
        public HauteurEditItemViewModel(Hauteur item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Hauteur_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Hauteur_Edit_Title_Update, x => x?.Numero, identifierFromAnotherModule)
        {
            // Both fields are created before EndConstructor is called, so they exist by the time
            // that call runs.
            Identifiant = new();
            Numero = new();
            EndConstructor();
        }

        #region Properties

        [Reactive]
        public VerificationField<long> Identifiant { set; get; }

        [Reactive]
        public VerificationField<string> Numero { set; get; }


        #endregion
        #region Methodes

        public async override Task Initialize_5_VerificationRules(Hauteur item)
        {
            await Task.Delay(0);
            // Numero is composed from a not-empty-or-whitespace check and a size cap of 3;
            // Identifiant gets no rule.
            Numero.ResetVerificationRule(x => Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 3));

        }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            if (IsEditing)
            {
                // The store's result tuple, a success flag and a long, is returned unchanged on
                // both branches.
                return await DataAccessService.Current.HauteurDataStore.UpdateEntityAsync(toAddOrUpdate);
            }
            else
            {
                return await DataAccessService.Current.HauteurDataStore.AddEntityAsync(toAddOrUpdate);
            }
        }
        #endregion
    }
}
