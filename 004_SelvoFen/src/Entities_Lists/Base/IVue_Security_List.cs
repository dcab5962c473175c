namespace SelvoFen.Entities_Lists.Base
{
    /// <summary>
    /// Security rights rows, shared by Vue_Security_List and Vue_Security_Group_List so both can feed one view.
    /// </summary>
    public interface IVue_Security_List
    {
    }
}
