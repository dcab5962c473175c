/*
 * Drives the edit form for a Regroupement_Comptable with three verification fields, of which only
 * Libelle gets a rule. SaveAsync sends the base class's toAddOrUpdate entity to the
 * Regroupement_Comptable data store, updating when IsEditing is set and adding otherwise, and
 * returns the store's tuple as is.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using ReactiveUI.Fody.Helpers;
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{    
    public class Regroupement_ComptableEditItemViewModel : ObservableEditItemViewModel<Regroupement_Comptable>
    {
        public Regroupement_ComptableEditItemViewModel(Regroupement_Comptable item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Regroupement_Comptable_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Regroupement_Comptable_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            Identifiant = new();
            Libelle = new();
            OrderAffichage = new();
            EndConstructor();
        }

        [Reactive]
        public VerificationField<long> Identifiant { get; set; }
        [Reactive]
        public VerificationField<string> Libelle { get; set; }
        [Reactive]
        public VerificationField<int> OrderAffichage { get; set; }
        public override async Task Initialize_5_VerificationRules(Regroupement_Comptable item)
        {
            await Task.Delay(0);
            
            // Libelle must be non-empty and not whitespace only, combined through AndMaxSize with
            // a 255 limit. An empty string or "   " fails the first check, and a 300-character
            // value is the case the size limit targets.
            Libelle.ResetVerificationRule(x => Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 255));
        }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            Tuple<bool, long> res;

            // IsEditing chooses update over add; either way the store's result goes back to the
            // caller.
            if (IsEditing)
            {
                res = await DataAccessService.Current.Regroupement_ComptableDataStore.UpdateEntityAsync(toAddOrUpdate);
            }
            else
            {
                res = await DataAccessService.Current.Regroupement_ComptableDataStore.AddEntityAsync(toAddOrUpdate);
            }

            return res;
        }
    }
}
