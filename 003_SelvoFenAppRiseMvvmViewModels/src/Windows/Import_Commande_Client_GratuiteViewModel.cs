using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Services;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Extensions;
using ReactiveUI.Fody.Helpers;

using System;
using System.ComponentModel;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Windows
{
    /// <summary>
    /// Dialog state for choosing articles for a free customer order; Result stays false unless
    /// confirmed.
    /// </summary>
    public class Import_Commande_Client_GratuiteViewModel : ObservableViewModel, IDisposable
    {
        #region Properties

        [Reactive] public bool Result { get; set; } = false;
        [Reactive] public BindingList<SelectableObject<Vue_Article_List_Light>> List { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Disposal is left entirely to the base class.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
        }

        #endregion
    }
}
