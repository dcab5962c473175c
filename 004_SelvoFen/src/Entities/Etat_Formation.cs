/*
 * Holds one named training state: a Libelle plus the creation information it inherits.
 */
using SelvoFen.Entities.Base;
using SelvoFen.Attributes;

namespace SelvoFen.Entities
{
    /// <summary>
    /// EVO 2021 - Formation dynamique 
    /// </summary>
    public class Etat_Formation : EntityWithCreationInformations
    {
        [Title("Libelle")]
        public string Libelle { get; set; }
    }
}
