/*
 * City record with its own Identifiant, not derived from the entity base classes.
 */
namespace SelvoFen.Entities
{
    public class Ville
    {
        public long Identifiant { get; set; }

        public string Libelle { get; set; }

        public string Code_Postal { get; set; }

        public long Pays { get; set; }
    }
}
