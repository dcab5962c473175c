/*
 * Fills a bindable list of selectable article rows for a choice window, fetched from the shared
 * data access service and filtered on two flags before EndConstructor runs.
 */
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;

using ReactiveUI.Fody.Helpers;

using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Services;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Windows
{
    public class Choix_Details_TarifViewModel : ObservableViewModel
    {
        [Reactive]
        public bool Result { get; set; }

        [Reactive]
        public BindingList<SelectableObject<Vue_Article_List>> List { get; set; }

        public Choix_Details_TarifViewModel() : base()
        {
            Result = false;
            List = new BindingList<SelectableObject<Vue_Article_List>>();
            // Wait blocks the constructor until the fetch and filtering finish; rows need
            // Secteur_Tarif true, with null counting as false through GetValueOrDefault, and
            // IsNotMarchandise false.
            Task.Run(async () =>
            {
                (await DataAccessService.Current.ArticleDataStore.GetViewItemsAsync())
                .Where(x => x.Secteur_Tarif.GetValueOrDefault())
                .Where(x => !x.IsNotMarchandise)
                .ForEach(x => List.TryToAdd(new SelectableObject<Vue_Article_List>(x)));
            }).Wait();
            EndConstructor();
        }

        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
