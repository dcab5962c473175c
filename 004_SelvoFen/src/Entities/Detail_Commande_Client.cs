/*
 * Extends Detail with the fields of a Commande_Client line: its own Detail and Commande_Client
 * values, optional Detail_Contrat_Vente, Preparateur, Contrat_Vente and Detail_Commande_Client_EDI
 * values, and three flags. Each setter stores the value and calls NotifyPropertyChanged only when
 * the new value differs. The flags are non-nullable, so a new line starts with all three false.
 */
using SelvoFen.Attributes;
using System;

namespace SelvoFen.Entities
{
    /// <summary>
    /// Within this class, the simple name Detail in an expression binds to the Int64 property
    /// below, not to the base class. Reaching the type's static members therefore needs a qualified
    /// name such as SelvoFen.Entities.Detail.
    /// </summary>
    public class Detail_Commande_Client : Detail
    {
        #region Propri閠閟

        /// <summary>
        /// Non-nullable Int64 starting at 0, so assigning 0 to a fresh instance does not notify.
        /// </summary>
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

        /// <summary>
        /// Non-nullable, whereas Detail_Contrat_Vente, Preparateur and Contrat_Vente below are
        /// Int64? and may stay null.
        /// </summary>
        private Int64 _Commande_Client;
        public Int64 Commande_Client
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

        private Int64? _Detail_Contrat_Vente;
        public Int64? Detail_Contrat_Vente
        {
            get
            {
                return _Detail_Contrat_Vente;
            }
            set
            {
                if (value != _Detail_Contrat_Vente)
                {
                    _Detail_Contrat_Vente = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private Int64? _Preparateur;
        public Int64? Preparateur
        {
            get
            {
                return _Preparateur;
            }
            set
            {
                if (value != _Preparateur)
                {
                    _Preparateur = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private Int64? _Contrat_Vente;
        public Int64? Contrat_Vente
        {
            get
            {
                return _Contrat_Vente;
            }
            set
            {
                if (value != _Contrat_Vente)
                {
                    _Contrat_Vente = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private Boolean _Bulletin_Analyse;
        public Boolean Bulletin_Analyse
        {
            get
            {
                return _Bulletin_Analyse;
            }
            set
            {
                if (value != _Bulletin_Analyse)
                {
                    _Bulletin_Analyse = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private Boolean _Rupture;
        /// <summary>
        /// The only property in this class with a Title, and it is given as a literal string rather
        /// than a ResourceKeys value.
        /// </summary>
        [Title("Rupture")]
        public Boolean Rupture
        {
            get
            {
                return _Rupture;
            }
            set
            {
                if (value != _Rupture)
                {
                    _Rupture = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private Boolean _RetourEnDateOk;
        public Boolean RetourEnDateOk
        {
            get
            {
                return _RetourEnDateOk;
            }
            set
            {
                if (value != _RetourEnDateOk)
                {
                    _RetourEnDateOk = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Nullable like the contract values above, so null and 0 are different states for the
        /// setter check.
        /// </summary>
        private Int64? _Detail_Commande_Client_EDI;
        public Int64? Detail_Commande_Client_EDI
        {
            get
            {
                return _Detail_Commande_Client_EDI;
            }
            set
            {
                if (value != _Detail_Commande_Client_EDI)
                {
                    _Detail_Commande_Client_EDI = value;
                    NotifyPropertyChanged();
                }
            }
        }

        #endregion Propri閠閟
    }
}
