using System;
using System.Collections.Generic;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Backing fields of the properties written out in EntrepriseEditItemViewModel.ClientProperties.cs,
    /// each of the type of its property.
    /// </summary>
    public partial class EntrepriseEditItemViewModel
    {
        private Verifications.VerificationField<System.Nullable<double>> bchv; // Client_Assurance_Credit
        private Verifications.VerificationField<System.Nullable<double>> bchw; // Client_Coefficient_habillage_prix_defaut
        private Verifications.VerificationField<System.Boolean> bchx; // Client_Bulletin_Analyse
        private Verifications.VerificationField<System.Boolean> bchy; // Client_Mauvais_Payeur
        private Verifications.VerificationField<System.Boolean> bchz; // Client_Forfait_Transport
        private Verifications.VerificationField<System.String> bcia; // Client_Compte_Payeur
        private Verifications.VerificationField<System.String> bcib; // Client_Commentaire
        private Verifications.VerificationField<System.String> bcic; // Client_Commentaire_Facture
        private Verifications.VerificationField<System.String> bcid; // Client_Commentaire_BA
        private Verifications.VerificationField<System.String> bcie; // Client_Code_Groupement
        private Verifications.VerificationField<System.String> bcif; // Client_Objet_Facture_Client
        private Verifications.VerificationField<System.Nullable<System.DateTime>> bcig; // Date_Passage_Prospect_Client
        private Verifications.VerificationField<System.Boolean> bcih; // Client_Gratuite
        private Verifications.VerificationField<System.Boolean> bcii; // Client_ForceProforma
        private Verifications.VerificationField<System.Boolean> bcij; // Client_Blocage_Si_Facture_Non_Payee
        private System.Collections.Generic.List<System.String> bcik; // Client_List_Dep_Client_Force
        private Verifications.VerificationField<System.Nullable<System.DateTime>> bcil; // Client_Date_Desarchivage
        private Verifications.VerificationField<System.Nullable<System.DateTime>> bcim; // Client_Date_Rep
        private Verifications.VerificationField<System.Boolean> bcin; // Client_IsRepable
        private Verifications.VerificationField<System.Boolean> bcio; // Client_IsRepableButNotFacturable
        private Verifications.VerificationField<System.Boolean> bcip; // Client_Export
        private Verifications.VerificationField<System.Boolean> bciq; // Client_Generer_Tarif
        private Verifications.VerificationField<System.Boolean> bcir; // Client_Generer_Tarif_Centrale
        private Verifications.VerificationField<System.String> bcis; // Client_Dep_Client_Force
        private Verifications.VerificationField<System.Boolean> bcit; // Client_Depart
        private Verifications.VerificationField<System.Boolean> bciu; // Client_Franco1
        private Verifications.VerificationField<System.Boolean> bciv; // Client_Franco2
        private Verifications.VerificationField<System.Boolean> bciw; // Client_Franco5
        private Verifications.VerificationField<System.Boolean> bcix; // Client_Franco8
        private Verifications.VerificationField<System.Boolean> bciy; // Client_Franco10
        private Verifications.VerificationField<System.Boolean> bciz; // Client_Franco13
        private Verifications.VerificationField<System.Boolean> bcja; // Client_Franco15
        private Verifications.VerificationField<System.Boolean> bcjb; // Client_Franco21
        private Verifications.VerificationField<System.Nullable<double>> bcjc; // Client_Transport1
        private Verifications.VerificationField<System.Nullable<double>> bcjd; // Client_Transport2
        private Verifications.VerificationField<System.Nullable<double>> bcje; // Client_Transport5
        private Verifications.VerificationField<System.Nullable<double>> bcjf; // Client_Transport8
        private Verifications.VerificationField<System.Nullable<double>> bcjg; // Client_Transport10
        private Verifications.VerificationField<System.Nullable<double>> bcjh; // Client_Transport13
        private Verifications.VerificationField<System.Nullable<double>> bcji; // Client_Transport15
        private Verifications.VerificationField<System.Nullable<double>> bcjj; // Client_Transport21
        private Verifications.VerificationField<SelvoFen.Entities_Lists.Vue_Salarie_List> bcjk; // Client_Salarie_Representant
        private SelvoFen.Entities_Lists.Vue_Salarie_List bcjl; // Client_Salarie_Representant_Init
        private System.Nullable<System.DateTime> bcjm; // Date_Bascule_Commercial
        private Verifications.VerificationField<SelvoFen.Entities_Lists.Vue_Salarie_List> bcjn; // Client_Salarie_ADV
        private Verifications.VerificationField<SelvoFen.Entities_Lists.Vue_Secteur_List> bcjo; // Client_Secteur
        private Verifications.VerificationField<SelvoFen.Entities_Lists.Vue_Taux_TVA_List> bcjp; // Client_Taux_TVA
        private Verifications.VerificationField<SelvoFen.Entities_Lists.Vue_Mode_Reglement_List> bcjq; // Client_Mode_Reglement
        private Verifications.VerificationField<SelvoFen.Entities_Lists.Vue_Delai_Reglement_List> bcjr; // Client_Delai_Reglement
        private Verifications.VerificationField<SelvoFen.Entities_Lists.Vue_Type_Client_List> bcjs; // Client_Type_Client
        private System.Collections.Generic.List<SelvoFen.Entities_Lists.Vue_Salarie_List> bcjt; // Client_List_Salarie_Representant
        private System.Collections.Generic.List<SelvoFen.Entities_Lists.Vue_Salarie_List> bcju; // Client_List_Salarie_ADV
        private System.Collections.Generic.List<SelvoFen.Entities_Lists.Vue_Secteur_List> bcjv; // Client_List_Secteur
        private System.Collections.Generic.List<SelvoFen.Entities_Lists.Vue_Taux_TVA_List> bcjw; // Client_List_Taux_TVA
        private System.Collections.Generic.List<System.String> bcjx; // Client_List_Compte_Payeur
    }
}
