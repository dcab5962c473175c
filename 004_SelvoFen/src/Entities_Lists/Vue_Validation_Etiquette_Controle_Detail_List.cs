/*
 * Adds no members; a row holds only what Validation_Etiquette_Controle_Detail declares.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Validation_Etiquette_Controle_Detail_List : Validation_Etiquette_Controle_Detail
    {

    }
}
