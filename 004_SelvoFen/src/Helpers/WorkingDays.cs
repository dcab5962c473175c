/*
 * Decides French working days through the PublicHoliday library's French calendar and counts
 * working days between two dates. IsWorkingDay can turn the Monday fifty days after Easter back
 * into a working day, using its own Easter computation. CalculIntervalle tests each day through
 * IsWorkingDay and then takes half days off at the ends.
 */
using PublicHoliday;
using System;

namespace SelvoFen.Helpers
{
    public static class WorkingDays
    {
        public static DateTime PreviousWorkingDay(DateTime date)
        {
            var france = new FrancePublicHoliday();

            return france.PreviousWorkingDayNotSameDay(date);
        }

        public static DateTime NextWorkingDay(DateTime date)
        {
            var france = new FrancePublicHoliday();

            return france.NextWorkingDayNotSameDay(date);
        }


        public static bool IsWorkingDay(DateTime dtDate, bool pentecoteIsFerie = true)
        {
            FrancePublicHoliday PublicHoliday = new FrancePublicHoliday();
            var IsWorkingDay = PublicHoliday.IsWorkingDay(dtDate);

            //theoritically the next if statement should not be called since the france public library respect the pentecôte is a holiday...
            if (IsWorkingDay == false
                && (!pentecoteIsFerie)
              ) //bUSINESS rules: little subtelty, depends where you take your default semantic !! by default it is a working day because < Pentecoteismonday >
            {
                // This runs only when the library reports a non-working day and the caller wants
                // Pentecost Monday treated as worked.
                var may = 05;
                var june = 06;
                var dtMonth = dtDate.Month;
                if (dtMonth == may || dtMonth == june) //quick check on the month...
                {
                    if (dtDate.DayOfWeek != DayOfWeek.Sunday
                     && dtDate.DayOfWeek != DayOfWeek.Saturday
                    ) //quick check on the day...
                    {
                        // Easter Sunday plus 50 days is the Monday after Pentecost Sunday; a date
                        // matching it returns true, and any other holiday keeps the library's
                        // answer.
                        var easterSunday = GetEasterSunday(dtDate.Year);
                        var pentecôte = easterSunday.AddDays(50);
                        if (dtDate.Year == pentecôte.Year
                          && dtDate.Month == pentecôte.Month
                          && dtDate.Day == pentecôte.Day)
                            return true;
                    }
                }
            }

            return IsWorkingDay;
        }

        /// <summary>
        /// Computes the Gregorian Easter Sunday with integer arithmetic: epact and fullMoon place
        /// the paschal full moon, and weekday moves forward to the following Sunday. Example:
        /// offset 3 gives day 1 + 30 % 31 = 31 and month 3 + 30 / 31 = 3, so March 31; offset 10
        /// gives day 1 + 37 % 31 = 7 and month 3 + 37 / 31 = 4, so April 7.
        /// </summary>
        private static DateTime GetEasterSunday(int year)
        {
            int month = 3;
            int golden, century, epact, fullMoon, weekday, offset, day;

            golden = year % 19;
            century = year / 100;
            epact = (century - century / 4 - (8 * century + 13) / 25 + 19 * golden + 15) % 30;
            fullMoon = epact - epact / 28 * (1 - epact / 28 * (29 / (epact + 1)) * ((21 - golden) / 11));
            weekday = (year + year / 4 + fullMoon + 2 - century + century / 4) % 7;
            offset = fullMoon - weekday;
            day = 1 + (offset + 27 + (offset + 6) / 40) % 31;
            month += (offset + 27 + (offset + 6) / 40) / 31;

            return new DateTime(year, month, day);
        }

        /// <summary>
        /// Counts working days from Date_Debut to Date_Fin, both included, and returns 0 when
        /// either is null or the start is after the end. Debut and Fin are tested only for being
        /// non-null, not for their value, and each takes half a day off when its own date is a
        /// working day. Example: Monday to Friday with no holiday counts 5, then 4.5 with Debut set
        /// and 4 with both set.
        /// </summary>
        public static double CalculIntervalle(DateTime? Date_Debut, DateTime? Date_Fin, bool? Debut, bool? Fin, bool pentecoteIsFerie = true)
        {
            double NombreJours = 0;

            if (Date_Debut != null && Date_Fin != null)
            {
                if (Date_Debut <= Date_Fin)
                {
                    TimeSpan ts = Date_Fin.Value.Date - Date_Debut.Value.Date;
                    var dtIndex = Date_Debut.Value;

                    for (int i = 0; i <= ts.Days; i++)
                    {
                        if (IsWorkingDay(dtIndex, pentecoteIsFerie))
                            NombreJours++;
                        dtIndex = dtIndex.AddDays(1);
                    }
                    // A single-day range loses at most one half day even when both flags are set,
                    // so one working day gives 1 - 0.5 = 0.5.
                    if (ts.Days == 0)
                    {
                        if ((Debut != null || Fin != null) && IsWorkingDay(Date_Debut.Value, pentecoteIsFerie))
                            NombreJours -= 0.5;
                    }
                    else
                    {
                        if (Debut != null && IsWorkingDay(Date_Debut.Value, pentecoteIsFerie))
                            NombreJours -= 0.5;
                        if (Fin != null && IsWorkingDay(Date_Fin.Value, pentecoteIsFerie))
                            NombreJours -= 0.5;
                    }
                }
            }

            return NombreJours;
        }
    }
}
