/*
 * Display row for up to four numbered columns (D1 to D4), each holding a value, a percent and a
 * progression, plus a colour name for the progression. The constructor is the only place that
 * scales inputs and picks colours, and setting properties afterwards changes neither. Later
 * assignments must therefore be pre-scaled, and their colours kept in step by hand.
 */
using SelvoFen.Entities.Base;
using SelvoFen.Entities;

namespace SelvoFen.Entities_Views
{
    public class ItemTop3Values
    {
        public string Libelle { get; set; }

        /// <summary>
        /// Colour names default to "Black". The constructor never changes LibelleForegroundValue.
        /// </summary>
        public string LibelleForegroundValue { get; set; } = "Black";

        public double? Value_D1 { get; set; }

        public double? Percent_D1 { get; set; }

        public double? Progression_D1 { get; set; }

        public string ProgressionForegroundValue1 { get; set; } = "Black";

        public double? Value_D2 { get; set; }

        public double? Percent_D2 { get; set; }

        public double? Progression_D2 { get; set; }

        public string ProgressionForegroundValue2 { get; set; } = "Black";

        public double? Value_D3 { get; set; }

        public double? Percent_D3 { get; set; }

        public double? Progression_D3 { get; set; }

        public string ProgressionForegroundValue3 { get; set; } = "Black";

        public double? Value_D4 { get; set; }

        public double? Percent_D4 { get; set; }

        public double? Progression_D4 { get; set; }

        public string ProgressionForegroundValue4 { get; set; } = "Black";

        /// <summary>
        /// Inputs are scaled on the way in: value and progression are multiplied by 1000 (unless
        /// not1000 is true) and percent divided by 100. Example: value 1.5 gives 1500, percent 12 gives 0.12.
        /// </summary>
        public ItemTop3Values(string libelle = "", double? value1 = null, double? percent1 = null, double? progression1 = null, bool? not1000 = null,
                              double? value2 = null, double? percent2 = null, double? progression2 = null,
                              double? value3 = null, double? percent3 = null, double? progression3 = null,
                              double? value4 = null, double? percent4 = null, double? progression4 = null)
        {
            // When not1000 is true, values and progressions are kept unscaled; otherwise they are
            // multiplied by 1000.
            Libelle = libelle;
            // Leaving not1000 null counts as false, so omitting it scales by 1000.
            double scale = not1000 == true ? 1 : 1000;

            // A null input leaves the property null. Lifted arithmetic would give null anyway, so
            // the check only skips the assignment.
            if (value1 != null) { Value_D1 = (double?)(value1 * scale); }
            // Percent ignores not1000, so 12 becomes 0.12 whether or not values are scaled.
            if (percent1 != null) { Percent_D1 = (double?)(percent1 / 100); }
            if (progression1 != null) { Progression_D1 = (double?)(progression1 * scale); }
            // The colour follows the sign of the raw input. For example, -0.05 becomes
            // Progression_D1 -50 with "Red". Zero or null keeps "Black", because lifted
            // comparisons with null are false.
            if (progression1 < 0) { ProgressionForegroundValue1 = "Red"; }
            if (progression1 > 0) { ProgressionForegroundValue1 = "Green"; }


            // Columns 2 to 4 repeat column 1's rules exactly, each driven only by its own
            // arguments.
            if (value2 != null) { Value_D2 = (double?)(value2 * scale); }
            if (percent2 != null) { Percent_D2 = (double?)(percent2 / 100); }
            if (progression2 != null) { Progression_D2 = (double?)(progression2 * scale); }
            if (progression2 < 0) { ProgressionForegroundValue2 = "Red"; }
            if (progression2 > 0) { ProgressionForegroundValue2 = "Green"; }


            if (value3 != null) { Value_D3 = (double?)(value3 * scale); }
            if (percent3 != null) { Percent_D3 = (double?)(percent3 / 100); }
            if (progression3 != null) { Progression_D3 = (double?)(progression3 * scale); }
            if (progression3 < 0) { ProgressionForegroundValue3 = "Red"; }
            if (progression3 > 0) { ProgressionForegroundValue3 = "Green"; }

            // A caller that fills only value4 still gets D1 to D3 left null with "Black" colours.
            if (value4 != null) { Value_D4 = (double?)(value4 * scale); }
            if (percent4 != null) { Percent_D4 = (double?)(percent4 / 100); }
            if (progression4 != null) { Progression_D4 = (double?)(progression4 * scale); }
            if (progression4 < 0) { ProgressionForegroundValue4 = "Red"; }
            if (progression4 > 0) { ProgressionForegroundValue4 = "Green"; }
        }
    }
}
