namespace SelvoFen.Entities.Base
{
    /// <summary>
    /// The identifier a row is listed and looked up under.
    /// </summary>
    public interface IToListId
    {
        long ToListId();
    }

    public partial class EntityWithoutCreationInformations : IToListId
    {
        public long ToListId()
        {
            return Identifiant;
        }
    }
}
