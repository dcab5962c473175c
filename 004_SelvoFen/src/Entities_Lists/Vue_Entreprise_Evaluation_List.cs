/*
 * Extends Entreprise_Evaluation with six text columns, each titled with literal text rather than a
 * resource key. They hold the company name, the labels of the rated items, the service concerned
 * and the improvement entries.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Entreprise_Evaluation_List : Entreprise_Evaluation
    {
        [Title("Entreprise")]
        public string MappedInformation_Entreprise { get; set; }

        [Title("Relation Commerciale")]
        public string Relation_Commerciale_Libelle { get; set; }

        [Title("QOS")]
        public string QOS_Libelle { get; set; }

        [Title("Réactivité")]
        public string Reactivite_Libelle { get; set; }

        [Title("Service Concerné")]
        public string Service_Concerne { get; set; }

        [Title("Amélioration Continue")]
        public string Amelioration_Continues { get; set; }
    }
}
