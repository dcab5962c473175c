/*
 * Loads article records once during construction and wraps each one as a selectable entry for a
 * purchase contract, blocking until the load ends before EndConstructor runs.
 */
using System.ComponentModel;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;
using ReactiveUI.Fody.Helpers;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Windows
{
	public class Import_Contrat_AchatViewModel : ObservableViewModel
	{
		[Reactive]
		public bool Result { get; set; }

		[Reactive]
		public BindingList<SelectableObject<Vue_Article_List>> List { get; set; }



		/// <summary>
		/// Lists the articles of the contract's supplier, to add them to the purchase contract.
		/// </summary>
		public Import_Contrat_AchatViewModel(Contrat_AchatEditItemViewModel contrat) : base()
		{
		    Result = false;
		    // This is a placeholder list; the background load replaces the whole instance rather
		    // than filling this one.
		    List = new BindingList<SelectableObject<Vue_Article_List>>();
		    Task.Run(async () =>
		    {
		        var fournisseur = contrat?.Fournisseur?.Value;
		        // With a supplier, only that supplier's articles are fetched through the supplier
		        // store; without one, every view item of the article store is fetched.
		        var articles = fournisseur != null
		            ? await DataAccessService.Current.FournisseurDataStore.GetArticlesAsync(fournisseur)
		            : await DataAccessService.Current.ArticleDataStore.GetViewItemsAsync(false);
		        // A null result becomes an empty list.
		        List = new BindingList<SelectableObject<Vue_Article_List>>((articles ?? new List<Vue_Article_List>()).Select(x => new SelectableObject<Vue_Article_List>(x)).ToList());
		    }).Wait();
		    EndConstructor();
		}

		public override void Dispose()
		{
			base.Dispose();
		}
	}
}
