/*
 * Adds no members; a row holds only what Inventaire_Historique_Ecart_Quantite declares.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Inventaire_Historique_Ecart_Quantite_List : Inventaire_Historique_Ecart_Quantite
    {

    }
}
