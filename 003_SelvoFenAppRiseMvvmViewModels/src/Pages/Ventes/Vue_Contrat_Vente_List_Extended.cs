using System.ComponentModel;
using static SelvoFen.App.Rise.Mvvm.Verifications;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// One version of a sales contract: its row extended with the version's lines and the terms
    /// the 'Return to Work' document prints (payment, invoicing, texts, addresses, VAT).
    /// </summary>
    public class Vue_Contrat_Vente_List_Extended : Vue_Contrat_Vente_List
    {
        public int NumeroVersion { get; set; }
        public VerificationField<BindingList<Detail_Contrat_VenteItemViewModel>> Details_Version1 { get; set; } = new VerificationField<BindingList<Detail_Contrat_VenteItemViewModel>>();
        public Texte_Base TextBase { get; set; }
        public string DelaiPaiement { get; set; }
        public decimal? MontantPaiement { get; set; }
        public string JourSemainePaiement { get; set; }
        public string MomentDeFacturation { get; set; }
        public Contrat_Vente_Description Description { get; set; }
        public Devise Devise_Facturation { get; set; }
        public Client_EmarketingConneXion Client_EmarketingConneXion_Selected { get; set; }
        public decimal? Reference_Rate { get; set; }
        public decimal? VAT { get; set; }
        public Adresse_Contact Client_Adresse_Livraison { get; set; }
        public Adresse_Contact Adresse_Fournisseur { get; set; }
        public int? Type_Acceptation { get; set; }
    }
}
