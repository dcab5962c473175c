/*
 * Adds no members; a row holds only what Reservation_Quantite_Detail_Contrat_Vente declares.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Reservation_Quantite_Detail_Contrat_Vente_List : Reservation_Quantite_Detail_Contrat_Vente
    {
    }
}
