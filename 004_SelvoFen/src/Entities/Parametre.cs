using System;
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
    /// <summary>
    /// A stored setting of the application: its key and its value as text.
    /// </summary>
    public class Parametre : EntityWithoutCreationInformations
    {
        public String Cle { get; set; }

        public String Valeur { get; set; }
    }

    /// <summary>
    /// Keys of the stored settings (each key is its own name).
    /// </summary>
    public static class ParametreKeys
    {
        public const string COMPARAISON_INVENTAIRE_ERRORLOT_CADENCE_DEFAULT = nameof(COMPARAISON_INVENTAIRE_ERRORLOT_CADENCE_DEFAULT);
        public const string COMPARAISON_INVENTAIRE_ERRORADRESSE_CADENCE_DEFAULT = nameof(COMPARAISON_INVENTAIRE_ERRORADRESSE_CADENCE_DEFAULT);
        public const string COMPARAISON_INVENTAIRE_ERRORQUANTITE_CADENCE_DEFAULT = nameof(COMPARAISON_INVENTAIRE_ERRORQUANTITE_CADENCE_DEFAULT);
        public const string COMPARAISON_INVENTAIRE_ERRORPALETTEPLUSEXISTANTE_CADENCE_DEFAULT = nameof(COMPARAISON_INVENTAIRE_ERRORPALETTEPLUSEXISTANTE_CADENCE_DEFAULT);
        public const string COMPARAISON_INVENTAIRE_ERRORNOUVELLEPALETTE_CADENCE_DEFAULT = nameof(COMPARAISON_INVENTAIRE_ERRORNOUVELLEPALETTE_CADENCE_DEFAULT);
    }

    /// <summary>
    /// Values taken when a setting is not stored: none is registered, so the type's default.
    /// </summary>
    public static class ParametreKeyDefaultValues
    {
        public static T GetDefaultValue<T>(string key)
        {
            return default(T);
        }
    }
}
