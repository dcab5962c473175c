/*
 * Holds compile-time flags; a const value is copied into callers when they compile.
 */
namespace SelvoFen.Constants
{
    public static class CONFIGURATION
    {
        public const bool SAVELOCAL_ACTIVATED = true;
    }
}
