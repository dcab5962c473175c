/*
 * An account with a label, a number held as a string, a hidden IsAbonnement flag and a
 * non-nullable Regroupement_Comptable id.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
	public class Compte_Comptable : EntityWithCreationInformations
	{
		#region Properties
		[Title("Libelle")]
        public string Libelle { get; set; }

        /// <summary>
        /// Because the number is a string, it keeps any leading zeros and is compared as text, not
        /// numerically.
        /// </summary>
        [Title("Numéro de Compte")]
        public string Numero_Compte { get; set; }

        [Hide(true)]
        public bool IsAbonnement { get; set; }

        [Hide(true)]
        public long Regroupement_Comptable { get; set; }
		#endregion
	}
}
