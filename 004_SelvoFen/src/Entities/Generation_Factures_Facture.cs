/*
 * One line of an invoice generation run, linking the nullable Generation_Factures key to a
 * customer invoice key and/or a customer credit note key, with three status flags, the validating
 * employee and a text report.
 */
using SelvoFen.Entities.Base;
using SelvoFen.Attributes;

namespace SelvoFen.Entities
{
    public partial class Generation_Factures_Facture : EntityWithoutCreationInformations
    {
        [Hide(true)]
        public long? Generation_Factures { get; set; }
        [Hide(true)]
        public long? Facture_Client { get; set; }
        [Hide(true)]
        public long? Avoir_Client { get; set; }
        [Title("Généré ?")]
        public bool Genere { get; set; }
        [Title("Facture manuelle récupérée ?")]
        public bool Recuperee_Manuel { get; set; }
        [Title("Validé ?")]
        public bool Valide_Comptable { get; set; }
        /// <summary>
        /// Salarie_Validateur is nullable and independent of Valide_Comptable in this class, so
        /// callers must keep the two consistent.
        /// </summary>
        [Hide(true)]
        public long? Salarie_Validateur { get; set; }
        [Title("Compte rendu")]
        public string Compte_Rendu { get; set; }

        public Generation_Factures_Facture()
        {

        }
    }
}
