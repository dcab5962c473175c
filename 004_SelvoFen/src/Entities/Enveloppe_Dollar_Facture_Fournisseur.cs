/*
 * Pairs an Enveloppe_Dollar value with a Facture_Fournisseur value and adds an optional
 * Reservation_Dollar and a Montant. It has no base class and no notifications: each setter only
 * skips storing an equal value.
 */
using System;

using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
    public class Enveloppe_Dollar_Facture_Fournisseur
    {
        #region Propri閠閟

        /// <summary>
        /// Declares its own Identifiant because it has no base class, and it starts at 0.
        /// </summary>
        private Int64 _Identifiant;
        public Int64 Identifiant
        {
            get
            {
                return _Identifiant;
            }
            set
            {
                if (value != _Identifiant)
                {
                    _Identifiant = value;
                }
            }
        }

        /// <summary>
        /// Within this class, an expression naming Enveloppe_Dollar binds to this Int64 property
        /// rather than to the Enveloppe_Dollar class.
        /// </summary>
        private Int64 _Enveloppe_Dollar;
        public Int64 Enveloppe_Dollar
        {
            get
            {
                return _Enveloppe_Dollar;
            }
            set
            {
                if (value != _Enveloppe_Dollar)
                {
                    _Enveloppe_Dollar = value;
                }
            }
        }

        private Int64 _Facture_Fournisseur;
        public Int64 Facture_Fournisseur
        {
            get
            {
                return _Facture_Fournisseur;
            }
            set
            {
                if (value != _Facture_Fournisseur)
                {
                    _Facture_Fournisseur = value;
                }
            }
        }

        private Int64? _Reservation_Dollar;
        public Int64? Reservation_Dollar
        {
            get
            {
                return _Reservation_Dollar;
            }
            set
            {
                if (value != _Reservation_Dollar)
                {
                    _Reservation_Dollar = value;
                }
            }
        }

        /// <summary>
        /// Nullable, and not checked against the Montant of any Enveloppe_Dollar record or summed
        /// across rows here.
        /// </summary>
        private Double? _Montant;
        public Double? Montant
        {
            get
            {
                return _Montant;
            }
            set
            {
                if (value != _Montant)
                {
                    _Montant = value;
                }
            }
        }

        #endregion Propri閠閟
    }
}
