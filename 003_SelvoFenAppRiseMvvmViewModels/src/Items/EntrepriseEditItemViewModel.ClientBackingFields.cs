/*
 * Holds the private state behind the customer fields of the company edit form. Most fields wrap
 * one value in a Verifications.VerificationField of that value's own type, the same wrapper the
 * form's checked fields use. A few lists and plain values are kept unwrapped. The class is
 * partial, so these fields are shared with the other parts of EntrepriseEditItemViewModel rather
 * than used here.
 */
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
        /// <summary>
        /// The value is nullable double, so an amount that was never entered stays null and is not
        /// confused with 0.
        /// </summary>
        private Verifications.VerificationField<System.Nullable<double>> _Client_Assurance_Credit;
        private Verifications.VerificationField<System.Nullable<double>> _Client_Coefficient_habillage_prix_defaut;
        /// <summary>
        /// Boolean fields hold only true or false; a flag that was never set reads false, not null.
        /// </summary>
        private Verifications.VerificationField<System.Boolean> _Client_Bulletin_Analyse;
        private Verifications.VerificationField<System.Boolean> _Client_Mauvais_Payeur;
        private Verifications.VerificationField<System.Boolean> _Client_Forfait_Transport;
        private Verifications.VerificationField<System.String> _Client_Compte_Payeur;
        private Verifications.VerificationField<System.String> _Client_Commentaire;
        private Verifications.VerificationField<System.String> _Client_Commentaire_Facture;
        private Verifications.VerificationField<System.String> _Client_Commentaire_BA;
        private Verifications.VerificationField<System.String> _Client_Code_Groupement;
        private Verifications.VerificationField<System.String> _Client_Objet_Facture_Client;
        /// <summary>
        /// The date is nullable, so an absent date stays null instead of falling back to
        /// DateTime.MinValue.
        /// </summary>
        private Verifications.VerificationField<System.Nullable<System.DateTime>> _Date_Passage_Prospect_Client;
        private Verifications.VerificationField<System.Boolean> _Client_Gratuite;
        private Verifications.VerificationField<System.Boolean> _Client_ForceProforma;
        private Verifications.VerificationField<System.Boolean> _Client_Blocage_Si_Facture_Non_Payee;
        /// <summary>
        /// This is a plain List of strings with no VerificationField around it, unlike
        /// _Client_Dep_Client_Force, which wraps a single string.
        /// </summary>
        private System.Collections.Generic.List<System.String> _Client_List_Dep_Client_Force;
        private Verifications.VerificationField<System.Nullable<System.DateTime>> _Client_Date_Desarchivage;
        private Verifications.VerificationField<System.Nullable<System.DateTime>> _Client_Date_Rep;
        private Verifications.VerificationField<System.Boolean> _Client_IsRepable;
        private Verifications.VerificationField<System.Boolean> _Client_IsRepableButNotFacturable;
        private Verifications.VerificationField<System.Boolean> _Client_Export;
        private Verifications.VerificationField<System.Boolean> _Client_Generer_Tarif;
        private Verifications.VerificationField<System.Boolean> _Client_Generer_Tarif_Centrale;
        private Verifications.VerificationField<System.String> _Client_Dep_Client_Force;
        private Verifications.VerificationField<System.Boolean> _Client_Depart;
        /// <summary>
        /// Flags and amounts come in two series with the same suffixes (1, 2, 5, 8, 10, 13, 15,
        /// 21). Each FrancoN flag here pairs by suffix with the TransportN amount below; for
        /// example, Franco5 matches Transport5.
        /// </summary>
        private Verifications.VerificationField<System.Boolean> _Client_Franco1;
        private Verifications.VerificationField<System.Boolean> _Client_Franco2;
        private Verifications.VerificationField<System.Boolean> _Client_Franco5;
        private Verifications.VerificationField<System.Boolean> _Client_Franco8;
        private Verifications.VerificationField<System.Boolean> _Client_Franco10;
        private Verifications.VerificationField<System.Boolean> _Client_Franco13;
        private Verifications.VerificationField<System.Boolean> _Client_Franco15;
        private Verifications.VerificationField<System.Boolean> _Client_Franco21;
        /// <summary>
        /// These amounts are nullable double, like _Client_Assurance_Credit, so a suffix with no
        /// amount keeps null rather than 0.
        /// </summary>
        private Verifications.VerificationField<System.Nullable<double>> _Client_Transport1;
        private Verifications.VerificationField<System.Nullable<double>> _Client_Transport2;
        private Verifications.VerificationField<System.Nullable<double>> _Client_Transport5;
        private Verifications.VerificationField<System.Nullable<double>> _Client_Transport8;
        private Verifications.VerificationField<System.Nullable<double>> _Client_Transport10;
        private Verifications.VerificationField<System.Nullable<double>> _Client_Transport13;
        private Verifications.VerificationField<System.Nullable<double>> _Client_Transport15;
        private Verifications.VerificationField<System.Nullable<double>> _Client_Transport21;
        private Verifications.VerificationField<SelvoFen.Entities_Lists.Vue_Salarie_List> _Client_Salarie_Representant;
        /// <summary>
        /// This is an unwrapped Vue_Salarie_List of the same type as the value inside
        /// _Client_Salarie_Representant. It is kept alongside that field as a separate reference.
        /// </summary>
        private SelvoFen.Entities_Lists.Vue_Salarie_List _Client_Salarie_Representant_Init;
        /// <summary>
        /// This date is plain nullable DateTime with no VerificationField. It matches the unwrapped
        /// Client_Date_Bascule_Commercial property declared on this class.
        /// </summary>
        private System.Nullable<System.DateTime> _Date_Bascule_Commercial;
        private Verifications.VerificationField<SelvoFen.Entities_Lists.Vue_Salarie_List> _Client_Salarie_ADV;
        private Verifications.VerificationField<SelvoFen.Entities_Lists.Vue_Secteur_List> _Client_Secteur;
        private Verifications.VerificationField<SelvoFen.Entities_Lists.Vue_Taux_TVA_List> _Client_Taux_TVA;
        private Verifications.VerificationField<SelvoFen.Entities_Lists.Vue_Mode_Reglement_List> _Client_Mode_Reglement;
        private Verifications.VerificationField<SelvoFen.Entities_Lists.Vue_Delai_Reglement_List> _Client_Delai_Reglement;
        private Verifications.VerificationField<SelvoFen.Entities_Lists.Vue_Type_Client_List> _Client_Type_Client;
        /// <summary>
        /// These plain lists have element types that match the wrapped single selections above. The
        /// two salaried lists match _Client_Salarie_Representant and _Client_Salarie_ADV. The
        /// sector list matches _Client_Secteur, and the VAT rate list matches _Client_Taux_TVA.
        /// </summary>
        private System.Collections.Generic.List<SelvoFen.Entities_Lists.Vue_Salarie_List> _Client_List_Salarie_Representant;
        private System.Collections.Generic.List<SelvoFen.Entities_Lists.Vue_Salarie_List> _Client_List_Salarie_ADV;
        private System.Collections.Generic.List<SelvoFen.Entities_Lists.Vue_Secteur_List> _Client_List_Secteur;
        private System.Collections.Generic.List<SelvoFen.Entities_Lists.Vue_Taux_TVA_List> _Client_List_Taux_TVA;
        /// <summary>
        /// This list holds strings, the same type as the value wrapped in _Client_Compte_Payeur.
        /// </summary>
        private System.Collections.Generic.List<System.String> _Client_List_Compte_Payeur;
    }
}
