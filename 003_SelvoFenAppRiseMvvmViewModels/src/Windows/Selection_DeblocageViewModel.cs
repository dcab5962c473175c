/*
 * Lists the financial release entries that have a positive balance, narrowed to one dollar
 * envelope when a reservation is given, and closes the window as soon as the user picks one. The
 * constructor wires the selection observer and Initialize loads the list. The caller reads Result
 * after Close to learn whether a pick was made.
 */
using SelvoFen.App.Rise.Mvvm.Extensions;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Strings.Enums;
using SelvoFen.Strings.Helpers;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Windows
{
    public class Selection_DeblocageViewModel : ObservableViewModel
    {
        #region Public Properties

        [ReactiveUI.Fody.Helpers.Reactive]
        public bool Result { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public System.ComponentModel.BindingList<Entities_Lists.Vue_Deblocage_Financier_Enveloppe_List> List { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public Entities_Lists.Vue_Deblocage_Financier_Enveloppe_List List_Selected { get; set; }
        public Entities_Lists.Vue_Reservation_Dollar_List resa { get; set; }
        /// <summary>
        /// The window must assign this before the selection first changes, because the subscription
        /// calls it directly.
        /// </summary>
        public System.Action Close;
        #endregion Public Properties

        #region Constructors

        public Selection_DeblocageViewModel(Entities_Lists.Vue_Reservation_Dollar_List _resa) : base()
        {
            Result = false;
            resa = _resa;
            List = new(); //init with Default value to prevent Expression going wrong

            // Skip(1) drops the value that WhenAnyValue emits on subscription, so only a later
            // change of List_Selected counts as a choice.
            this.WhenAnyValue(x => x.List_Selected)
                .Skip(1)
                .Subscribe(x => {
                    Result = true;
                    Close();
                });
            EndConstructor();
        }
        #endregion Constructors

        protected override async Task Initialize()
        {
            // Entries whose Solde is zero or below are dropped. With no reservation, every other
            // entry is kept; otherwise only entries whose Enveloppe_Dollar matches the reservation
            // are kept. A null result from the store becomes an empty list.
            List = (await Services.DataAccessService.Current.Deblocage_Financier_EnveloppeDataStore.GetViewItemsAsync())?.Where(x => x.Solde > 0 ? resa is null ?  true:x.Enveloppe_Dollar == resa.Enveloppe_Dollar: false).AsBindingList() ?? new System.ComponentModel.BindingList<Entities_Lists.Vue_Deblocage_Financier_Enveloppe_List>();
            
        }

        public override void Dispose()
        {
           
            base.Dispose();
        }
    }
}
