/*
 * Record with a single integer Valeur, right-aligned with the Entier format. Contrat_Date_Article
 * and Contrat_Date_Client pair it with articles and clients.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    public class Contrat_Date : EntityWithCreationInformations
    {
        [StringFormat(StringFormatStandard.Entier)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Title(ResourceKeys.Valeur)]
        public int Valeur { get; set; }
    }
}
