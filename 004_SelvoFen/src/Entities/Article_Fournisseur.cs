using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;
using System;

namespace SelvoFen.Entities
{
	/// <summary>
	/// EVO 2022 - Gestion des fournisseurs directs 
	/// </summary>
	public class Article_Fournisseur
    {
        /// <summary>
        /// Join row linking an article to a supplier for direct supply.
        /// </summary>
        public Int64 Article { get; set; }

        public Int64 Fournisseur { get; set; }

    }
}
