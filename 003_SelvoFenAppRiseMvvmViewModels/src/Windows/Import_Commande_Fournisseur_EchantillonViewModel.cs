/*
 * Loads light article records once during construction and wraps each one as a selectable entry,
 * keeping only the articles of the order's supplier when that supplier is known.
 */
using System.ComponentModel;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Extensions;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Windows
{
	public class Import_Commande_Fournisseur_EchantillonViewModel : ObservableViewModel
	{
		[Reactive]
		public bool Result { get; set; }

		[Reactive]
		public BindingList<SelectableObject<Vue_Article_List_Light>> List { get; set; }

		/// <summary>
		/// Lists the articles of the order's supplier, to add them as samples to the order.
		/// </summary>
		public Import_Commande_Fournisseur_EchantillonViewModel(Commande_FournisseurEditItemViewModel commande) : base()
		{
		    Result = false;
		    List = new BindingList<SelectableObject<Vue_Article_List_Light>>();
		    // Wait blocks the constructor until the load ends, so List is final before
		    // EndConstructor runs; a load failure surfaces from Wait as an AggregateException.
		    Task.Run(async () =>
		    {
		        // Any missing link in the chain yields null, which turns the filter off: null
		        // keeps every article, while 5 keeps only those whose Fournisseur equals 5.
		        long? fournisseur = commande?.Fournisseur?.Value?.Identifiant;
		        var articles = await DataAccessService.Current.ArticleDataStore.GetLightItemsAsync();
		        // A null store result becomes an empty list.
		        List = new BindingList<SelectableObject<Vue_Article_List_Light>>((articles ?? new List<Vue_Article_List_Light>()).Where(x => fournisseur == null || x.Fournisseur == fournisseur).Select(x => new SelectableObject<Vue_Article_List_Light>(x)).ToList());
		    }).Wait();
		    EndConstructor();
		}

		public override void Dispose()
		{
			base.Dispose();
		}
	}
}
