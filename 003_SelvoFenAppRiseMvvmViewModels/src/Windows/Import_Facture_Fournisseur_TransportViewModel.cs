/*
 * Offers one carrier's transport orders that are not invoiced yet as unselected rows. The
 * constructor blocks until they are loaded, so List is filled before EndConstructor runs;
 * SelectAllAsync and UnselectAllAsync tick or untick the rows they are given.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Services;
using SelvoFen.Entities_Lists;
using ReactiveUI.Fody.Helpers;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Windows
{
    /// <summary>
    /// Selectable transport orders of one carrier that are not invoiced yet, used to build a
    /// carrier invoice. The opener reads the selected rows of List once Result is true.
    /// </summary>
    public class Import_Facture_Fournisseur_TransportViewModel : ObservableViewModel
    {
        [Reactive]
        public bool Result { get; set; }

        [Reactive]
        public Vue_Transporteur_List Transporteur { get; set; }

        [Reactive]
        public BindingList<SelectableObject<Vue_Ordre_Transport_List>> List { get; set; }

        public Import_Facture_Fournisseur_TransportViewModel(Vue_Transporteur_List transporteur) : base()
        {
            // Stays false until the window sets it; the opener reads the selection only when it is
            // true.
            Result = false;
            Transporteur = transporteur;
            List = new BindingList<SelectableObject<Vue_Ordre_Transport_List>>();

            // With no carrier the store is not queried and List stays empty.
            if (transporteur != null)
            {
                Task.Run(async () =>
                {
                    var ordres = await DataAccessService.Current.TransporteurDataStore.GetOrdre_TransportsNonFacturesAsync(transporteur);
                    // A null result gives an empty list; each order becomes one unselected row.
                    List = new BindingList<SelectableObject<Vue_Ordre_Transport_List>>((ordres ?? new List<Vue_Ordre_Transport_List>()).Select(x => new SelectableObject<Vue_Ordre_Transport_List>(x)).ToList());
                }).Wait();
            }

            EndConstructor();
        }

        /// <summary>
        /// The sender is not used; only the given rows change.
        /// </summary>
        public async Task SelectAllAsync(object sender, IEnumerable<ISelectableObject> list)
        {
            // Completes at once, so the selection runs synchronously.
            await Task.Delay(0);
            SelectAll(list);
        }

        public async Task UnselectAllAsync(object sender, IEnumerable<ISelectableObject> list)
        {
            await Task.Delay(0);
            UnselectAll(list);
        }

        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
