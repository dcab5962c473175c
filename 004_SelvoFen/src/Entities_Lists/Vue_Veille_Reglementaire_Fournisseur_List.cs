/*
 * Adds no members; a row holds only what Veille_Reglementaire_Fournisseur declares.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Veille_Reglementaire_Fournisseur_List : Veille_Reglementaire_Fournisseur
    {
    }
}
