/*
 * Stores one prospect contact's name, role, email and phone. Suivi_Commercial is not nullable and
 * reads 0 when unset.
 */
using System;

namespace SelvoFen.Entities
{
    public class Contact_Prospect
    {
        public Int64 Identifiant { get; set; }
        public String Nom { get; set; }
        public String Prenom { get; set; }
        public String Poste { get; set; }
        public String Email { get; set; }
        public String Telephone { get; set; }
        public Int64 Suivi_Commercial { get; set; }
    }
}
