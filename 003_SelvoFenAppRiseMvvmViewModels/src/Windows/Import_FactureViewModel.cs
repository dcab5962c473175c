/*
 * Two view models share one pattern: each wraps rows supplied by the opener in SelectableObject
 * items for a selectable BindingList. Neither queries a data store. Only Item2 of the constructor
 * tuple is read, and Item1 is ignored. The list is complete before EndConstructor runs. Result
 * starts false and is left for the caller to set.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;
using ReactiveUI.Fody.Helpers;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Windows
{
    public class Import_FactureViewModel : ObservableViewModel, IDisposable
    {
        #region Properties

        [Reactive] public bool Result { get; set; } = false;
        [Reactive] public BindingList<SelectableObject<Vue_Facture_Client_List>> List { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Lists the invoices given by the opener (Item2); Item1 holds the clients they were taken
        /// from.
        /// </summary>
        public Import_FactureViewModel(Tuple<List<Vue_Client_List>, List<Vue_Facture_Client_List>> param) : base()
        {
            Result = false;
            // A null tuple or a null Item2 yields an empty list. Rows keep their order, and no
            // filter is applied here, unlike the article import.
            List = new BindingList<SelectableObject<Vue_Facture_Client_List>>((param?.Item2 ?? new List<Vue_Facture_Client_List>()).Select(x => new SelectableObject<Vue_Facture_Client_List>(x)).ToList());
            EndConstructor();
        }

        #endregion

        #region Public Methods

        public override void Dispose()
        {
            base.Dispose();
        }

        #endregion
    }

    /// <summary>
    /// Mirrors Import_FactureViewModel for credit-note rows. It has the same null handling, and
    /// Result is managed by the caller in the same way.
    /// </summary>
    public class Import_AvoirViewModel : ObservableViewModel, IDisposable
    {
        #region Properties

        [Reactive] public bool Result { get; set; } = false;
        [Reactive] public BindingList<SelectableObject<Vue_Avoir_Client_List>> List { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Lists the credit notes given by the opener (Item2); Item1 holds the clients they were
        /// taken from.
        /// </summary>
        public Import_AvoirViewModel(Tuple<List<Vue_Client_List>, List<Vue_Avoir_Client_List>> param) : base()
        {
            Result = false;
            // Every credit note in Item2 is wrapped in the given order. A null param or Item2
            // gives an empty list rather than an exception.
            List = new BindingList<SelectableObject<Vue_Avoir_Client_List>>((param?.Item2 ?? new List<Vue_Avoir_Client_List>()).Select(x => new SelectableObject<Vue_Avoir_Client_List>(x)).ToList());
            EndConstructor();
        }

        #endregion

        #region Public Methods

        public override void Dispose()
        {
            base.Dispose();
        }

        #endregion
    }
}
