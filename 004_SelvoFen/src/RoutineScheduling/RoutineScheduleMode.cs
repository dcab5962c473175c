/*
 * Six schedule modes, numbered Daily = 0 through SpecificDays = 5 in declaration order.
 */
namespace SelvoFen.RoutineScheduling
{
    public enum RoutineScheduleMode
    {
        Daily,
        FirstDayOfWeek,
        LastDayOfWeek,
        FirstDayOfMonth,
        LastDayOfMonth,
        SpecificDays
    }
}
