/*
 * Loads the clients returned for one article id and wraps each one as a selectable entry, blocking
 * the constructor until the load ends so that List is complete before EndConstructor runs.
 */
using System.ComponentModel;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;
using NLog;
using ReactiveUI.Fody.Helpers;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Windows
{
	public class Import_Email_ClientViewModel : ObservableViewModel
	{
		[Reactive]
		public bool Result { get; set; }

		[Reactive]
		public BindingList<SelectableObject<Vue_Client_List>> List { get; set; }

		/// <summary>
		/// Lists the clients that use the article, to choose who receives its updated sheet.
		/// </summary>
		public Import_Email_ClientViewModel(long? idarticle) : base()
		{
		    // Starts false, and nothing in this class changes it.
		    Result = false;
		    List = new BindingList<SelectableObject<Vue_Client_List>>();
		    Task.Run(async () =>
		    {
		        // A null idarticle is passed as 0, so the store is still queried rather than
		        // skipped.
		        var clients = await DataAccessService.Current.ClientDataStore.GetClientsUsingArticleAsync(idarticle.GetValueOrDefault());
		        // A null result becomes an empty list, which leaves nothing to select.
		        List = new BindingList<SelectableObject<Vue_Client_List>>((clients ?? new List<Vue_Client_List>()).Select(x => new SelectableObject<Vue_Client_List>(x)).ToList());
		    }).Wait();
		    EndConstructor();
		}

		public override void Dispose()
		{
			base.Dispose();
		}
	}
}
