/*
 * Holds the composite format string a grid column applies to a property, either written out by the
 * caller or picked from a StringFormatStandard member. The format is set only in a constructor and
 * cannot be changed afterwards.
 */
using System;

namespace SelvoFen.Attributes
{
    /// <summary>
    /// Display format of the column of a property, given as a standard or as a format string
    /// ("{0:dd/MM/yyyy}").
    /// </summary>
    [AttributeUsage(validOn: AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class StringFormatAttribute : Attribute
    {
        public string Format { get; private set; }

        public StringFormatAttribute(string format)
        {
            Format = format;
        }

        /// <summary>
        /// Several members share one format (Float2, Decimal_Price and D all give N2). A member the
        /// switch does not list leaves Format null.
        /// </summary>
        public StringFormatAttribute(StringFormatStandard standard)
        {
            switch (standard)
            {
                case StringFormatStandard.DateAvecHeureEtSecondes:
                    Format = "{0:dd/MM/yyyy HH:mm:ss}";
                    break;
                case StringFormatStandard.DateAvecHeure:
                    Format = "{0:dd/MM/yyyy HH:mm}";
                    break;
                case StringFormatStandard.DateSansHeure:
                    Format = "{0:dd/MM/yyyy}";
                    break;
                case StringFormatStandard.DateSeulementHeure:
                    Format = "{0:HH:mm}";
                    break;
                case StringFormatStandard.DateAnnee:
                    Format = "{0:yyyy}";
                    break;
                case StringFormatStandard.Entier:
                    // N0 rounds away the decimals and groups thousands, so 1234.6 shows as 1,235
                    // under an English culture.
                    Format = "{0:N0}";
                    break;
                case StringFormatStandard.NonEntier:
                    Format = "{0:N2}";
                    break;
                case StringFormatStandard.NonEntierLong:
                    Format = "{0:N4}";
                    break;
                case StringFormatStandard.NonEntierShort:
                    Format = "{0:N1}";
                    break;
                case StringFormatStandard.Monetaire:
                    // The C format takes the currency symbol and its placement from the current
                    // culture.
                    Format = "{0:C2}";
                    break;
                case StringFormatStandard.MonetaireShort:
                    Format = "{0:C0}";
                    break;
                case StringFormatStandard.Pourcentage:
                    // N2 followed by a literal percent sign, because the value is already a
                    // percentage: 12.5 shows as 12.50 %.
                    Format = "{0:N2} %";
                    break;
                case StringFormatStandard.PourcentageDivise:
                    // P2 multiplies by 100 first, so 0.125 shows as 12.50 with the culture's
                    // percent sign.
                    Format = "{0:P2}";
                    break;
                case StringFormatStandard.PourcentageArrondi:
                    Format = "{0:N0} %";
                    break;
                case StringFormatStandard.Float2:
                case StringFormatStandard.Decimal_Price:
                case StringFormatStandard.D:
                    Format = "{0:N2}";
                    break;
                case StringFormatStandard.Entire:
                case StringFormatStandard.Decimal_Round_0:
                    Format = "{0:N0}";
                    break;
                case StringFormatStandard.Currency:
                    Format = "{0:C2}";
                    break;
                case StringFormatStandard.Long:
                    // D on an integer prints its digits with no group separator.
                    Format = "{0:D}";
                    break;
            }
        }
    }
}
