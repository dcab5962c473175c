/*
 * Presents the addresses handed in by the opener as selectable rows in a bindable list, with
 * Result starting false.
 */
using ReactiveUI.Fody.Helpers;

using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;
using System.ComponentModel;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Windows
{
    public class ImportAdresseViewModel : ObservableViewModel
    {
        [Reactive]
        public bool Result { get; set; }

        [Reactive]
        public BindingList<SelectableObject<Vue_Adresse_List>> List { get; set; }

        /// <summary>
        /// Lists the addresses given by the opener (Item2); Item1 is the supplier they belong to.
        /// </summary>
        public ImportAdresseViewModel(Tuple<Vue_Fournisseur_List, ObservableCollection<Vue_Adresse_List>> tuple) : base()
        {
            Result = false;
            // A null tuple or a null Item2 yields an empty list, and each address gets its own
            // SelectableObject wrapper; ToList copies the wrapped rows, so later adds or removals
            // on the caller's collection do not reach List.
            List = new BindingList<SelectableObject<Vue_Adresse_List>>((tuple?.Item2 ?? new ObservableCollection<Vue_Adresse_List>()).Select(x => new SelectableObject<Vue_Adresse_List>(x)).ToList());
            EndConstructor();
        }

        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
