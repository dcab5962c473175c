/*
 * Extends Detail with Detail and Facture_Client values, optional Detail_Commande_Client and
 * Commande_Client values, Total_TVA and Total_TTC, and two REP amounts. Most setters notify on
 * change, but the two REP setters only store the value.
 */
using System;

namespace SelvoFen.Entities
{
    public class Detail_Facture_Client : Detail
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

        /// <summary>
        /// Non-nullable and starting at 0, while the two Commande_Client values below are Int64?
        /// and may stay null.
        /// </summary>
        private Int64 _Facture_Client;
        public Int64 Facture_Client
        {
            get
            {
                return _Facture_Client;
            }
            set
            {
                if (value != _Facture_Client)
                {
                    _Facture_Client = value;
                    NotifyPropertyChanged();
                }
            }
        }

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
        /// Total_TVA and Total_TTC are stored independently of the inherited Total. With Total 100
        /// and Total_TVA 20, Total_TTC keeps its old value until a caller sets 120.
        /// </summary>
        private Double? _Total_TVA;
        public Double? Total_TVA
        {
            get
            {
                return _Total_TVA;
            }
            set
            {
                if (value != _Total_TVA)
                {
                    _Total_TVA = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private Double? _Total_TTC;
        public Double? Total_TTC
        {
            get
            {
                return _Total_TTC;
            }
            set
            {
                if (value != _Total_TTC)
                {
                    _Total_TTC = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Unlike the other setters in this class, this one does not call NotifyPropertyChanged, so
        /// listeners see a new REP_UVC only when they read it again.
        /// </summary>
        private Double? _REP_UVC;
        public Double? REP_UVC
        {
            get
            {
                return _REP_UVC;
            }
            set
            {
                if (value != _REP_UVC)
                {
                    _REP_UVC = value;
                }
            }
        }

        /// <summary>
        /// Like REP_UVC it is stored without notification, and it is not derived from REP_UVC times
        /// Quantite.
        /// </summary>
        private Double? _REP_TOTAL;
        public Double? REP_TOTAL
        {
            get
            {
                return _REP_TOTAL;
            }
            set
            {
                if (value != _REP_TOTAL)
                {
                    _REP_TOTAL = value;
                }
            }
        }

        #endregion Propri閠閟
    }
}
