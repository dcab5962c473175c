/*
 * Comment text that may be tied to an Article, a Client, both or neither, since both links are
 * nullable. Preparation is a hidden flag.
 */
using SelvoFen.Entities.Base;
using SelvoFen.Attributes;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    public class Commentaire_Article : EntityWithoutCreationInformations
    {
        [Hide(true)]
        public long? Article { get; set; }
        [Hide(true)]
        public long? Client { get; set; }
        [Title(ResourceKeys.Commentaire)]
        public string Commentaire { get; set; }
        [Hide(true)]
        public bool Preparation { get; set; }
    }
}
