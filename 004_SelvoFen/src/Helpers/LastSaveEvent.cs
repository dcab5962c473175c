/*
 * Three save kinds: ADD = 0, UPDATE = 1 and DELETE = 2, by declaration order.
 */
namespace SelvoFen.Helpers
{
    public enum LastSaveEvent
    {
        ADD,
        UPDATE,
        DELETE
    }
}
