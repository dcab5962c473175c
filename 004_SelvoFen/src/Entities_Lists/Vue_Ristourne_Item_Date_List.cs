/*
 * Declares three row classes, each in its own namespace block. Two are empty subclasses of
 * Contrat_Date_Article and Contrat_Date_Client. The third extends Contrat_Date with client and
 * article text titled by resource keys.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Contrat_Date_Article_List : Contrat_Date_Article
    {
    }
}

namespace SelvoFen.Entities_Lists
{
    public class Vue_Contrat_Date_Client_List : Contrat_Date_Client
    {
    }
}

namespace SelvoFen.Entities_Lists
{
    public class Vue_Contrat_Date_List : Contrat_Date
    {
        [Title(Strings.Enums.ResourceKeys.Client)]
        public string MappedInformation_Clients { get; set; }
        [Title(Strings.Enums.ResourceKeys.Articles)]
        public string MappedInformation_Articles { get; set; }
    }
}
