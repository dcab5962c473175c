/*
 * A Libelle with an _En variant and an InfoAAfficher text with its own _En variant. Only Libelle
 * is titled; the other three are hidden.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
	public class Contaminant : EntityWithoutCreationInformations
	{
		#region Properties
		[Title("Libelle")]
        public string Libelle { get; set; }

        [Hide(true)]
        public string Libelle_En { get; set; }

        [Hide(true)]
        public string InfoAAfficher_En { get; set; }

        [Hide(true)]
        public string InfoAAfficher { get; set; }
		#endregion
	}
}
