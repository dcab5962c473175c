using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Services;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using ReactiveUI.Fody.Helpers;
using System.Collections.Generic;
using System.ComponentModel;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Members pieces ClientReload, Checks and Analysis of the customer order screen use and no piece declares: the
    /// customer's delivery addresses to propose, whether the lines grid can be edited, the sales
    /// contract lines and articles offered for selection, and the notification shown on an error.
    /// </summary>
    public partial class Commande_ClientEditItemViewModel
    {
        /// <summary>
        /// The delivery addresses of the picked customer (set by ReloadData).
        /// </summary>
        [Reactive] public List<Vue_Adresse_Entreprise_List> List_Adresse_Livraison_To_Propose { get; set; } = new List<Vue_Adresse_Entreprise_List>();

        /// <summary>
        /// The lines grid can be edited once both the depot and the customer are set.
        /// </summary>
        [Reactive] public bool IsEditableDatagrid { get; set; }

        /// <summary>
        /// Sales contract lines and articles offered for selection; each keeps when it was selected.
        /// </summary>
        public BindingList<SelectableObject<Vue_Detail_Contrat_Vente_List_Light>> Element_Available_Selected_ContratVente { get; set; } = new BindingList<SelectableObject<Vue_Detail_Contrat_Vente_List_Light>>();
        public BindingList<SelectableObject<Vue_Article_List_Light>> Element_Available_Selected_Article { get; set; } = new BindingList<SelectableObject<Vue_Article_List_Light>>();

        /// <summary>
        /// Shows a notification (title and message) in the application's flyout; the flyout has no
        /// icon nor colour, so those are not shown.
        /// </summary>
        protected void Notification(string title, string message, FontAwesome.Sharp.IconChar icon, System.Windows.Media.Brush brush)
        {
            FlyoutService.Current.ShowFlyout(title, message);
        }
    }
}
