using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Services;
using SelvoFen.Entities_Lists;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Windows
{
    /// <summary>
    /// Lists the contacts of a client, a supplier or a carrier, each one selectable, so that their
    /// mail addresses can be added to a complaint. The filter holds the client, supplier and
    /// carrier ids (the first one given is used) and whether every contact is listed instead.
    /// The opener reads the selected rows of List once Result is true.
    /// </summary>
    public class Import_MailsViewModel : ObservableViewModel
    {
        [Reactive]
        public bool Result { get; set; }

        [Reactive]
        public BindingList<SelectableObject<Vue_Contact_List>> List { get; set; }

        public Import_MailsViewModel(Tuple<long?, long?, long?, bool> filter) : base()
        {
            Result = false;
            List = new BindingList<SelectableObject<Vue_Contact_List>>();

            Task.Run(async () =>
            {
                long? entreprise = filter?.Item1 ?? filter?.Item2 ?? filter?.Item3;
                IEnumerable<Vue_Contact_List> contacts;
                if ((filter?.Item4 ?? false) || entreprise == null)
                {
                    contacts = await DataAccessService.Current.ContactDataStore.GetViewItemsAsync(false);
                }
                else
                {
                    contacts = await DataAccessService.Current.ContactDataStore.GetContactsOfEntrepriseAsync(entreprise);
                }
                // Only contacts with a mail address can be added.
                List = new BindingList<SelectableObject<Vue_Contact_List>>((contacts ?? new List<Vue_Contact_List>()).Where(x => !string.IsNullOrEmpty(x.Email)).Select(x => new SelectableObject<Vue_Contact_List>(x)).ToList());
            }).Wait();

            EndConstructor();
        }

        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
