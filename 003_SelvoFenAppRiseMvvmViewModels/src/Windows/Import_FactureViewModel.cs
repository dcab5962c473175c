using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;
using ReactiveUI.Fody.Helpers;

using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Windows
{
    /// <summary>
    /// Dialog state for picking customer invoices; Result starts false, so closing without
    /// confirming reads as a cancel.
    /// </summary>
    public class Import_FactureViewModel : ObservableViewModel, IDisposable
    {
        #region Properties

        [Reactive] public bool Result { get; set; } = false;
        /// <summary>
        /// Set by the caller; a BindingList raises change events when an entry is added or removed,
        /// so the bound view stays in step.
        /// </summary>
        [Reactive] public BindingList<SelectableObject<Vue_Facture_Client_List>> List { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Only defers to the base class; the List is not cleared here.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
        }

        #endregion
    }

    /// <summary>
    /// Same shape as the invoice dialog, holding customer credit notes instead.
    /// </summary>
    public class Import_AvoirViewModel : ObservableViewModel, IDisposable
    {
        #region Properties

        [Reactive] public bool Result { get; set; } = false;
        [Reactive] public BindingList<SelectableObject<Vue_Avoir_Client_List>> List { get; set; }

        #endregion

        #region Public Methods

        public override void Dispose()
        {
            base.Dispose();
        }

        #endregion
    }
}
