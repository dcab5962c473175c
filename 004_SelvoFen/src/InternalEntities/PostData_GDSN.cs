/*
 * Bundles article rows with one employee row; the article list starts empty, the employee stays
 * null.
 */
using SelvoFen.Entities_Lists;
using System.Collections.Generic;

namespace SelvoFen.InternalEntities
{
    public class PostData_GDSN
    {
        public List<Vue_Article_List> listArticles { get; set; }
        public Vue_Salarie_List salarie { get; set; }
        #region OVERRIDES
        public PostData_GDSN()
            : base()
        {
            listArticles = new List<Vue_Article_List>();
        }
        #endregion
    }
}
