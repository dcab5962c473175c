using SelvoFen.Attributes;
using SelvoFen.Entities_Lists.Base;

namespace SelvoFen.Entities_Lists
{
    /// <summary>
    /// Group list row with no added fields.
    /// </summary>
    public partial class Vue_Groupe_List : SelvoFen.Entities.Groupe
    {
    }
}
