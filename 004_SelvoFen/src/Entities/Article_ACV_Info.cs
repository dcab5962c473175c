/*
 * Holds one dated, numbered version of a file tied to an article, kept by file name and the long
 * Article value.
 */
using SelvoFen.Entities.Base;
using System;

namespace SelvoFen.Entities
{
    public partial class Article_ACV_Info : EntityWithoutCreationInformations
    {
        public DateTime Date_Version { get; set; }
        public long Article { get; set; }
        public int Numero_Version { get; set; }
        public string Nom_Fichier { get; set; }

        public Article_ACV_Info()
        {

        }
    }
}
