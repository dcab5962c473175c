namespace SelvoFen.Entities
{
    /// <summary>
    /// State of a customer order line as to the supplier order to create for it
    /// (Vue_Detail_Commande_Client_List.Creer_Commande_Entreprise, stored as a byte).
    /// </summary>
    public enum StatutCommandeEntreprise : byte
    {
        /// <summary>The supplier order of the line is still to be created.</summary>
        EnAttente = 1,
    }

    /// <summary>
    /// Unit a purchase contract line is ordered from the supplier in.
    /// </summary>
    public enum Types_Quantite_Cde_Fournisseur
    {
        UVC,
        PAR,
    }
}

namespace SelvoFen.Entities_Lists
{
    using SelvoFen.Entities;
    using System.Collections.Generic;

    /// <summary>
    /// What the supplier order generation of the customer order screen reads on a line: its lot
    /// (head of lot, not in a lot, the product code line and the lots ordered), whether a supplier
    /// order is still to be made for it, and the purchase contract lines it can be bought on.
    /// </summary>
    public partial class Vue_Detail_Commande_Client_List
    {
        public bool Is_Tete_de_Lot { get; set; }
        public bool Is_pas_Lot { get; set; }
        public byte? Creer_Commande_Entreprise { get; set; }
        public long? Code_PML { get; set; }
        public double? Quantite_UL { get; set; }
        public Detail_Code_Produit MappedInformation_Information_sur_PML { get; set; }
        /// <summary>
        /// Purchase contract lines kept for the line (the saved list of articles to buy), and the
        /// purchase contract lines it is matched with.
        /// </summary>
        public List<Vue_Detail_Contrat_Achat_List> MappedInformation_ListeArticleAcheter_BAK { get; set; } = new List<Vue_Detail_Contrat_Achat_List>();
        public List<Vue_Detail_Contrat_Achat_List> MappedInformation_Vue_Detail_Contrat_Achat_List { get; set; } = new List<Vue_Detail_Contrat_Achat_List>();
    }
}
