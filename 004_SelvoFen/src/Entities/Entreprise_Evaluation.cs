using System;
using System.Linq;
using SelvoFen.Entities.Base;
using SelvoFen.Attributes;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    /// <summary>
    /// Evaluation réalisée sur un client ou un fournisseur
    /// </summary>
    public class Entreprise_Evaluation : EntityWithCreationInformations
    {
        /// <summary>
        /// Client ou Fournisseur Evalué
        /// </summary>
        [Hide(true)]
        public Int64 Entreprise { get; set; }

        /// <summary>
        /// Date de l'évaluation
        /// </summary>
        [Title("Date Evaluation")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime Date_Evaluation { get; set; }

        /// <summary>
        /// Objet sur lequel porte l'évaluation ex: Livraison arrivée au quai de chargement le 01/12/2019 (évaluation fournisseur)
        /// </summary>
        [Title("Objet")]
        public string Objet { get; set; }

        /// <summary>
        /// Note relation commerciale (critère biface)
        /// </summary>
        [Hide(true)]
        public int? Relation_Commerciale { get; set; }

        /// <summary>
        /// Note QOS (Critère unilatéral)
        /// </summary>
        [Hide(true)]
        public int? QOS { get; set; }

        /// <summary>
        /// Note Réactivité / Flexibilité / Savoir-Etre (critère unilatéral)
        /// </summary>
        [Hide(true)]
        public int? Reactivite { get; set; }

        /// <summary>
        /// Note finale de l'évaluation
        /// </summary>
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Footer(FooterType.Average)]
        [Title(ResourceKeys.Note_Finale)]
        public double? Note_Finale { get; set; }

        /// <summary>
        /// Conclusion sur cette évaluation
        /// </summary>
        [Title("Conclusion")]
        public string Conclusion { get; set; }

        /// <summary>
        /// Actions menées / Commentaires
        /// </summary>
        [Title("Actions/Commentaires")]
        public string Action_Commentaire { get; set; }

        /// <summary>
        /// Indique si l'évaluation a été envoyée
        /// </summary>
        [Title("Envoyée")]
        public bool Envoye { get; set; }
    }
}
