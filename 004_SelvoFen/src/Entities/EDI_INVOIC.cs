/*
 * Has the same five properties as EDI_DESADV, but as a separate type, so INVOIC rows never mix
 * with DESADV rows.
 */
using System;

namespace SelvoFen.Entities
{
	public class EDI_INVOIC
	{
		#region Properties
		public long Identifiant { get; set; }
        public long Id_Objet { get; set; }
        public DateTime Date_Emission { get; set; }
        public string Nom_Fichier { get; set; }
        public string Contenu { get; set; }
		#endregion
	}
}
