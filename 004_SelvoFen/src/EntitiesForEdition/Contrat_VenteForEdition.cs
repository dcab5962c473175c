/*
 * Pairs a Contrat_Vente, held as BaseObject, with its Detail_Contrat_VenteForEdition lines, each
 * of which carries its own child lists.
 */
using SelvoFen.Entities;
using System.Collections.Generic;

namespace SelvoFen.EntitiesForEdition
{
    public class Contrat_VenteForEdition : IEntityForEdition<Contrat_Vente>
    {
        public Contrat_Vente BaseObject { get; set; }

        public List<Detail_Contrat_VenteForEdition> Detail_Contrat_Vente { get; set; }
    }
}
