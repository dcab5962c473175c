/*
 * Lists three MachineFolder values numbered from zero: NAS 0, Local_C 1, Fairyland 2.
 */
namespace SelvoFen.Constants
{
    public enum MachineFolder
    {
        NAS,
        Local_C,
        Fairyland
    }
}
