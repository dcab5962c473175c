/*
 * Display item for a ranking or dashboard entry. The constructor turns raw numbers into both
 * formatted text and scaled numeric twins, and it picks red brushes for negatives. Every input is
 * optional; a null number leaves its text and numeric members null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace SelvoFen.Entities_Views
{
    public class ItemTop
    {
        public Brush LibelleForegroundValue { get; set; } = Brushes.Black;
        public string Libelle { get; set; }

        public Brush ValueForegroundValue { get; set; } = Brushes.Black;
        public string Value { get; set; }

        public string Percent { get; set; }

        public Brush ProgressionForegroundValue { get; set; } = Brushes.Black;
        public string Progression { get; set; }

        public string Prix_Ratio { get; set; }

        public double? Value_D { get; set; }

        public double? Percent_D { get; set; }

        public double? Progression_D { get; set; }

        public double? Prix_Ratio_D { get; set; }

        public ItemTop(string libelle = "", double? value = null, double? percent = null, string unit = "", double? progression = null, string prix_ratio = "", double? prix_ratio_d = null, bool? not1000 = null)
        {
            this.Libelle = libelle;

            if (value.HasValue)
            {
                string value_Val = value.Value.ToString("N0");

                // N0 rounds to a whole number, so a small magnitude can print as "0". In that case
                // a non-negative value reads "< 1" and a negative one "< 0"; for example 0.4 with
                // unit "T" gives "< 1 T".
                this.Value = (value_Val == "0" ? (value >= 0 ? "< 1" : "< 0") : value_Val) + " " + unit;
                // Multiplied by 1000 unless not1000 is true: 2.5 gives 2500, or 2.5 when not1000
                // is set.
                this.Value_D = value * (not1000.GetValueOrDefault(false) ? 1 : 1000);
            }
            if (percent.HasValue)
            {
                this.Percent = percent.Value.ToString("N0") + " %";
                // Stored as a fraction: 12.6 shows as "13 %" and is kept as 0.126.
                this.Percent_D = percent / (100);
            }
            if (progression.HasValue)
            {
                string progression_Val = progression.Value.ToString("N0");

                // Only a strictly positive value gets "+", so 0 reads "< 1 T", 0.2 reads "+< 1 T"
                // and 3.2 reads "+3 T".
                this.Progression = (progression > 0 ? "+" : string.Empty) + (progression_Val == "0" ? (progression >= 0 ? "< 1" : "< 0") : progression_Val) + " " + unit;
                this.Progression_D = progression * (not1000.GetValueOrDefault(false) ? 1 : 1000);
            }
            // Needs a non-zero value to avoid dividing by zero. For example 150 / 4 gives 37.5,
            // which is shown with two decimals.
            if (prix_ratio_d.HasValue && value.HasValue && value.Value != 0)
            {
                Prix_Ratio_D = Math.Round(prix_ratio_d.Value / value.Value, 2);
                Prix_Ratio = Prix_Ratio_D?.ToString("N2");
            }
            // A null counts as 0 here, so only a real negative turns the brush red.
            if (value.GetValueOrDefault(0) < 0)
            {
                this.ValueForegroundValue = Brushes.Red;
            }
            if (progression.GetValueOrDefault(0) < 0)
            {
                this.ProgressionForegroundValue = Brushes.Red;
            }
        }
    }
}
