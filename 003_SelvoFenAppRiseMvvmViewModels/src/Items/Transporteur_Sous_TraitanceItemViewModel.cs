/*
 * Wraps a subcontracting link row, with an identifier, a subcontractor name and a carrier key, as
 * a reactive item view model over the Transporteur_Sous_Traitance entity. The static loaders read
 * view rows from the Transporteur_Sous_TraitanceDataStore of DataAccessService.Current and wrap
 * each row in a new instance. ToTransporteur_Sous_TraitanceEntity goes the other way and builds a
 * fresh entity from the current property values. The constructors and the numbered initialize
 * stages only defer to the base class and then call EndConstructor.
 */
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
	public class Transporteur_Sous_TraitanceItemViewModel : ObservableItemViewModel<Vue_Transporteur_Sous_Traitance_List, Transporteur_Sous_Traitance>
	{
		#region Properties

		[Reactive]
		public long Identifiant { get; set; }
		[Reactive]
		public string Sous_Traitant { get; set; }
		/// <summary>
		/// Transporteur holds a numeric key, not a name, and it is copied as-is into the entity.
		/// </summary>
		[Reactive]
        public long Transporteur { get; set; }

		#endregion

		#region Constructor

		public Transporteur_Sous_TraitanceItemViewModel()
		  : base()
		{
			EndConstructor();
		}

		public Transporteur_Sous_TraitanceItemViewModel(Vue_Transporteur_Sous_Traitance_List item)
			: base(item)
		{
		    EndConstructor();
        }
		#endregion

		#region Initialize

		#region 0 - LoadLists

		/// <summary>
		/// This stage and the four after it only await the base implementation.
		/// </summary>
		public override async Task Initialize_0_LoadListsAsync()
		{
			await base.Initialize_0_LoadListsAsync();
		}

		#endregion

		#region 1 - FK


		public override async Task Initialize_1_FKAsync(Vue_Transporteur_Sous_Traitance_List item)
		{
			await base.Initialize_1_FKAsync(item);
		}

		#endregion

		#region 2 - N:N


		public override async Task Initialize_2_NNAsync(Vue_Transporteur_Sous_Traitance_List item)
		{
			await base.Initialize_2_NNAsync(item);
		}

		#endregion

		#region 3 - WhenAny


		public override async Task Initialize_3_WhenAnyAsync(Vue_Transporteur_Sous_Traitance_List item)
		{
			await base.Initialize_3_WhenAnyAsync(item);
		}

		#endregion

		#region 4 - FromEntitySpecifics_AfterInitiateWhenAny


		public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Vue_Transporteur_Sous_Traitance_List item)
		{
			await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);
		}

		#endregion

		#endregion

		#region Chargement des items

		/// <summary>
		/// The Select is deferred, so a new set of view models is built each time the returned
		/// sequence is enumerated. Call ToList on it if the same instances must be reused. The
		/// argument false is passed to GetViewItemsAsync unchanged.
		/// </summary>
		public static async Task<IEnumerable<Transporteur_Sous_TraitanceItemViewModel>> GetItemsAsync()
		{
			return (await DataAccessService.Current.Transporteur_Sous_TraitanceDataStore.GetViewItemsAsync(false)).Select(x => new Transporteur_Sous_TraitanceItemViewModel(x));
		}
		public static async Task<Transporteur_Sous_TraitanceItemViewModel> GetItemAsync(long identifiant)
		{
			// The identifier is passed to the store unchanged.
			var result = await DataAccessService.Current.Transporteur_Sous_TraitanceDataStore.GetViewItemAsync(identifiant);
			// When no row comes back, the method returns null instead of wrapping it, so callers
			// must check for null.
			return result == null ? null : new Transporteur_Sous_TraitanceItemViewModel(result);
		}

		#endregion

        #region ToEntity

        public async Task<Transporteur_Sous_Traitance> ToTransporteur_Sous_TraitanceEntity()
        {
            // Task.Delay(0) returns a task that is already complete, so the method runs
            // synchronously while keeping an async signature.
            await Task.Delay(0);

            // Only these three properties are copied. A property added to the view model must also
            // be added here, or it will not reach the entity.
            return new Transporteur_Sous_Traitance()
            {
                Identifiant = Identifiant
                , Sous_Traitant = Sous_Traitant
                , Transporteur = Transporteur
            };
        }
        #endregion

	}
}
