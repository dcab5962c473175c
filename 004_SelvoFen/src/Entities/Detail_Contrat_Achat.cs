/*
 * Extends Detail_Contrat with Detail_Contrat and Contrat_Achat values, an Archive flag and an
 * optional Client value, and every setter notifies on change.
 */
using System;

namespace SelvoFen.Entities
{
    public class Detail_Contrat_Achat : Detail_Contrat
    {
        #region Propri閠閟

        /// <summary>
        /// Named like the base class, so in expressions here the name binds to this Int64. The
        /// Detail value inherited from Detail_Contrat is a separate field.
        /// </summary>
        private Int64 _Detail_Contrat;
        public Int64 Detail_Contrat
        {
            get
            {
                return _Detail_Contrat;
            }
            set
            {
                if (value != _Detail_Contrat)
                {
                    _Detail_Contrat = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private Int64 _Contrat_Achat;
        public Int64 Contrat_Achat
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
        /// Declared separately from the Archive in Detail_Contrat_Vente, so the two share no
        /// storage.
        /// </summary>
        private Boolean _Archive;
        public Boolean Archive
        {
            get
            {
                return _Archive;
            }
            set
            {
                if (value != _Archive)
                {
                    _Archive = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private Int64? _Client;
        public Int64? Client
        {
            get
            {
                return _Client;
            }
            set
            {
                if (value != _Client)
                {
                    _Client = value;
                    NotifyPropertyChanged();
                }
            }
        }

        #endregion Propri閠閟
    }
}
