/*
 * Labelled record with a hidden Type_Conditionnement long and a troisdecimales flag titled with
 * the literal "3 décimales".
 */
using SelvoFen.Entities.Base;
using SelvoFen.Attributes;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    public class Conditionnement : EntityWithCreationInformations
    {
        [Title(ResourceKeys.Libelle)]
        public string Libelle { get; set; }
        [Hide(true)]
        public long Type_Conditionnement { get; set; }
        [Title("3 décimales")]
        public bool troisdecimales { get; set; }
    }
}
