/*
 * Detail row for a preparer indicator list. It holds a claim number and date, the preparer and
 * preparation date, and MappedInformation text for the order, client, article and credit-note
 * categories. Both dates are non-nullable.
 */
using System;

namespace SelvoFen.Entities_Views
{
    public class Vue_Indicateur_Preparateur_Details_List
    {
        public string? Numero { get; set; }
        public DateTime Date_Reclamation { get; set; }
        public string? MappedInformation_Commande_Client { get; set; }
        public string? MappedInformation_Client { get; set; }
        public string? Preparateur { get; set; }
        public DateTime Date_Preparation { get; set; }
        public string? MappedInformation_Code_Article { get; set; }

        public string? MappedInformation_Categorie_Avoir { get; set; }
        public string? MappedInformation_Sous_Categorie_Avoir { get; set; }
        public string? Commentaire { get; set; }
        
    }
}
