/*
 * Extends a claim with list columns: the parties, credit category and subcategory, due date,
 * outbound and return transport orders, criticality, a day counter, closure state per party,
 * linked invoices, orders and articles, and the money impact for client, supplier, carrier and
 * company. Almost every title is a literal string; only the employee column uses ResourceKeys. The
 * three day counts since the last reminder to each party and the row colour are marked Hide(true).
 */
using System;

using SelvoFen;
using SelvoFen.Attributes;
using SelvoFen.Helpers;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Reclamation_List : Reclamation
    {
        [Title("Client")]
        public string MappedInformation_Client { get; set; }

        [Title("Fournisseur")]
        public string MappedInformation_Fournisseur { get; set; }

        [Title("Transporteur")]
        public string MappedInformation_Transporteur { get; set; }

        [Title("Catégorie")]
        public string MappedInformation_Categorie_Avoir { get; set; }

        [Title("Sous catégorie")]
        public string MappedInformation_Sous_Categorie_Avoir { get; set; }

        [Title("Date échéance")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        [AlignmentFormat(AlignmentFormatValue.Center)]
        public DateTime? MappedInformation_Date_Echeance { get; set; }

        [Title("OT")]
        public string MappedInformation_Ordre_Transport { get; set; }

        [Title("OT Retour")]
        public string MappedInformation_Ordre_Transport_Retour { get; set; }

        [Title("Criticité")]
        public string MappedInformation_Criticite { get; set; }

        /// <summary>
        /// Nullable, integer-formatted and centred, so a missing count stays null and is distinct
        /// from 0.
        /// </summary>
        [Title("Compteur")]
        [StringFormat(StringFormatStandard.Entier)]
        [AlignmentFormat(AlignmentFormatValue.Center)]
        public int? Nb_Jours { get; set; }

        /// <summary>
        /// Each of the three reminder counters carries both a Title and Hide(true). They are
        /// nullable, so an absent count stays null rather than 0.
        /// </summary>
        [Title("Nb jrs dern. relance client")]
        [Hide(true)]
        public int? Nb_Jours_Derniere_Relance_Client { get; set; }

        [Title("Nb jrs dern. relance fournisseur")]
        [Hide(true)]
        public int? Nb_Jours_Derniere_Relance_Fournisseur { get; set; }

        [Title("Nb jrs dern. relance transporteur")]
        [Hide(true)]
        public int? Nb_Jours_Derniere_Relance_Transporteur { get; set; }

        [Hide(true)]
        public string Background_Color { get; set; }

        [Title(ResourceKeys.Salarie)]
        public string MappedInformation_Salarie_Saisie { get; set; }

        /// <summary>
        /// The closure columns are strings, not booleans, so they hold whatever text the caller
        /// supplies.
        /// </summary>
        [Title("Cloturé client ?")]
        public string MappedInformation_Clos_Client { get; set; }
        [Title("Cloturé fournisseur ?")]
        public string MappedInformation_Clos_Fournisseur { get; set; }
        [Title("Cloturé transporteur ?")]
        public string MappedInformation_Clos_Transporteur { get; set; }
        [Title("Factures / Avoirs")]
        public string MappedInformation_Factures_Avoirs { get; set; }

        /// <summary>
        /// The four impact amounts are non-nullable doubles with a monetary format and right
        /// alignment, so an impact that is never set reads 0.
        /// </summary>
        [Title("€ Client")]
        [StringFormat(StringFormatStandard.Monetaire)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        public double MappedInformation_Impact_Client { get; set; }
        [Title("€ Fournisseur")]
        [StringFormat(StringFormatStandard.Monetaire)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        public double MappedInformation_Impact_Fournisseur { get; set; }
        [Title("€ Transporteur")]
        [StringFormat(StringFormatStandard.Monetaire)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        public double MappedInformation_Impact_Transporteur { get; set; }
        [Title("€ Société")]
        [StringFormat(StringFormatStandard.Monetaire)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        public double MappedInforamtion_Impact_Sepal { get; set; }
        /// <summary>
        /// A nullable bool, so BIO has three states: true, false and null.
        /// </summary>
        [Title("Bio ?")]
        [AlignmentFormat(AlignmentFormatValue.Center)]
        public bool? BIO { get; set; }

        [Title("Articles")]
        public string MappedInformation_Articles { get; set; }
        [Title("Commande(s) Client")]
        public string MappedInformation_Commandes_Client { get; set; }
        [Title("Commande(s) Fournisseur")]
        public string MappedInformation_Commandes_Fournisseur { get; set; }

        public Vue_Reclamation_List() { }
    }
}
