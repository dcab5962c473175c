/*
 * Extends Contrat with a hidden long Contrat value and optional Fournisseur, Incoterm and Client
 * links. It adds a supplier label, an Incoterm city, four nullable Incoterm flags and a
 * Reservation_Stock_Auto flag.
 */
using SelvoFen.Attributes;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    public class Contrat_Achat : Contrat
    {
        [Hide(true)]
        public long Contrat { get; set; }
        [Hide(true)]
        public long? Fournisseur { get; set; }
        [Hide(true)]
        public long? Incoterm { get; set; }
        [Title(ResourceKeys.Libelle_Fournisseur)]
        public string Libelle_Fournisseur { get; set; }
        [Hide(true)]
        public string Incoterm_Ville { get; set; }
        /// <summary>
        /// Each Incoterm_* flag is bool?, so not set stays distinct from false.
        /// </summary>
        [Hide(true)]
        public bool? Incoterm_Droit_Douane { get; set; }
        [Hide(true)]
        public bool? Incoterm_Fret_Maritime { get; set; }
        [Hide(true)]
        public bool? Incoterm_Transport { get; set; }
        [Hide(true)]
        public bool? Incoterm_Assurance { get; set; }
        [Hide(true)]
        public long? Client { get; set; }
        [Hide(true)]
        public bool Reservation_Stock_Auto { get; set; }
    }
}
