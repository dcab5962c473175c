/*
 * Five event kinds, each pinned to an explicit value from 0 to 4, so reordering the lines keeps
 * every number.
 */
namespace SelvoFen.InternalEntities
{
    public enum Tracabilite_Dossier_Event_Type
    {
        MailSortant = 0,
        MailEntrant = 1,
        Preparation = 2,
        Fichier = 3,
        GED = 4
    }
}
