/*
 * Adds to Commentaire_Article two text properties, for article and client, titled by the Article
 * and Client resource keys.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Commentaire_Article_List : Commentaire_Article
    {
        [Title(Strings.Enums.ResourceKeys.Article)]
        public string MappedInformation_Article { get; set; }
        [Title(Strings.Enums.ResourceKeys.Client)]
        public string MappedInformation_Client { get; set; }
    }
}
