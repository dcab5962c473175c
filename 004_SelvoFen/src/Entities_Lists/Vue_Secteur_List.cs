/*
 * List-view row type adding only a constructor to Secteur.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Secteur_List : Secteur
    {
        public Vue_Secteur_List()
        {

        }
    }
}
