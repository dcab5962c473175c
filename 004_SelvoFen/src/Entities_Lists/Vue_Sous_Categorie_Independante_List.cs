/*
 * List-view row type adding only a constructor to Sous_Categorie_Independante.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Sous_Categorie_Independante_List : Sous_Categorie_Independante
    {
        public Vue_Sous_Categorie_Independante_List()
        {

        }
    }
}
