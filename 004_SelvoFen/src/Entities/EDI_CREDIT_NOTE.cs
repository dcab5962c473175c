/*
 * Stores one emitted EDI credit-note file: the Id_Objet it belongs to, emission date, file name
 * and full content as a string.
 */
using System;

namespace SelvoFen.Entities
{
    public partial class EDI_CREDIT_NOTE
    {
        public long Identifiant { get; set; }
        public long Id_Objet { get; set; }
        public DateTime Date_Emission { get; set; }
        public string Nom_Fichier { get; set; }
        public string Contenu { get; set; }

        public EDI_CREDIT_NOTE()
        {
            
        }
    }
}
