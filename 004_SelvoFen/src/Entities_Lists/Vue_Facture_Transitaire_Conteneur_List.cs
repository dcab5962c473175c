/*
 * Uses Facture_Transitaire_Conteneur unchanged as a list row type.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities_Lists.Base;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Facture_Transitaire_Conteneur_List : SelvoFen.Entities.Facture_Transitaire_Conteneur
    {
    }
}
