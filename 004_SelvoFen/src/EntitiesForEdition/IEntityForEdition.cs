/*
 * Declares a single settable BaseObject of type T, where T must be a class with a public
 * parameterless constructor.
 */
namespace SelvoFen.EntitiesForEdition
{
    public interface IEntityForEdition<T> where T : class, new()
    {
        T BaseObject { get; set; }
    }
}
