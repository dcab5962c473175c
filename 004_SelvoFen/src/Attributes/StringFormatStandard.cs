/*
 * Names standard string formats as enum values numbered from zero in declaration order, so Entier
 * is 5 and Float2 is 14.
 */
namespace SelvoFen.Attributes
{
    public enum StringFormatStandard
    {
        DateAvecHeureEtSecondes, DateAvecHeure, DateSansHeure, DateSeulementHeure, DateAnnee, Entier, NonEntier, NonEntierLong, NonEntierShort, Monetaire, MonetaireShort, Pourcentage, PourcentageDivise, PourcentageArrondi,
        Float2, Entire, Decimal_Round_0, Decimal_Price, Currency, D, Long
    }
}
