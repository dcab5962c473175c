namespace SelvoFen.Entities_Lists.Base
{
    /// <summary>
    /// File rows (Vue_Fichier_List and the lists that derive from it), so one file view model can take any of them.
    /// </summary>
    public interface IVue_Fichier_List
    {
    }
}
