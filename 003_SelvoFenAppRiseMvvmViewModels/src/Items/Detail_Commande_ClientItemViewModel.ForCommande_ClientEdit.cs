using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Members of an order line that the order's edit view model (EDI import, totals, contract
    /// checks) and the line's pieces LoadsAndTotals (totals and VAT) and DeliveryAndDlc (delivery and DLC tranche) read
    /// and write.
    /// </summary>
    public partial class Detail_Commande_ClientItemViewModel
    {
        #region Totals and VAT (LoadsAndTotals, Commande_ClientEditItemViewModel.Recalculation)
        [Reactive] public double? Remise_Cdg { get; set; }
        [Reactive] public double? Remise_Plateforme { get; set; }
        /// <summary>
        /// Identifier of the VAT rate of the line.
        /// </summary>
        [Reactive] public long? TVA { get; set; }
        /// <summary>
        /// Rate set on the line beforehand; it wins over the looked-up one.
        /// </summary>
        [Reactive] public double? Valeur_TVA { get; set; }
        [Reactive] public double? Total_HT { get; set; }
        [Reactive] public double? Total_TVA { get; set; }
        [Reactive] public double? Total_TTC { get; set; }
        [Reactive] public double? TTC { get; set; }
        [Reactive] public double? Prix { get; set; }
        [Reactive] public double? Quantite_Demande { get; set; }
        [Reactive] public double? Quantite_Restante { get; set; }
        [Reactive] public double? Poid_Brut { get; set; }
        [Reactive] public double? Poid_Net { get; set; }
        [Reactive] public double? Poid_Net_Egoutte { get; set; }
        [Reactive] public double? Quantite_Palette_Sol { get; set; }
        #endregion

        #region EDI import (Commande_ClientEditItemViewModel.Generation)
        [Reactive] public string CodeArticle { get; set; }
        [Reactive] public Vue_Article_List Article_Object { get; set; }
        /// <summary>
        /// "F" for a line added for the fairground (forain) customer.
        /// </summary>
        [Reactive] public string B_F { get; set; }
        [Reactive] public bool EDI { get; set; }
        [Reactive] public double? Quantite_EDI { get; set; }
        [Reactive] public int? Nombre_COLIS { get; set; }
        [Reactive] public int? Nombre_Par_Colis { get; set; }
        [Reactive] public int? Nombre_UVC_Par_Colis { get; set; }
        [Reactive] public double? Tiges_Par_Colis { get; set; }
        [Reactive] public int? Quantite_Facturee { get; set; }

        /// <summary>
        /// Computes the unit price from the base price and the discounts, then the line total.
        /// </summary>
        public void Calcul_Prix_Et_Marge()
        {
            Calcul_Prix_Unitaire_RemisesEtPromotions();
            CalculTotal();
        }

        /// <summary>
        /// Roses, bunches and sprays (ROS/PAN/GIR): packages of at most nombreUniteParColis
        /// stems, billed per package.
        /// </summary>
        public async Task Update_UVC_Et_Rose(double? maxLines_Per_Pallet, double? maxUts_Per_Tranche, double? nombre_Palette_Sol, object code_Tranche, double? nombreUniteParColis)
        {
            if (Tiges_Par_Colis != null && nombreUniteParColis != null && Tiges_Par_Colis > nombreUniteParColis)
                Tiges_Par_Colis = nombreUniteParColis;
            Nombre_Par_Colis = Tiges_Par_Colis != null ? (int)Math.Floor((double)Tiges_Par_Colis) : Nombre_Par_Colis;
            Quantite_Facturee = Nombre_Par_Colis * Nombre_COLIS;
            Quantite = Quantite_Facturee;
            await Task.CompletedTask;
        }

        /// <summary>
        /// The base price takes the new price plus the labour cost (CMO, a percentage of it).
        /// </summary>
        public async Task Update_Prix_Base_Cout_Main_Oeuvre_AvecPourcentageCMO(double? oldvalue_Prix, double? newvalue_Prix, double CMO)
        {
            if (newvalue_Prix != null && newvalue_Prix != oldvalue_Prix)
            {
                Prix_Base = newvalue_Prix + (newvalue_Prix * CMO / 100);
                Calcul_Prix_Et_Marge();
            }
            await Task.CompletedTask;
        }
        #endregion

        #region Contract checks (Commande_ClientEditItemViewModel.Save)
        /// <summary>
        /// Whether the sales/purchase contract line of this order line is valid for the frame
        /// contract, with the reason when it is not.
        /// </summary>
        [Reactive] public Tuple<bool, string> Detail_Contrat_Vente_Preview_Contrat_Cadre { get; set; } = new Tuple<bool, string>(true, string.Empty);
        [Reactive] public Tuple<bool, string> Detail_Contrat_Achat_Preview_Contrat_Cadre { get; set; } = new Tuple<bool, string>(true, string.Empty);
        [Reactive] public bool Detail_Contrat_Vente_Ligne_Ouverte { get; set; }

        /// <summary>
        /// Whether the article has independent sub-categories.
        /// </summary>
        public bool Are_Sous_Categories_Independantes_Getter()
        {
            return (Article_Sous_Categorie_Independantes?.Count ?? 0) > 0;
        }
        #endregion

        #region Delivery and DLC tranche (DeliveryAndDlc)
        /// <summary>
        /// Tranche chosen for the DLC from the number of units to deliver.
        /// </summary>
        [Reactive] public Vue_Tranche_List Tranche { get; set; }
        [Reactive] public string Code_Tranche_For_DLC { get; set; }
        [Reactive] public int? Pourcentage_DLC { get; set; }
        [Reactive] public string Unite_Facturation { get; set; }
        [Reactive] public double? FormulaDefinition { get; set; }
        [Reactive] public double? Nbre_Unite_Paquet { get; set; }
        [Reactive] public double? Cmd_Qte_Demande { get; set; }
        [Reactive] public double? Cmd_Qte_Livree { get; set; }
        [Reactive] public double? Cmd_Qte_Reste_A_Livrer { get; set; }
        [Reactive] public bool IsVisible_AvancementPlusUT { get; set; }
        [Reactive] public bool IsVisible_Quantite { get; set; }
        [Reactive] public bool IsVisible_QuantitePlusAvancementPlusUT { get; set; }
        [Reactive] public bool IsVisible_QuantitePlusAvancementPlusUTPCOND { get; set; }
        [Reactive] public bool TrancheComboBoxIsFocused { get; set; }
        [Reactive] public bool AvancementDLCTextBoxIsFocused { get; set; }

        /// <summary>
        /// Picking of the line: done, and in progress.
        /// </summary>
        [Reactive] public List<Vue_Preparation_Contenu_List> Detail_Preparation_Contenu { get; set; }
        [Reactive] public List<Vue_Preparation_Contenu_List> Detail_Preparation_Contenu_Course { get; set; }

        /// <summary>
        /// Minimum quantity of a promotion or a CPV condition for an article.
        /// </summary>
        public class Condition_Quantite_Article
        {
            public long? Article { get; set; }
            public long? Quantite { get; set; }
        }

        [Reactive] public List<Condition_Quantite_Article> List_Promotion { get; set; } = new List<Condition_Quantite_Article>();
        [Reactive] public List<Condition_Quantite_Article> List_CPV { get; set; } = new List<Condition_Quantite_Article>();

        /// <summary>
        /// Delivery-note title of the client and the email typed for it on the line.
        /// </summary>
        [Reactive] public Vue_Contact_List Client_TITRE_BL { get; set; }
        [Reactive] public string Client_EmailBL { get; set; }

        /// <summary>
        /// Saves the delivery-note email on the client's delivery-note title (a new one when
        /// asked or when there is none).
        /// </summary>
        public async void Save_ClientAsync(string email, bool nouveauTitre = false)
        {
            if (nouveauTitre || Client_TITRE_BL == null)
                Client_TITRE_BL = new Vue_Contact_List();
            Client_TITRE_BL.Email = email;
            if (myCommande_Client != null)
                myCommande_Client.Client_TITRE_BL = Client_TITRE_BL;
            await Task.CompletedTask;
        }
        #endregion

        /// <summary>
        /// The line's child lines take the new client: their VAT, CPV and promotions are looked
        /// up again.
        /// </summary>
        public async Task Try_ChangeClientForChildsAsync(Vue_Client_List client)
        {
            if (client == null || myCommande_Client?.Detail_Commande_Clients == null)
                return;
            foreach (var enfant in myCommande_Client.Detail_Commande_Clients.Where(x => x.Detail_Parent_Object == this).ToList())
            {
                await enfant.ExecuteWhenAnyForTva(enfant.Taux_TVA);
                await enfant.LoadCPVAndPromoAsync(false);
            }
        }

        /// <summary>
        /// Display totals of a goods line with independent sub-categories: its totals again.
        /// </summary>
        public async Task RecalculateTotalDesLignesAffichable()
        {
            await RecalculateTotal();
        }

        /// <summary>
        /// Stock of the article at the order's depot on the departure date: available units, less
        /// those to deliver to clients, plus those to come from suppliers.
        /// </summary>
        [Reactive] public double? Cumul_Stock { get; set; }

        public async Task FindCumulStockAsync()
        {
            var stock = await DataAccessService.Current.Vue_Stock_Articles_ListDataStore.Get_A_Date_And_Article_And_Depot_Production_ValideAsync(myCommande_Client?.Date_Depart?.Value, Article, myCommande_Client?.Depot?.Value?.Identifiant);
            Cumul_Stock = stock != null ? (stock.Quantite_Disponible_UVC - (stock.Quantite_UVC_A_Livrer_Client ?? 0)) + (stock.Quantite_UVC_A_Livrer_Fournisseur ?? 0) : null;
        }
    }
}
