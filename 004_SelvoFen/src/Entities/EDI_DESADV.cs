/*
 * Stores one emitted DESADV file: the Id_Objet it belongs to, the emission time, the file name and
 * the full content as a string.
 */
using System;

namespace SelvoFen.Entities
{
	public class EDI_DESADV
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
