/*
 * Describes one Abonnement record: an optional amount, a provision flag, optional start and end
 * dates and a Compte_Comptable id.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;

using System;

namespace SelvoFen.Entities
{
	public class Abonnement : EntityWithCreationInformations
	{
		#region Properties
		/// <summary>
		/// Montant is nullable, so a row can have no amount; it is annotated as a right-aligned
		/// NonEntier column with a Sum footer.
		/// </summary>
		[Title("Montant")]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Footer(FooterType.Sum)]
        public double? Montant { get; set; }

        [Hide(true)]
        public bool IsProvision { get; set; }

        [Title("Début")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? Date_Application_Debut { get; set; }

        [Title("Fin")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? Date_Application_Fin { get; set; }

        /// <summary>
        /// This is a non-nullable long, so an instance that never sets it reads 0 rather than null.
        /// </summary>
        [Hide(true)]
        public long Compte_Comptable { get; set; }
		#endregion
	}
}
