/*
 * Adds one text property, MappedInformation_Article, to Commentaire_Article_Commande_Fournisseur,
 * titled by the Article resource key.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Commentaire_Article_Commande_Fournisseur_List : Commentaire_Article_Commande_Fournisseur
    {
        [Title(Strings.Enums.ResourceKeys.Article)]
        public string MappedInformation_Article { get; set; }
    }
}
