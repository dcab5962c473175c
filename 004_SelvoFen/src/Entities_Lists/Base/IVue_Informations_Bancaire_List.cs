namespace SelvoFen.Entities_Lists.Base
{
    /// <summary>
    /// Bank details rows, so code written against the interface can take them.
    /// </summary>
    public interface IVue_Informations_Bancaire_List
    {
    }
}
