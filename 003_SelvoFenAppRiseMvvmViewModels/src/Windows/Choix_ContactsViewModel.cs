/*
 * Backs a contact-picking window. The constructor loads one company's contacts as selectable
 * wrappers into List and starts with Result false. Only contacts not flagged Parti and having a
 * non-empty email are kept, and those whose Service equals 2 come preselected.
 */
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Services;
using SelvoFen.Extensions;
using ReactiveUI.Fody.Helpers;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Windows
{
    public class Choix_ContactsViewModel : ObservableViewModel
    {
        [Reactive]
        public bool Result { get; set; }

        [Reactive]
        public BindingList<SelectableObject<Entities_Lists.Vue_Contact_List>> List { get; set; }

        /// <summary>
        /// Lists the contacts of the company before the window shows them.
        /// </summary>
        public Choix_ContactsViewModel(long? entreprise) : base()
        {
            Result = false;
            List = new BindingList<SelectableObject<Entities_Lists.Vue_Contact_List>>();
            // Wait blocks the constructor until loading ends, so the window receives a filled
            // list. A null entreprise reaches the data store as 0.
            Task.Run(async () => await LoadDatasAsync(entreprise)).Wait();
            EndConstructor();
        }

        public override void Dispose()
        {
            base.Dispose();
        }
        public async Task LoadDatasAsync(long? entreprise = null)
        {
            (await DataAccessService.Current.EntrepriseDataStore.GetContactsWithIdEntrepriseAsync(entreprise.GetValueOrDefault())).Where(x => !x.Parti && (x.Email ?? string.Empty) != string.Empty).ForEach(x =>
            {
                SelectableObject<Entities_Lists.Vue_Contact_List> item = new SelectableObject<Entities_Lists.Vue_Contact_List>(x);
                if (x.Service == 2)
                    item.Selected = true;
                List.TryToAdd(item);
            });
        }
    }
}
