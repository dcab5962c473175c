using ReactiveUI;
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.Entities_Lists;
using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Members the supplier order pieces (SupplierOrders, SupplierOrderLines) use: the order as its list row, the command that
    /// opens a screen of the main menu, and the watch on the selected line.
    /// </summary>
    public partial class Commande_ClientEditItemViewModel
    {
        /// <summary>
        /// The order as its list row: the row the form was opened with for an order being edited;
        /// null for a new order.
        /// </summary>
        private Vue_Commande_Client_List commandeclient => AssociatedItem as Vue_Commande_Client_List;

        /// <summary>
        /// Opens the main menu's screen of the entry given (after the supplier orders are made,
        /// their list).
        /// </summary>
        public ReactiveCommand<MainMenuItemViewModel, Unit> OpenCurrentStateLogistiqueCmdBtoBShortcutActionCommand { get; private set; }

        protected override void InitializeMoreCommands()
        {
            base.InitializeMoreCommands();
            OpenCurrentStateLogistiqueCmdBtoBShortcutActionCommand = Command.CreateFromTask<MainMenuItemViewModel>(x => x.OpenAsync(), this);
            Import_ContenuCommand = Command.Create<Object>(x => Import_ContenuCommandAsync(), this);
            Delete_LigneCommand = Command.Create<Object>(x => Delete_Ligne(), this);
        }

        /// <summary>
        /// Runs the action with the selected line each time another line is selected; with
        /// change_object, also at once with the line selected now. The names give the path the
        /// selection takes in the lines' grid (the grid's selected object, the grid, its selected
        /// item); on this form that selection is Detail_Commande_Clients_Selected. The watch ends
        /// with the form.
        /// </summary>
        public Task Articles_Detail_Selected_Has_Changed_ObservableForProperty(Func<Detail_Commande_ClientItemViewModel, Task> action, bool change_object, params string[] propertyNames)
        {
            AddToWhenAnys(this.WhenAnyValue(x => x.Detail_Commande_Clients_Selected)
                .Skip(change_object ? 0 : 1)
                .Where(x => x != null)
                .Subscribe(async x => await action(x)));
            return Task.CompletedTask;
        }
    }
}
