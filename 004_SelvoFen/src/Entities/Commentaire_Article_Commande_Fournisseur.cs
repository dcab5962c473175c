/*
 * Titled comment text with an optional hidden Article link. Unlike Commentaire_Article, it has no
 * Client or Preparation field.
 */
using SelvoFen.Entities.Base;
using SelvoFen.Attributes;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    public class Commentaire_Article_Commande_Fournisseur : EntityWithoutCreationInformations
    {
        [Hide(true)]
        public long? Article { get; set; }
        [Title(ResourceKeys.Commentaire)]
        public string Commentaire { get; set; }
    }
}
