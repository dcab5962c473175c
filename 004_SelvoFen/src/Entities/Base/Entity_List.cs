namespace SelvoFen.Entities.Base
{
    /// <summary>
    /// A row of one of a form's lists (a relation of the form), whatever its entity.
    /// </summary>
    public interface Entity_List
    {
    }

    public partial class EntityWithoutCreationInformations : Entity_List
    {
    }
}
