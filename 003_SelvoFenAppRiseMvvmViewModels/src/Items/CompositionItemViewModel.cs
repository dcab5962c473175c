/*
 * Reactive item view model for one row of the composition list view; the row belongs to an article
 * whose key is held in Article. GetItemsAsync and GetItemAsync read rows from the composition data
 * store and wrap each one in a new instance. Every initialization override only awaits the
 * matching base step, so this class adds no list loading or key resolution. ToCompositionEntity
 * copies the current property values into a new Composition entity without calling the data store.
 */
using DynamicData;
using FontAwesome.Sharp;
using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
	public class CompositionItemViewModel : ObservableItemViewModel<Vue_Composition_List, Entities.Composition>
	{
		#region Datagrid
		public static async Task<IEnumerable<CompositionItemViewModel>> GetItemsAsync()
		{
			IEnumerable<Vue_Composition_List> viewItems = await DataAccessService.Current.CompositionDataStore.GetViewItemsAsync(false);

			// Deferred Select: the view models are created only when the result is enumerated, and
			// again on each enumeration.
			return viewItems.Select(x =>
			{
				return new CompositionItemViewModel(x);
			});
		}

		public static async Task<CompositionItemViewModel> GetItemAsync(long identifiant)
		{
			Vue_Composition_List viewItem = await DataAccessService.Current.CompositionDataStore.GetViewItemAsync(identifiant, false);

			// An identifier with no matching row returns null instead of a view model.
			if (viewItem != null)
			{
				return new CompositionItemViewModel(viewItem);
			}

			return null;
		}

		/// <summary>
		/// Passes null to the base as the source row.
		/// </summary>
		public CompositionItemViewModel()
		: base(null)
		{
			EndConstructor();
		}

		public CompositionItemViewModel(Vue_Composition_List item)
		: base(item)
		{
			EndConstructor();
		}

		[Reactive]
		public long Identifiant { get; set; }

		[Reactive]
		public string Libelle { get; set; }

		[Reactive]
		public string Origines { get; set; }

		/// <summary>
		/// Pourcentage is held as text rather than a number and is copied into the entity as-is.
		/// </summary>
		[Reactive]
		public string Pourcentage { get; set; }

		[Reactive]
		public string Libelle_En { get; set; }

		[Reactive]
		public string Origines_En { get; set; }

		[Reactive]
		public bool Allergene { get; set; }

		[Reactive]
		public bool MP_Principale { get; set; }

		[Reactive]
		public long Article { get; set; }

		#endregion

		#region Initialisation

		/// <summary>
		/// No extra lists are loaded; this override and the following ones only await the base
		/// step.
		/// </summary>
		public override async Task Initialize_0_LoadListsAsync()
		{
			#region Initialize Load List Service

			await base.Initialize_0_LoadListsAsync();

			#endregion
		}

		public override async Task Initialize_1_FKAsync(Vue_Composition_List item)
		{
			#region Initialize FK

			await base.Initialize_1_FKAsync(item);

			#endregion
		}

		public override async Task Initialize_2_NNAsync(Vue_Composition_List item)
		{
			#region Initialize NN properties

			await base.Initialize_2_NNAsync(item);

			#endregion
		}

		public override async Task Initialize_3_WhenAnyAsync(Vue_Composition_List item)
		{
			#region Initialize When Any Properties

			await base.Initialize_3_WhenAnyAsync(item);

			#endregion
		}

		public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Vue_Composition_List item)
		{
			#region Initialize FromEntitySpecifics_AfterInitiateWhenAny

			await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);

			#endregion
		}

		#endregion

		#region Methods

		/// <summary>
		/// Builds the entity from the nine current property values, so any edits made on this view
		/// model are carried over; the zero delay completes at once, and no I/O takes place.
		/// </summary>
		public async Task<Entities.Composition> ToCompositionEntity()
		{
			await Task.Delay(0);

			return new Entities.Composition()
			{
				Identifiant = Identifiant,
				Libelle = Libelle,
				Origines = Origines,
				Libelle_En = Libelle_En,
				Origines_En = Origines_En,
				Pourcentage = Pourcentage,
				Article = Article,
				Allergene = Allergene,
				MP_Principale = MP_Principale
			};
		}
		#endregion
	}
}
