/*
 * Records a numbered version for an article: its date, the Salarie id and an int Numero_Version,
 * all non-nullable.
 */
using SelvoFen.Entities.Base;

using System;

namespace SelvoFen.Entities
{
	public class Article_FT_Version : EntityWithoutCreationInformations
	{
		#region Properties
		public DateTime Date_Version { get; set; }
        public long Salarie { get; set; }
        public long Article { get; set; }
        public int Numero_Version { get; set; }
		#endregion
	}
}
