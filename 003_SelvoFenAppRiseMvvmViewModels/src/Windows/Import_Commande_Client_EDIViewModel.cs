/*
 * Shows the given contract lines as selectable items and lets at most one stay ticked. Each item
 * calls ControlSelectionUniqueAsync whenever its selection changes. When a second line gets
 * ticked, the user sees a message and every line is unticked, so the choice starts over.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Services;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Extensions;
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
    public class Import_Commande_Client_EDIViewModel : ObservableViewModel
    {
        [Reactive]
        /// <summary>
        /// Variable d'état du résultat de la MessageBox 
        /// </summary>
        public bool Result { get; set; }

    
        [Reactive]
        public System.ComponentModel.BindingList<SelectableObject<Vue_Detail_Contrat_Vente_List_Light>> List { get; set; }

        public async Task ControlSelectionUniqueAsync() {
            await Task.Delay(0);
            // Zero or one ticked line is accepted as is; only two or more trigger the reset.
            if(List.Count(x=>x.Selected)>1)
            {
                MessageBoxService.Current.ShowMessageBoxInformation("Merci de ne sélectionner qu'une seule ligne",true);
                // Sets Selected to false on every item, not just the newest, so no line remains
                // ticked.
                List.OrderByDescending(x=>x.dateTimeSelection).ForEach(x=>x.Selected = false);
            }
        }

     

        /// <summary>
        /// Lists the contract lines given by the opener; only one may be chosen.
        /// </summary>
        public Import_Commande_Client_EDIViewModel(List<Vue_Detail_Contrat_Vente_List_Light> detailscontrat) : base()
        {
            Result = false;
            // A null list gives an empty selection list. No line starts ticked.
            List = new System.ComponentModel.BindingList<SelectableObject<Vue_Detail_Contrat_Vente_List_Light>>((detailscontrat ?? new List<Vue_Detail_Contrat_Vente_List_Light>()).Select(x =>
            {
                var item = new SelectableObject<Vue_Detail_Contrat_Vente_List_Light>(x);
                // Every item shares the same callback, so any tick change re-checks the whole
                // list.
                item.WhatToDoWhenSelectionChanged = ControlSelectionUniqueAsync;
                return item;
            }).ToList());
            EndConstructor();
        }

        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
