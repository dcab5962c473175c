using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    /// <summary>
    /// Display shape of TVA with no columns added yet.
    /// </summary>
    public class Vue_TVA_List : TVA
    {
    }
}
