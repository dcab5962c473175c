/*
 * Adds no members to Informations_Bancaire_Entreprise, so a row in this list carries only what the
 * base entity defines.
 */
using SelvoFen;
using SelvoFen.Attributes;
using SelvoFen.Helpers;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Informations_Bancaire_Entreprise_List : Informations_Bancaire_Entreprise
    {
        public Vue_Informations_Bancaire_Entreprise_List() { }
    }
}
