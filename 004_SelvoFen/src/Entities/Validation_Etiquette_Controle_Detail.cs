/*
 * One checked Mention with its Reference_Reglementaire, three flags and a comment, tied by
 * nullable id to Validation_Etiquette1, Validation_Etiquette2, or both.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
	public class Validation_Etiquette_Controle_Detail : EntityWithoutCreationInformations
	{
		#region Properties
		[Hide(true)]
        public long? Validation_Etiquette1 { get; set; }

        [Hide(true)]
        public long? Validation_Etiquette2 { get; set; }

        [Hide(true)]
        public string Mention { get; set; }

        [Hide(true)]
        public string Reference_Reglementaire { get; set; }

        /// <summary>
        /// Validation, NC and NCo are independent bools that default to false; this class does not
        /// make them mutually exclusive.
        /// </summary>
        [Hide(true)]
        public bool Validation { get; set; }

        [Hide(true)]
        public bool NC { get; set; }

        [Hide(true)]
        public bool NCo { get; set; }

        [Hide(true)]
        public string Commentaire { get; set; }
		#endregion
	}
}
