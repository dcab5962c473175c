/*
 * Lets the user pick one inventory entry from those whose Etat is false, and closes the window on
 * that pick. Result starts false and becomes true only when the selection changes after
 * construction. The caller reads Result once Close has run.
 */
using SelvoFen.App.Rise.Mvvm.Extensions;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Services;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Strings.Enums;
using SelvoFen.Strings.Helpers;
using ReactiveUI;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Windows
{
    public class Selection_InventaireViewModel : ObservableViewModel
    {
        #region Public Properties

        [ReactiveUI.Fody.Helpers.Reactive]
        public bool Result { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public System.ComponentModel.BindingList<Entities_Lists.Vue_Inventaire_List> List_Inventaire { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public Entities_Lists.Vue_Inventaire_List Inventaire_Selected { get; set; }

        public System.Action Close;
        #endregion Public Properties

        #region Constructors

        public Selection_InventaireViewModel(object nothingToSet) : base()
        {
            Result = false;
            List_Inventaire = new(); //init with Default value to prevent Expression going wrong

            // Skip(1) ignores the value emitted at subscription, so setting the initial selection
            // does not close the window; Close must already be assigned when a real pick arrives.
            this.WhenAnyValue(x => x.Inventaire_Selected)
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
            IsLoading = true;
            // The ?. makes List_Inventaire null when the store returns null; otherwise the list
            // holds only entries whose Etat is false.
            List_Inventaire = (await Services.DataAccessService.Current.InventaireDataStore.GetViewItemsAsync())?.Where(x => !x.Etat!).AsBindingList();
            
        }

        public override void Dispose()
        {
           
            base.Dispose();
        }
    }
}
