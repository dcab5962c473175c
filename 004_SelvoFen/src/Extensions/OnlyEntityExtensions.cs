using System.Threading.Tasks;
using SelvoFen.Entities.Base;

namespace SelvoFen.Extensions
{
    /// <summary>
    /// A list row (Vue_..._List) is also its entity: OnlyEntity gives the row as an entity (the
    /// same object, so a test on its row type still holds), and AsEntityTask lets lookups of two
    /// row types be awaited as one.
    /// </summary>
    public static class OnlyEntityExtensions
    {
        extension(EntityWithoutCreationInformations row)
        {
            public EntityWithoutCreationInformations OnlyEntity => row;
        }

        public static async Task<EntityWithoutCreationInformations> AsEntityTask<T>(this Task<T> task) where T : EntityWithoutCreationInformations
        {
            return await task;
        }
    }
}
