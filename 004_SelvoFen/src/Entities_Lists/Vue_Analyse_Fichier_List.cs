/*
 * Adds no members, so Analyse_Fichier itself must supply whatever IVue_Fichier_List requires.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists.Base;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Analyse_Fichier_List : Analyse_Fichier, IVue_Fichier_List
    {
    }
}
