/*
 * Logs one scheduled routine run: its code and name, a planned date, in-progress and executed
 * flags, optional start and end times, a three-state result and a comment.
 */
using System;
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
    public class Routines_Logs : EntityWithoutCreationInformations
    {
        [Title("Code")]
        public string Code_Routine { get; set; }
        [Title("Nom")]
        public string Nom_Routine { get; set; }
        [Title("Date Prévision")]
        public DateTime Date_Prevision { get; set; }
        /// <summary>
        /// Executee and EnCoursExecution are separate bools, so the class allows both to be true at
        /// once.
        /// </summary>
        [Title("Executée")]
        public bool Executee { get; set; }
        [Title("En cours")]
        public bool EnCoursExecution { get; set; }
        [Title("Date Début")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? Date_Debut { get; set; }
        [Title("Date Fin")]
        [StringFormat(StringFormatStandard.DateSansHeure)]

        public DateTime? Date_Fin { get; set; }
        /// <summary>
        /// bool?, so null is a third state besides true and false.
        /// </summary>
        [Title("Résultat")]
        public bool? Resultat { get; set; }

        [Title("Commentaire")]
        public string Commentaire { get; set; }
    }
}
