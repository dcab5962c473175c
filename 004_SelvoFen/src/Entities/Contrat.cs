/*
 * Base of Contrat_Achat and Contrat_Vente. It holds a number, a date range, a label, comments,
 * hidden Devise and Statut_Contrat links, a nullable Envoye flag, header, footer and tranche
 * texts, and a Forfait_Transport flag.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;
using System;

namespace SelvoFen.Entities
{
    public class Contrat : EntityWithCreationInformations
    {
        /// <summary>
        /// Numero carries NotToDuplicate(true), a mark no other field of this class has.
        /// </summary>
        [NotToDuplicate(true)]
        [Title(ResourceKeys.Numero)]
        public string Numero { get; set; }
        /// <summary>
        /// The dates are non-nullable, so an unset one holds DateTime.MinValue. Nothing here checks
        /// that Date_Debut precedes Date_Fin.
        /// </summary>
        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title(ResourceKeys.Date_Debut)]
        public DateTime Date_Debut { get; set; }
        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title(ResourceKeys.Date_Fin)]
        public DateTime Date_Fin { get; set; }
        [Title(ResourceKeys.Commentaire)]
        public string Commentaire { get; set; }
        [Hide(true)]
        public long Devise { get; set; }
        [Hide(true)]
        public long Statut_Contrat { get; set; }
        [Title(ResourceKeys.Libelle)]
        public string Libelle { get; set; }
        [Title(ResourceKeys.Envoye)]
        public bool? Envoye { get; set; }
        [Hide(true)]
        public string Commentaire_En_Tete { get; set; }
        [Hide(true)]
        public string Commentaire_Pied { get; set; }
        [Hide(true)]
        public string Libelle_Tranche { get; set; }
        [Hide(true)]
        public bool Forfait_Transport { get; set; }
    }
}
