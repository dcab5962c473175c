/*
 * Customer invoice list row that extends Facture_Client and implements IVue_Facture_List. It adds
 * labels for the order, client, employee, currency, budget and paying account. It also carries
 * dispute, payment-delay and reminder data plus credit-note and proforma references. Titles mix
 * ResourceKeys values and literal French text.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Strings.Enums;
using System;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Facture_Client_List : SelvoFen.Entities.Facture_Client, IVue_Facture_List
    {
        [Title(ResourceKeys.Commande_Client)]
        public string MappedInformation_Commande_Client
        {
            get;
            set;
        }

        [Title(ResourceKeys.Client)]
        public string MappedInformation_Client
        {
            get;
            set;
        }

        [Title(ResourceKeys.Salarie_Saisie)]
        public string MappedInformation_Salarie_Saisie
        {
            get;
            set;
        }

        [Title(ResourceKeys.Devise)]
        public string MappedInformation_Devise
        {
            get;
            set;
        }

        [Title(ResourceKeys.Budget)]
        public string MappedInformation_Budget
        {
            get;
            set;
        }

        [Title(ResourceKeys.Compte_Payeur)]
        public string MappedInformation_Compte_Payeur
        {
            get;
            set;
        }

        /// <summary>
        /// A non-nullable bool, so an invoice with no mapped dispute state shows false.
        /// </summary>
        [Title("Litige en cours")]
        public bool MappedInformation_Litige_En_Cours
        {
            get;
            set;
        }

        /// <summary>
        /// A color string kept out of view by Hide(true).
        /// </summary>
        [Hide(true)]
        public string Background_Color
        {
            get;
            set;
        }

        /// <summary>
        /// Stored as a double but formatted with StringFormatStandard.Entier. The format applies
        /// only to display and does not round the stored value.
        /// </summary>
        [Title("Jrs Retard")]
        [StringFormat(StringFormatStandard.Entier)]
        public double Nb_Jours_Retard_Paiement
        {
            get;
            set;
        }

        /// <summary>
        /// Carries both Hide(true) and a Title.
        /// </summary>
        [Hide(true)]
        [Title("Fournisseur")]
        public string MappedInformation_Fournisseur
        {
            get;
            set;
        }

        /// <summary>
        /// A nullable int, so an invoice with no reminders recorded can be null rather than 0.
        /// </summary>
        [Title("Nombre Relances")]
        [StringFormat(StringFormatStandard.Entier)]
        public int? Nbre_Relances
        {
            get;
            set;
        }

        /// <summary>
        /// A nullable date shown through DateSansHeure, so any time part is not displayed.
        /// </summary>
        [Title("Dernière Relance")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? Date_Derniere_Relance
        {
            get;
            set;
        }

        /// <summary>
        /// A hidden, non-nullable flag that reads false until set.
        /// </summary>
        [Hide(true)]
        public bool Envoye_EDI
        {
            get;
            set;
        }

        /// <summary>
        /// The credit-note and proforma references are single strings even though their titles
        /// allow several documents.
        /// </summary>
        [Title("Avoir(s) Client")]
        public string MappedInformation_Avoir_Client
        {
            get;
            set;
        }

        [Title("Proforma(s)")]
        public string MappedInformation_Facture_Client_Proforma
        {
            get;
            set;
        }
    }
}
