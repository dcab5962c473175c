/*
 * List row for Ticket adding text for type, requester, assignee, status, client, depot, article
 * and family, plus a closed flag, response days, last change date and a hidden row colour.
 */
using System;
using SelvoFen.Entities;
using SelvoFen.Attributes;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Ticket_List : Ticket
    {
        [Title("Type Ticket")]
        public string MappedInformation_Type_Ticket { get; set; }
        [Title("Demandeur")]
        public string MappedInformation_Salarie_Demandeur { get; set; }
        [Title("Assigné à")]
        public string MappedInformation_Salarie_Repondeur { get; set; }
        [Title("Statut")]
        public string MappedInformation_Satut_Ticket { get; set; }
        [Title("Clos")]
        public bool MappedInformation_Clos { get; set; }
        [Title("Client")]
        public string MappedInformation_Client { get; set; }
        [Title("Dépôt")]
        public string MappedInformation_Depot { get; set; }
        [Title("Article")]
        public string MappedInformation_Article { get; set; }
        [Title("Famille")]
        public string Mappedinformation_Famille { get; set; }
        /// <summary>
        /// Nb_Jours_Reponse is a non-nullable int shown as Entier with an Average footer, so a
        /// ticket with no value holds 0 and counts in that average.
        /// </summary>
        [Title("Nb Jours Réponse")]
        [StringFormat(StringFormatStandard.Entier)]
        [Footer(FooterType.Average)]
        public int Nb_Jours_Reponse { get; set; }
        [Hide(true)]
        public string Background_Color { get; set; }
        /// <summary>
        /// Nullable DateTime titled as last modification and shown without time.
        /// </summary>
        [Title("Dernière Modification")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? Derniere_Reponse { get; set; }
        public Vue_Ticket_List()
        {

        }
    }

}
