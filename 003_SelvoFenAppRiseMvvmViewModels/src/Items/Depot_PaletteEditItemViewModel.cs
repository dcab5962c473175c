/*
 * Edit view model for a Depot_Palette record, whose fields are wrapped in VerificationField
 * objects. It queues loads of four lookup lists (carriers, pallet types, suppliers, depots). It
 * then selects the matching rows from the entity and makes the supplier and depot choices clear
 * each other. Finally it sets the required-field rules and saves by updating or adding through the
 * Depot_Palette data store. The selection step reads the lists, so they must already be filled
 * when it runs: FirstOrDefault on a null list throws.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Depot_PaletteEditItemViewModel : ObservableEditItemViewModel<Depot_Palette>
    {
        /// <summary>
        /// Item may be null, since the key selector uses x?.Identifiant. The two resource keys are
        /// the titles for creating and for updating.
        /// </summary>
        public Depot_PaletteEditItemViewModel(Depot_Palette item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Depot_Palette_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Depot_Palette_Edit_Title_Update, null, identifierFromAnotherModule)
        {
            // Each field gets its own instance before EndConstructor, so the property getters
            // return non-null wrappers from then on.
            Identifiant = new();
            Quantite = new();
            Date_Depot = new();
            Fournisseur = new();
            Depot = new();
            Transporteur = new();
            Type_Palette = new();
            EndConstructor();
        }

		#region  Properties

        private VerificationField<long> identifiant;
        private VerificationField<int?> quantite;
        private VerificationField<DateTime?> date_Depot;
        private VerificationField<Vue_Fournisseur_List> fournisseur;
        private VerificationField<Vue_Depot_List> depot;
        private VerificationField<Vue_Transporteur_List> transporteur;
        private VerificationField<Vue_Type_Palette_List> type_Palette;
        /// <summary>
        /// The lookup lists back the selection fields below; each is replaced as a whole and never
        /// changed in place.
        /// </summary>
        private List<Vue_Transporteur_List> list_Transporteur;
        private List<Vue_Type_Palette_List> list_Type_Palette;
        private List<Vue_Fournisseur_List> list_Fournisseur;
        private List<Vue_Depot_List> list_Depot;

        /// <summary>
        /// RaiseAndSetIfChanged raises a change notification only when the reference actually
        /// changes.
        /// </summary>
        [ReactiveAttribute]
        public VerificationField<long> Identifiant
        {
            get => identifiant;
            set => this.RaiseAndSetIfChanged(ref identifiant, value);
        }
        [ReactiveAttribute]
        public VerificationField<int?> Quantite
        {
            get => quantite;
            set => this.RaiseAndSetIfChanged(ref quantite, value);
        }
        [ReactiveAttribute]
        public VerificationField<DateTime?> Date_Depot
        {
            get => date_Depot;
            set => this.RaiseAndSetIfChanged(ref date_Depot, value);
        }
        [ReactiveAttribute]
        public VerificationField<Vue_Fournisseur_List> Fournisseur
        {
            get => fournisseur;
            set => this.RaiseAndSetIfChanged(ref fournisseur, value);
        }
        [ReactiveAttribute]
        public VerificationField<Vue_Depot_List> Depot
        {
            get => depot;
            set => this.RaiseAndSetIfChanged(ref depot, value);
        }
        [ReactiveAttribute]
        public VerificationField<Vue_Transporteur_List> Transporteur
        {
            get => transporteur;
            set => this.RaiseAndSetIfChanged(ref transporteur, value);
        }
        [ReactiveAttribute]
        public VerificationField<Vue_Type_Palette_List> Type_Palette
        {
            get => type_Palette;
            set => this.RaiseAndSetIfChanged(ref type_Palette, value);
        }

        [ReactiveAttribute]
        public List<Vue_Transporteur_List> List_Transporteur
        {
            get => list_Transporteur;
            set => this.RaiseAndSetIfChanged(ref list_Transporteur, value);
        }
        [ReactiveAttribute]
        public List<Vue_Type_Palette_List> List_Type_Palette
        {
            get => list_Type_Palette;
            set => this.RaiseAndSetIfChanged(ref list_Type_Palette, value);
        }
        [ReactiveAttribute]
        public List<Vue_Fournisseur_List> List_Fournisseur
        {
            get => list_Fournisseur;
            set => this.RaiseAndSetIfChanged(ref list_Fournisseur, value);
        }
        [ReactiveAttribute]
        public List<Vue_Depot_List> List_Depot
        {
            get => list_Depot;
            set => this.RaiseAndSetIfChanged(ref list_Depot, value);
        }
        #endregion


        #region Methodes de Chargement

        /// <summary>
        /// The base loads run first. The four loads are only queued here through AddLoadListTask,
        /// not awaited. Each one awaits GetViewItemsAsync(false) and copies the result with ToList,
        /// so assigning the property raises a notification.
        /// </summary>
        public async override Task Initialize_0_LoadListsAsync()
		{
		    await base.Initialize_0_LoadListsAsync();
				
			AddLoadListTask(async () => this.List_Transporteur = (await DataAccessService.Current.TransporteurDataStore.GetViewItemsAsync(false)).ToList());
			AddLoadListTask(async () => this.List_Type_Palette = (await DataAccessService.Current.Type_PaletteDataStore.GetViewItemsAsync(false)).ToList());
			AddLoadListTask(async () => this.List_Fournisseur = (await DataAccessService.Current.FournisseurDataStore.GetViewItemsAsync(false)).ToList());
			AddLoadListTask(async () => this.List_Depot = (await DataAccessService.Current.DepotDataStore.GetViewItemsAsync(false)).ToList());
		}
		#endregion

		#region Methodes d'InitialisationAsync

		public async override Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Depot_Palette item)
		{
			// Task.Delay(0) only gives the override an await; it completes at once.
			await Task.Delay(0);
			// Rows are matched on Identifiant. If the item is null or no row matches, the
			// selection stays null.
			this.Transporteur.Value = this.List_Transporteur.FirstOrDefault(x => x.Identifiant == item?.Transporteur);
			// A missing item or a null Type_Palette falls back to identifier 6. For example, with
			// a null item, the row whose Identifiant is 6 is chosen, or null if the list has no
			// such row.
			this.Type_Palette.Value = this.List_Type_Palette.FirstOrDefault(x => x.Identifiant == (item?.Type_Palette ?? 6));
			this.Fournisseur.Value = this.List_Fournisseur.FirstOrDefault(x => x.Identifiant == item?.Fournisseur);
			this.Depot.Value = this.List_Depot.FirstOrDefault(x => x.Identifiant == item?.Depot);

			// Skip(1) drops the value WhenAnyValue emits on subscription, so the preselection
			// above clears nothing. Picking a supplier sets Depot to null; the depot handler then
			// receives null and does nothing, so the two handlers never loop.
			this.WhenAnyValue(x => x.Fournisseur.Value).Skip(1).Subscribe(async x =>
			{
				if (x != null) this.Depot.Value = null;
			});

			// This is the mirror rule: choosing a depot clears the supplier, so at most one of the
			// two holds a value after a user choice.
			this.WhenAnyValue(x => x.Depot.Value).Skip(1).Subscribe(async x =>
			{
				if (x != null) this.Fournisseur.Value = null;
			});
		}

		

		/// <summary>
		/// Quantity, deposit date, carrier and pallet type are required. Supplier and depot get no
		/// rule, so leaving both empty still passes.
		/// </summary>
		public async override Task Initialize_5_VerificationRules(Depot_Palette item)
		{
			await Task.Delay(0);
			this.Quantite.ResetVerificationRule(x => Verifications.Int.NotEmpty(x));
			this.Date_Depot.ResetVerificationRule(x => Verifications.DateTimePicker.NotEmpty(x));
			this.Transporteur.ResetVerificationRule(x => Verifications.Object.NotNull(x));
			this.Type_Palette.ResetVerificationRule(x => Verifications.Object.NotNull(x));
		}
		#endregion

		#region Methodes d'enregistrement

        public async override Task<Tuple<bool, long>> SaveAsync()
        {
		    // IsEditing picks update or add for toAddOrUpdate. The store's (bool, long) tuple is
		    // returned unchanged.
		    if (IsEditing)
                return await DataAccessService.Current.Depot_PaletteDataStore.UpdateEntityAsync(toAddOrUpdate);
            else
                return await DataAccessService.Current.Depot_PaletteDataStore.AddEntityAsync(toAddOrUpdate);
        }
		#endregion


	}
}
