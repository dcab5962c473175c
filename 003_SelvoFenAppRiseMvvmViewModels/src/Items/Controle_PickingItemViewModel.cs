/*
 * Wraps one row of the picking-control list view as a reactive item view model over the
 * Controle_Picking entity. Each column of the row is a [Reactive] auto-property, which
 * ReactiveUI.Fody weaves so that setting it raises change notification. Both constructors defer to
 * the base class and then call EndConstructor. The five numbered initialize overrides only await
 * the base implementation, so the type adds nothing to those stages.
 */
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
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
	public class Controle_PickingItemViewModel : ObservableItemViewModel<Vue_Controle_Picking_List, Controle_Picking>
	{
		#region Properties

		/// <summary>
		/// Every property below is woven by ReactiveUI.Fody, so a bound view sees each assignment
		/// without hand-written setters.
		/// </summary>
		[Reactive]
		public long Identifiant { get; set; }
		[Reactive]
		public long Point_Proprete_Entrepot { get; set; }
		[Reactive]
		public string Adresse_Depot_Libelle { get; set; }
		[Reactive]
		public string SSCC { get; set; }
		[Reactive]
		public string Article { get; set; }
		/// <summary>
		/// The package quantities are nullable doubles, so a missing value stays null and is not
		/// read as zero. QTE_RESTANTE and Nb_Palette_Sol are held as strings.
		/// </summary>
		[Reactive]
		public double? QTE_PICKING_COLIS { get; set; }
		[Reactive]
		public string QTE_RESTANTE { get; set; }
		[Reactive]
		public double? QTE_RESTANTE_COLIS { get; set; }
		[Reactive]
		public double? QTE_RESTANTE_COLIS_CONSTATE { get; set; }
		[Reactive]
		public string Commande_Client { get; set; }
		[Reactive]
		public string Nb_Palette_Sol { get; set; }
		[Reactive]
		public string Client { get; set; }
		[Reactive]
		public string Transporteur { get; set; }
		[Reactive]
		public string Commentaire { get; set; }
		[Reactive]
	    public long Palette { get; set; }

		#endregion

		#region Constructor

		public Controle_PickingItemViewModel()
		  : base()
		{
			// EndConstructor runs last, after the base constructor has finished.
			EndConstructor();
		}

		/// <summary>
		/// This is the constructor that receives a list-view row, and it passes the row straight to
		/// the base.
		/// </summary>
		public Controle_PickingItemViewModel(Vue_Controle_Picking_List item)
			: base(item)
		{
		    EndConstructor();
        }
		#endregion

		#region Initialize

		#region 0 - LoadLists

		/// <summary>
		/// This stage and the four after it only await the base, so any step specific to this type
		/// would be added before or after that await.
		/// </summary>
		public override async Task Initialize_0_LoadListsAsync()
		{
			await base.Initialize_0_LoadListsAsync();
		}

		#endregion

		#region 1 - FK


		public override async Task Initialize_1_FKAsync(Vue_Controle_Picking_List item)
		{
			await base.Initialize_1_FKAsync(item);
		}

		#endregion

		#region 2 - N:N


		public override async Task Initialize_2_NNAsync(Vue_Controle_Picking_List item)
		{
			await base.Initialize_2_NNAsync(item);
		}

		#endregion

		#region 3 - WhenAny


		public override async Task Initialize_3_WhenAnyAsync(Vue_Controle_Picking_List item)
		{
			await base.Initialize_3_WhenAnyAsync(item);
		}

		#endregion

		#region 4 - FromEntitySpecifics_AfterInitiateWhenAny


		public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Vue_Controle_Picking_List item)
		{
			await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);
		}

		#endregion

		#endregion
	}
}
