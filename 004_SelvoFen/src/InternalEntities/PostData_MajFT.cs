/*
 * Groups what is posted about one article and one employee: chosen reason ids, chosen client ids,
 * a boolean, extra text and two string lists for files and their names.
 */
using System.Collections.Generic;
using SelvoFen.Entities;

namespace SelvoFen.InternalEntities
{
    public class PostData_MajFT
    {
        public long idarticle { get; set; }
        public long idsalarie { get; set; }

        public List<long> raison_maj_ftselected { get; set; }

        public List<long> clientsselected { get; set; }

        public bool langue { get; set; }
        public string contenuSupp { get; set; }
        public List<string> fichiersSupp { get; set; }
        public List<string> nomFichiersSupp { get; set; }
        #region Override
        /// <summary>
        /// The four lists start empty so they can be appended to directly; contenuSupp stays null
        /// until set.
        /// </summary>
        public PostData_MajFT() : base()
        {
            raison_maj_ftselected = new List<long>();
            fichiersSupp = new List<string>();
            nomFichiersSupp = new List<string>();
            clientsselected = new List<long>();
        }
        #endregion
    }
}
