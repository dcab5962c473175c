/*
 * Carries a departure date, a supplier id and article ids; the constructor starts the id list
 * empty.
 */
using SelvoFen.Entities;
using System;
using System.Collections.Generic;

namespace SelvoFen.InternalEntities
{
    public class PostData_Fermeture_Fournisseur
    {
        public DateTime Date_Depart { get; set; }
        public long idFournisseur { get; set; }
        public List<long> list_articles { get; set; }
        #region OVERRIDES
        public PostData_Fermeture_Fournisseur()
            : base()
        {
            list_articles = new List<long>();
        }
        #endregion
    }
}
