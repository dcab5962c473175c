/*
 * Range tests whether value lies between minimum and maximum, with each bound inclusive unless its
 * flag is false. So 10.0.Range(5, 10) is true, while 10.0.Range(5, 10, superiorEqual: false) is
 * false.
 */
using System;

namespace SelvoFen.Extensions
{
    public static class RangeTester
    {
        public static bool Range(this double value, double minimum, double maximum, bool inferiorEqual = true, bool superiorEqual = true)
        {
            if (inferiorEqual == true ? minimum <= value : minimum < value)
            {
                return superiorEqual == false ? maximum > value : maximum >= value;
            }
            return false;
        }
    }
}
