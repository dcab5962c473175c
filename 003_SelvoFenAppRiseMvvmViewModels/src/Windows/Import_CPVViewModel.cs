using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;
using ReactiveUI.Fody.Helpers;
using System.Collections.Generic;
using System.ComponentModel;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Windows
{
    /// <summary>
    /// Selectable list of goods for import; Result holds the dialog outcome.
    /// </summary>
    public class Import_CPVViewModel : ObservableViewModel
    {
        [Reactive]
        public bool Result { get; set; }

        /// <summary>
        /// BindingList so the view sees items added, removed or reset.
        /// </summary>
        [Reactive]
        public BindingList<SelectableObject<Vue_Article_List>> List { get; set; }

        #region Overrides handling

        /// <summary>
        /// Disposes the object.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
        }

        #endregion Overrides handling
    }
}
