/*
 * Holds nullable cost figures for one line, keyed by the Int64 Detail_Commande_Fournisseur value:
 * a transport cost and its _Reel counterpart, a Cout_Revient, an accessory cost and its _Reel
 * counterpart, a real unit price, Ristourne and Ristourne_Marge, a bought transport price and an
 * invoiced quantity. It has no base class and no change notification; setters just store a
 * differing value. All members carry Hide(true), and none is derived from another.
 */
using SelvoFen.Attributes;
using System;

namespace SelvoFen.Entities
{
    /// <summary>
    /// Same shape as Detail_Commande_Client_Valorisation, but its cost field is named Cout_Revient
    /// where that class has Prix_Revient. It also adds Ristourne_Marge and Prix_Transport_Achete.
    /// </summary>
    public class Detail_Commande_Fournisseur_Valorisation
    {
        #region Propri閠閟

        /// <summary>
        /// Non-nullable key starting at 0. In expressions inside this class, the name
        /// Detail_Commande_Fournisseur binds to this property rather than to the class.
        /// </summary>
        private Int64 _Detail_Commande_Fournisseur;
        [Hide(true)]
        public Int64 Detail_Commande_Fournisseur
        {
            get
            {
                return _Detail_Commande_Fournisseur;
            }
            set
            {
                if (value != _Detail_Commande_Fournisseur)
                {
                    // Without a NotifyPropertyChanged call, listeners learn of new values only by
                    // reading them again.
                    _Detail_Commande_Fournisseur = value;
                }
            }
        }

        private Double? _Cout_Transport;
        [Hide(true)]
        public Double? Cout_Transport
        {
            get
            {
                return _Cout_Transport;
            }
            set
            {
                if (value != _Cout_Transport)
                {
                    _Cout_Transport = value;
                }
            }
        }

        private Double? _Cout_Revient;
        [Hide(true)]
        public Double? Cout_Revient
        {
            get
            {
                return _Cout_Revient;
            }
            set
            {
                if (value != _Cout_Revient)
                {
                    _Cout_Revient = value;
                }
            }
        }

        private Double? _Cout_Frais_Accessoire;
        [Hide(true)]
        public Double? Cout_Frais_Accessoire
        {
            get
            {
                return _Cout_Frais_Accessoire;
            }
            set
            {
                if (value != _Cout_Frais_Accessoire)
                {
                    _Cout_Frais_Accessoire = value;
                }
            }
        }

        private Double? _Prix_Unitaire_Reel;
        [Hide(true)]
        public Double? Prix_Unitaire_Reel
        {
            get
            {
                return _Prix_Unitaire_Reel;
            }
            set
            {
                if (value != _Prix_Unitaire_Reel)
                {
                    _Prix_Unitaire_Reel = value;
                }
            }
        }

        private Double? _Cout_Transport_Reel;
        [Hide(true)]
        public Double? Cout_Transport_Reel
        {
            get
            {
                return _Cout_Transport_Reel;
            }
            set
            {
                if (value != _Cout_Transport_Reel)
                {
                    _Cout_Transport_Reel = value;
                }
            }
        }

        private Double? _Cout_Frais_Accessoire_Reel;
        [Hide(true)]
        public Double? Cout_Frais_Accessoire_Reel
        {
            get
            {
                return _Cout_Frais_Accessoire_Reel;
            }
            set
            {
                if (value != _Cout_Frais_Accessoire_Reel)
                {
                    _Cout_Frais_Accessoire_Reel = value;
                }
            }
        }

        /// <summary>
        /// Ristourne and Ristourne_Marge are stored independently, so setting Ristourne to 4 leaves
        /// Ristourne_Marge unchanged.
        /// </summary>
        private Double? _Ristourne;
        [Hide(true)]
        public Double? Ristourne
        {
            get
            {
                return _Ristourne;
            }
            set
            {
                if (value != _Ristourne)
                {
                    _Ristourne = value;
                }
            }
        }

        private Double? _Ristourne_Marge;
        [Hide(true)]
        public Double? Ristourne_Marge
        {
            get
            {
                return _Ristourne_Marge;
            }
            set
            {
                if (value != _Ristourne_Marge)
                {
                    _Ristourne_Marge = value;
                }
            }
        }

        /// <summary>
        /// Prix_Transport_Achete is separate from Cout_Transport and Cout_Transport_Reel, and none
        /// of the three is derived from another here.
        /// </summary>
        private Double? _Prix_Transport_Achete;
        [Hide(true)]
        public Double? Prix_Transport_Achete
        {
            get
            {
                return _Prix_Transport_Achete;
            }
            set
            {
                if (value != _Prix_Transport_Achete)
                {
                    _Prix_Transport_Achete = value;
                }
            }
        }

        /// <summary>
        /// A Double?, so fractional quantities such as 2.5 fit, and null means no value has been
        /// assigned.
        /// </summary>
        private Double? _Facture_Qte_UVC_Article;
        [Hide(true)]
        public Double? Facture_Qte_UVC_Article
        {
            get
            {
                return _Facture_Qte_UVC_Article;
            }
            set
            {
                if (value != _Facture_Qte_UVC_Article)
                {
                    _Facture_Qte_UVC_Article = value;
                }
            }
        }

        #endregion Propri閠閟
    }
}
