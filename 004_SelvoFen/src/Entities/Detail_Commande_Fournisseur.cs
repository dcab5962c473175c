/*
 * Extends Detail with the fields of a Commande_Fournisseur line: its Detail and
 * Commande_Fournisseur values, optional Detail_Contrat_Achat, Receptionneur, Contrat_Achat,
 * Detail_Commande_Client and Commande_Client values, and a Skip_Promo flag. Every setter stores
 * and notifies only on a real change. None of the members added here carries an attribute.
 */
using System;

namespace SelvoFen.Entities
{
    /// <summary>
    /// Detail here is both the base class and an Int64 property, so expressions in this class that
    /// say Detail reach the property.
    /// </summary>
    public class Detail_Commande_Fournisseur : Detail
    {
        #region Propri閠閟

        private Int64 _Detail;
        public Int64 Detail
        {
            get
            {
                return _Detail;
            }
            set
            {
                if (value != _Detail)
                {
                    _Detail = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private Int64 _Commande_Fournisseur;
        public Int64 Commande_Fournisseur
        {
            get
            {
                return _Commande_Fournisseur;
            }
            set
            {
                if (value != _Commande_Fournisseur)
                {
                    _Commande_Fournisseur = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The contract pair, Receptionneur and the Commande_Client pair are Int64? and start null,
        /// whereas Detail and Commande_Fournisseur start at 0.
        /// </summary>
        private Int64? _Detail_Contrat_Achat;
        public Int64? Detail_Contrat_Achat
        {
            get
            {
                return _Detail_Contrat_Achat;
            }
            set
            {
                if (value != _Detail_Contrat_Achat)
                {
                    _Detail_Contrat_Achat = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private Int64? _Receptionneur;
        public Int64? Receptionneur
        {
            get
            {
                return _Receptionneur;
            }
            set
            {
                if (value != _Receptionneur)
                {
                    _Receptionneur = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private Int64? _Contrat_Achat;
        public Int64? Contrat_Achat
        {
            get
            {
                return _Contrat_Achat;
            }
            set
            {
                if (value != _Contrat_Achat)
                {
                    _Contrat_Achat = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Named after the Detail_Commande_Client class, and nullable, so a line may exist with no
        /// value here. Commande_Client below is set independently rather than derived from it.
        /// </summary>
        private Int64? _Detail_Commande_Client;
        public Int64? Detail_Commande_Client
        {
            get
            {
                return _Detail_Commande_Client;
            }
            set
            {
                if (value != _Detail_Commande_Client)
                {
                    _Detail_Commande_Client = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private Int64? _Commande_Client;
        public Int64? Commande_Client
        {
            get
            {
                return _Commande_Client;
            }
            set
            {
                if (value != _Commande_Client)
                {
                    _Commande_Client = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Non-nullable flag that starts false. No code in this class or in Detail reads it.
        /// </summary>
        private Boolean _Skip_Promo;
        public Boolean Skip_Promo
        {
            get
            {
                return _Skip_Promo;
            }
            set
            {
                if (value != _Skip_Promo)
                {
                    _Skip_Promo = value;
                    NotifyPropertyChanged();
                }
            }
        }

        #endregion Propri閠閟
    }
}
