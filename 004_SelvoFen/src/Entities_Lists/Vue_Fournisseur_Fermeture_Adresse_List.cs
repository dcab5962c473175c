/*
 * Adds no members; a row holds only what Fournisseur_Fermeture_Adresse declares.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Fournisseur_Fermeture_Adresse_List : Fournisseur_Fermeture_Adresse
    {
    }
}
