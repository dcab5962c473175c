using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.Entities_Lists_Light;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Windows
{

    /// <summary>
    /// View model de gestion 
    /// </summary>
    public class Import_PaletteViewModel : ObservableViewModel
    {
        /// <summary>
        /// Set by the window when it closes; tells the caller whether to go on with the import.
        /// </summary>
        [Reactive]
        /// <summary>
        /// Variable d'état du résultat de la MessageBox 
        /// </summary>
        public bool Result { get; set; }

        [Reactive]
        public double? TotalSelected { get; set; }

        [Reactive]
        public System.ComponentModel.BindingList<SelectableObject<Vue_Palette_List_Light>> List { get; set; }

        public async Task RefreshTotalAsync()
        {
            // Task.Delay(0) is already completed, so the rest of the method runs synchronously on
            // the caller's thread.
            await Task.Delay(0);
            var c = List.Where(x => x.Selected);
            // With no line selected, TotalSelected goes back to null.
            if (c.Any()) TotalSelected = c.Sum(s=>s.Item.Quantite_Restante);
            else TotalSelected = null;
        }

      

        /// <summary>
        /// Lists the pallets offered (Item1); those also in Item2 start ticked. The total of the ticked
        /// pallets follows each tick.
        /// </summary>
        public Import_PaletteViewModel(Tuple<System.ComponentModel.BindingList<Vue_Palette_List_Light>, List<Vue_Palette_List_Light>> selectedpalettes) : base()
        {
            Result = false;
            var dejaSelectionnees = selectedpalettes?.Item2?.Select(x => x.Identifiant).ToList() ?? new List<long>();
            List = new System.ComponentModel.BindingList<SelectableObject<Vue_Palette_List_Light>>((selectedpalettes?.Item1?.ToList() ?? new List<Vue_Palette_List_Light>()).Select(x =>
            {
                var item = new SelectableObject<Vue_Palette_List_Light>(x);
                item.Selected = dejaSelectionnees.Contains(x.Identifiant);
                item.WhatToDoWhenSelectionChanged = RefreshTotalAsync;
                return item;
            }).ToList());
            Task.Run(async () => await RefreshTotalAsync()).Wait();
            EndConstructor();
        }

        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
