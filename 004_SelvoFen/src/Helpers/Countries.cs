using SelvoFen.Entities;

namespace SelvoFen.Helpers
{
    /// <summary>
    /// A country's tax zone: Code_Continent_Name is "FR" for France, "EU" for another country of
    /// the European Union, "WORLD" for any other country.
    /// </summary>
    public class Country
    {
        public string Code_Continent_Name { get; set; }
    }

    /// <summary>
    /// The tax zones by code.
    /// </summary>
    public static class ContinentHelper
    {
        public const string FRANCE = "FR";
        public const string UNION_EUROPEENNE = "EU";
        public const string MONDE = "WORLD";

        public static Country GetContinent(string code)
        {
            return new Country { Code_Continent_Name = code };
        }
    }

    /// <summary>
    /// The tax zone of a country (Pays: its Code and its CEE membership).
    /// </summary>
    public static class Countries
    {
        public static Country Get_Country(Pays pays)
        {
            if (pays?.Code == ContinentHelper.FRANCE || pays?.Code_ISO_3166_2 == ContinentHelper.FRANCE)
                return ContinentHelper.GetContinent(ContinentHelper.FRANCE);
            if (pays?.CEE == true)
                return ContinentHelper.GetContinent(ContinentHelper.UNION_EUROPEENNE);
            return ContinentHelper.GetContinent(ContinentHelper.MONDE);
        }
    }
}
