/*
 * Partial base holding only Identifiant, titled from ResourceKeys, with a Footer attribute that
 * requests a Count.
 */
using SelvoFen.Strings.Enums;
using SelvoFen.Attributes;

namespace SelvoFen.Entities.Base
{
    public partial class EntityWithoutCreationInformations
    {
        [Title(ResourceKeys.Identifiant)]
        [Footer(FooterType.Count)]
        public long Identifiant { get; set; }
    }
}
