/*
 * Backs a create-or-edit form for a Statut that has only an identifier and a label, with a
 * verification rule on the label alone and a save that updates through the Statut data store when
 * IsEditing is set and adds otherwise.
 */
using SelvoFen.App.Services;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Reactive;
using System.Threading.Tasks;
using System.Windows.Controls;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class StatutEditItemViewModel : ObservableEditItemViewModel<Statut>
    {
        public StatutEditItemViewModel(Statut item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Statut_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Statut_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            Identifiant = new();
            Libelle = new();
            EndConstructor();
        }

		[Reactive] public VerificationField<long> Identifiant { get; set; }
		[Reactive] public VerificationField<string> Libelle { get; set; }
		

        
        
        

        /// <summary>
        /// Task.Delay(0) is already complete, so this runs synchronously; Libelle's rule pairs
        /// NotEmptyOrWhitespace with AndMaxSize at 255, and Identifiant gets no rule.
        /// </summary>
        public override async Task Initialize_5_VerificationRules(Statut item)
        {
            await Task.Delay(0);

			Libelle.ResetVerificationRule(x => Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 255));
        }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            if (IsEditing)
            {
                // The store's tuple is returned unchanged for both update and add.
                return await DataAccessService.Current.StatutDataStore.UpdateEntityAsync(toAddOrUpdate);
            }
            else
            {
                return await DataAccessService.Current.StatutDataStore.AddEntityAsync(toAddOrUpdate);
            }
        }

    }
}
