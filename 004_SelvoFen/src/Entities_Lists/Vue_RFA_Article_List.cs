/*
 * List-view row type adding nothing to RFA_Article beyond a constructor.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_RFA_Article_List : RFA_Article
    {
        public Vue_RFA_Article_List()
        {

        }
    }
}
