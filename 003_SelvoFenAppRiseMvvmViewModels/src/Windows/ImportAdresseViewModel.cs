using ReactiveUI.Fody.Helpers;

using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;
using System.ComponentModel;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Windows
{
    /// <summary>
    /// Dialog listing addresses to import; List is never created here, so the caller must set it
    /// before binding.
    /// </summary>
    public class ImportAdresseViewModel : ObservableViewModel
    {
        /// <summary>
        /// Stays false unless the dialog sets it on confirmation.
        /// </summary>
        [Reactive]
        public bool Result { get; set; }

        [Reactive]
        public BindingList<SelectableObject<Vue_Adresse_List>> List { get; set; }

        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
