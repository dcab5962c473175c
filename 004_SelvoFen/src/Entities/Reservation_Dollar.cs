using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    /// <summary>
    /// Element physique, est la réservation d'une somme liée à une commande, nécessaire sur <see cref="Enveloppe_Dollar"/>
    /// </summary>
    public class Reservation_Dollar : EntityWithCreationInformations
    {
        #region Properties

        /// <summary>
        /// {7f376f49-36d4-4867-9e93-f3f26ae5dfff|Libelle|Libellé}
        /// </summary>
        [Title(ResourceKeys.Id614)]
        public string Libelle { get; set; }

        /// <summary>
        /// {8a961b28-1c23-4fec-bdaf-3da0fb802f0d|Montant|Montant}
        /// </summary>
        [Title("Montant")]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Footer(FooterType.Sum)]
        public double? Montant { get; set; }

        /// <summary>
        /// {e7ad8620-3f79-47d5-8579-7c018c9903cf|Enveloppe_Dollar}
        /// </summary>
        [Hide(true)]
        public long Enveloppe_Dollar { get; set; }

        /// <summary>
        /// {16e34cd5-a12f-41c9-8b83-8d03a94033bb|Commande_Fournisseur}
        /// </summary>
        [Hide(true)]
        public long? Commande_Fournisseur { get; set; }

        /// <summary>
        /// {d5f02c28-6c21-4539-a182-c1b017400832|Facture_Fournisseur}
        /// </summary>
        [Hide(true)]
        public long? Facture_Fournisseur { get; set; }

        /// <summary>
        /// {b7be0fa1-4311-4f02-85c0-c6e5ccb5797f|Avoir_Fournisseur}
        /// </summary>
        [Hide(true)]
        public long? Avoir_Fournisseur { get; set; }

        /// <summary>
        /// {ba8c5e3c-5ec1-43e1-89fb-b9f2e715501d|Deblocage_Financier_Enveloppe}
        /// </summary>
        [Hide(true)]
        public long? Deblocage_Financier_Enveloppe { get; set; }

        /// <summary>
        /// {6309ddd6-69cf-4af3-983b-0e58f893d988|Date_Paiement|Date paiement}
        /// </summary>
        [AlignmentFormat(AlignmentFormatValue.Center)]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title("Date Paiement")]
        public System.DateTime? Date_Paiement { get; set; }

        /// <summary>
        /// {c713ce67-63ad-4813-af66-4e0b1d9a20bc|Fournisseur}
        /// </summary>
        [Hide(true)]
        public long? Fournisseur { get; set; }

        /// <summary>
        /// {606665a2-10e3-4c2a-a884-4f5bf6d29eea|Transit}
        /// </summary>
        [Title("Transit")]
        public bool Transit { get; set; }
        /// <summary>
        /// {c36ca559-c7ba-465b-ac81-33d76c28329f|Non_Debite}
        /// </summary>
        [Title("Non Débité")]
        public bool Non_Debite { get; set; }

        /// <summary>
        /// {099aa65f-86ee-4fbb-8ef2-503dd0e1e585|Transit_Banque}
        /// </summary>
        [Hide(true)]
        [Title("Banque Transite")]
        public int? Transit_Banque { get; set; }

        /// <summary>
        /// {c390d313-188a-4e7a-85aa-602ba17c987d|Non_Debite_Banque}
        /// </summary>
        [Hide(true)]
        [Title("Banque Non débitée")]
        public int? Non_Debite_Banque { get; set; }
        #endregion
    }
}
