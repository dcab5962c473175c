/*
 * Backs a create-or-edit form for a Statut_Contrat: a label, four boolean flags and a
 * BackgroundToSet string, each wrapped in a VerificationField. Only Libelle gets a verification
 * rule, and the list and entity steps are empty overrides. SaveAsync updates through the
 * Statut_Contrat data store when IsEditing is set and adds otherwise.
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
    public class Statut_ContratEditItemViewModel : ObservableEditItemViewModel<Statut_Contrat>
    {
        public Statut_ContratEditItemViewModel(Statut_Contrat item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Statut_Contrat_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Statut_Contrat_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            Identifiant = new();
            Libelle = new();
            Valide = new();
            No_Commande = new();
            Clos = new();
            Depasse = new();
            BackgroundToSet = new();
            EndConstructor();
        }

		[Reactive] public VerificationField<long> Identifiant { get; set; }
		[Reactive] public VerificationField<string> Libelle { get; set; }
		/// <summary>
		/// These flags and BackgroundToSet get no rule in Initialize_5_VerificationRules.
		/// </summary>
		[Reactive] public VerificationField<bool> Valide { get; set; }
		[Reactive] public VerificationField<bool> No_Commande { get; set; }
		[Reactive] public VerificationField<bool> Clos { get; set; }
		[Reactive] public VerificationField<bool> Depasse { get; set; }
		[Reactive] public VerificationField<string> BackgroundToSet { get; set; }
		
		
        
        

        /// <summary>
        /// This does not call the base version, so no base list loading runs here; the delay only
        /// gives the method a completed await.
        /// </summary>
        public override async Task Initialize_0_LoadListsAsync()
        {
            await Task.Delay(0);

        }

        /// <summary>
        /// Sets up no entity-specific values or subscriptions.
        /// </summary>
        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Statut_Contrat item)
        {
            await Task.Delay(0);
        }

        public override async Task Initialize_5_VerificationRules(Statut_Contrat item)
        {
            await Task.Delay(0);

			// Same label rule as the other editors: NotEmptyOrWhitespace combined with AndMaxSize
			// at 255.
			Libelle.ResetVerificationRule(x => Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 255));
        }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            if (IsEditing)
            {
                // toAddOrUpdate and IsEditing come from the base class, and the store's tuple is
                // passed back unchanged.
                return await DataAccessService.Current.Statut_ContratDataStore.UpdateEntityAsync(toAddOrUpdate);
            }
            else
            {
                return await DataAccessService.Current.Statut_ContratDataStore.AddEntityAsync(toAddOrUpdate);
            }
        }

    }
}
