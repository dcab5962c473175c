/*
 * Adds no members of its own and only pairs Informations_Bancaire with
 * IVue_Informations_Bancaire_List, so code can handle these rows through that interface.
 */
using SelvoFen;
using SelvoFen.Attributes;
using SelvoFen.Helpers;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Informations_Bancaire_List : Informations_Bancaire, IVue_Informations_Bancaire_List
    {
        public Vue_Informations_Bancaire_List() { }
    }
}
