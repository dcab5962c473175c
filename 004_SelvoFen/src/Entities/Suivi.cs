/*
 * Describes a follow-up entry: an ObjectBDD name, an optional long identifier for it, a
 * non-nullable end date shown without time, and a hidden long Utilisateur value.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;
using System;

namespace SelvoFen.Entities
{
    public class Suivi : EntityWithCreationInformations
    {
        [Title(ResourceKeys.Suivi_ObjectBDD)]
        public string ObjectBDD { get; set; }
        
        [Hide(true)]
        public long? IdentifiantObjectBDD { get; set; }

        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime Date_Fin_Suivi { get; set; }

        [Hide(true)]
        public long Utilisateur { get; set; }
    }
}
