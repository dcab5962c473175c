/*
 * Monthly purchase and sale record. Every member carries Hide(true), so the class itself declares
 * no visible column. Direct and IsDon flag each row, while ANNEE, MOIS and Date_Livraison place it
 * in time.
 */
using SelvoFen.Attributes;
using System;

namespace SelvoFen.Entities_Views
{
    /// <summary>
    /// Classe d'affichage du Bilan Achat/Vente(CA/Marge) par mois.
    /// </summary>
    public class Vue_Bilan
    {
        [Hide(true)]
        public bool Direct { get; set; }

        [Hide(true)]
        public bool IsDon { get; set; }

        [Hide(true)]
        public int ANNEE { get; set; }

        [Hide(true)]
        public int MOIS { get; set; }

        [Hide(true)]
        public DateTime Date_Livraison { get; set; }

        /// <summary>
        /// CA, CA_ACHATS, MARGE_COMMERCIALE, TRANSPORT, FAF and BUDGET are non-nullable doubles
        /// defaulting to 0. The class derives none of them from another.
        /// </summary>
        [Hide(true)]
        public double CA { get; set; }

        [Hide(true)]
        public double CA_ACHATS { get; set; }

        [Hide(true)]
        public double MARGE_COMMERCIALE { get; set; }

        [Hide(true)]
        public double TRANSPORT { get; set; }

        [Hide(true)]
        public double FAF { get; set; }

        [Hide(true)]
        public double BUDGET { get; set; }
    }
}
