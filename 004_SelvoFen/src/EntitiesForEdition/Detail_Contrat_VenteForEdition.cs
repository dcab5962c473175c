/*
 * Wraps one Vue_Detail_Contrat_Vente_List row together with three child lists, Tranches,
 * Cout_Supplementaire and FAFs. Each list is null until assigned, so a caller must create it
 * before adding items.
 */
using SelvoFen.Entities_Lists;
using System.Collections.Generic;

namespace SelvoFen.EntitiesForEdition
{
    public class Detail_Contrat_VenteForEdition : IEntityForEdition<Vue_Detail_Contrat_Vente_List>
    {
        public Vue_Detail_Contrat_Vente_List BaseObject { get; set; }

        public List<Vue_Tranche_List> Tranches { get; set; }

        public List<Vue_Cout_Supplementaire_List> Cout_Supplementaire { get; set; }

        public List<Vue_FAF_List> FAFs { get; set; }
    }
}
