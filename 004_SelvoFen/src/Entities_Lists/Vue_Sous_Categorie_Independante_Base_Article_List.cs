/*
 * List row for Sous_Categorie_Independante_Base_Article with nothing added beyond an empty
 * constructor.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Sous_Categorie_Independante_Base_Article_List : Sous_Categorie_Independante_Base_Article
    {
        public Vue_Sous_Categorie_Independante_Base_Article_List()
        {

        }
    }
}
