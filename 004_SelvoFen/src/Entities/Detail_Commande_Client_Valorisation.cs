/*
 * Holds nullable cost and price figures for one line, keyed by the Int64 Detail_Commande_Client
 * value: a real unit price, an invoiced quantity, a transport cost and its _Reel counterpart, two
 * MOM figures, a Prix_Revient, an accessory cost and its _Reel counterpart, a sold transport
 * price, a supplier rebate and a packaging contribution. It has no base class and raises no change
 * notifications; each setter only skips storing a value equal to the current one. Every member is
 * marked Hide(true), and no member computes one figure from others.
 */
using SelvoFen.Attributes;
using System;

namespace SelvoFen.Entities
{
    /// <summary>
    /// Unlike Detail_Commande_Client, it does not derive from Detail, so none of the shared line
    /// fields such as Quantite or Total exist on it.
    /// </summary>
    public class Detail_Commande_Client_Valorisation
    {
        #region Propri閠閟

        /// <summary>
        /// The key is non-nullable and starts at 0, while every other member is a Double? that
        /// starts null. Inside this class, the simple name Detail_Commande_Client in an expression
        /// means this property, not the class.
        /// </summary>
        private Int64 _Detail_Commande_Client;
        [Hide(true)]
        public Int64 Detail_Commande_Client
        {
            get
            {
                return _Detail_Commande_Client;
            }
            set
            {
                if (value != _Detail_Commande_Client)
                {
                    // No NotifyPropertyChanged follows the store, so code bound to this object is
                    // not told when any figure here changes.
                    _Detail_Commande_Client = value;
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

        /// <summary>
        /// Cout_Transport and Cout_Transport_Reel are separate values, so assigning the _Reel one
        /// leaves Cout_Transport as it was. The same holds for the two Cout_Frais_Accessoire
        /// members.
        /// </summary>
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

        /// <summary>
        /// Commission_MOM and Logistique_MOM are independent Double? values, and null and 0 differ
        /// for the setter check.
        /// </summary>
        private Double? _Commission_MOM;
        [Hide(true)]
        public Double? Commission_MOM
        {
            get
            {
                return _Commission_MOM;
            }
            set
            {
                if (value != _Commission_MOM)
                {
                    _Commission_MOM = value;
                }
            }
        }

        /// <summary>
        /// Prix_Revient is stored, not computed. With Prix_Unitaire_Reel 10 and Cout_Transport 2,
        /// it stays null until a caller assigns a value.
        /// </summary>
        private Double? _Prix_Revient;
        [Hide(true)]
        public Double? Prix_Revient
        {
            get
            {
                return _Prix_Revient;
            }
            set
            {
                if (value != _Prix_Revient)
                {
                    _Prix_Revient = value;
                }
            }
        }

        private Double? _Logistique_MOM;
        [Hide(true)]
        public Double? Logistique_MOM
        {
            get
            {
                return _Logistique_MOM;
            }
            set
            {
                if (value != _Logistique_MOM)
                {
                    _Logistique_MOM = value;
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
        /// Prix_Transport_Vendu is kept apart from Cout_Transport and Cout_Transport_Reel, so
        /// comparing them is left to callers.
        /// </summary>
        private Double? _Prix_Transport_Vendu;
        [Hide(true)]
        public Double? Prix_Transport_Vendu
        {
            get
            {
                return _Prix_Transport_Vendu;
            }
            set
            {
                if (value != _Prix_Transport_Vendu)
                {
                    _Prix_Transport_Vendu = value;
                }
            }
        }

        private Double? _Ristourne_Fournisseur;
        [Hide(true)]
        public Double? Ristourne_Fournisseur
        {
            get
            {
                return _Ristourne_Fournisseur;
            }
            set
            {
                if (value != _Ristourne_Fournisseur)
                {
                    _Ristourne_Fournisseur = value;
                }
            }
        }

        private Double? _Cotisation_Emballage;
        [Hide(true)]
        public Double? Cotisation_Emballage
        {
            get
            {
                return _Cotisation_Emballage;
            }
            set
            {
                if (value != _Cotisation_Emballage)
                {
                    _Cotisation_Emballage = value;
                }
            }
        }

        #endregion Propri閠閟
    }
}
