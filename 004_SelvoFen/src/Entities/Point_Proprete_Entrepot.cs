/*
 * Records one warehouse cleanliness inspection: nineteen yes/no checks, each paired by name with a
 * free-text comment, plus the inspection date and inherited creation details. The pairing is only
 * a naming convention. Nothing here links a flag to its comment or requires a comment for any
 * answer.
 */
using System;
using SelvoFen.Entities.Base;
using SelvoFen.Attributes;

namespace SelvoFen.Entities
{
    public class Point_Proprete_Entrepot : EntityWithCreationInformations
    {
        /// <summary>
        /// Every check is a non-nullable bool, so an item answered "no" and one never answered both
        /// read false.
        /// </summary>
        [Hide(true)]
        public bool Allees_Propres { get; set; }
        [Hide(true)]
        public bool Quais_Propres { get; set; }
        [Hide(true)]
        public bool Picking_Defilme { get; set; }
        [Hide(true)]
        public bool Picking_Escalier { get; set; }
        [Hide(true)]
        public bool Picking_H2 { get; set; }
        [Hide(true)]
        public bool Extincteurs { get; set; }
        [Hide(true)]
        public bool Poubelles { get; set; }
        [Hide(true)]
        public bool ZNC_Propre { get; set; }
        [Hide(true)]
        public bool Porte_Fermee { get; set; }
        [Hide(true)]
        public bool Expeds_Propres { get; set; }
        [Hide(true)]
        public bool Tri_Dechets { get; set; }
        [Hide(true)]
        public bool Tentative_Intrusion { get; set; }
        [Hide(true)]
        public bool Infrastructure { get; set; }
        [Hide(true)]
        public bool Racks { get; set; }
        [Hide(true)]
        public bool Issue_Secours { get; set; }
        [Hide(true)]
        public bool EPI { get; set; }
        [Hide(true)]
        public bool Consignes_Hygiene { get; set; }
        [Hide(true)]
        public bool Exterieur { get; set; }
        [Hide(true)]
        public bool Conditionnement_Conforme { get; set; }
        /// <summary>
        /// Date_Point_Proprete is the only member here not marked Hide(true), and it is nullable,
        /// so nothing requires an inspection date.
        /// </summary>
        [Title("Date Point")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? Date_Point_Proprete { get; set; }
        /// <summary>
        /// The comments follow the same order as the checks above. Adding a check means adding both
        /// its bool and its matching _Commentaire string, so the pairs stay aligned.
        /// </summary>
        [Hide(true)]
        public string Allees_Propres_Commentaire { get; set; }
        [Hide(true)]
        public string Quais_Propres_Commentaire { get; set; }
        [Hide(true)]
        public string Picking_Defilme_Commentaire { get; set; }
        [Hide(true)]
        public string Picking_Escalier_Commentaire { get; set; }
        [Hide(true)]
        public string Picking_H2_Commentaire { get; set; }
        [Hide(true)]
        public string Extincteurs_Commentaire { get; set; }
        [Hide(true)]
        public string Poubelles_Commentaire { get; set; }
        [Hide(true)]
        public string ZNC_Propre_Commentaire { get; set; }
        [Hide(true)]
        public string Porte_Fermee_Commentaire { get; set; }
        [Hide(true)]
        public string Expeds_Propres_Commentaire { get; set; }
        [Hide(true)]
        public string Tri_Dechets_Commentaire { get; set; }
        [Hide(true)]
        public string Tentative_Intrusion_Commentaire { get; set; }
        [Hide(true)]
        public string Infrastructure_Commentaire { get; set; }
        [Hide(true)]
        public string Racks_Commentaire { get; set; }
        [Hide(true)]
        public string Issue_Secours_Commentaire { get; set; }
        [Hide(true)]
        public string EPI_Commentaire { get; set; }
        [Hide(true)]
        public string Consignes_Hygiene_Commentaire { get; set; }
        [Hide(true)]
        public string Exterieur_Commentaire { get; set; }
        [Hide(true)]
        public string Conditionnement_Conforme_Commentaire { get; set; }
    }
}
