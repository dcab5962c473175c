/*
 * Extends Detail with Detail and Facture_Fournisseur values, optional Ordre_Transport and
 * Conteneur values, Total_TVA and Total_TTC, and three further amounts: Majoration,
 * Gestion_Palette and Emission_CO2. Each setter stores the value and notifies only when it
 * differs.
 */
using System;

namespace SelvoFen.Entities
{
    /// <summary>
    /// Shares the Detail and Facture_Fournisseur property names with Detail_Facture_Fournisseur,
    /// but it does not derive from that class, so each declares its own fields.
    /// </summary>
    public class Detail_Facture_Fournisseur_Transport : Detail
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
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Ordre_Transport and Conteneur are Int64? and start null, unlike the two non-nullable
        /// values above.
        /// </summary>
        private Int64? _Ordre_Transport;
        public Int64? Ordre_Transport
        {
            get
            {
                return _Ordre_Transport;
            }
            set
            {
                if (value != _Ordre_Transport)
                {
                    _Ordre_Transport = value;
                    NotifyPropertyChanged();
                }
            }
        }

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
        /// Nullable here, whereas Detail_Conteneur holds a non-nullable Conteneur.
        /// </summary>
        private Int64? _Conteneur;
        public Int64? Conteneur
        {
            get
            {
                return _Conteneur;
            }
            set
            {
                if (value != _Conteneur)
                {
                    _Conteneur = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Majoration, Gestion_Palette and Emission_CO2 are separate Double? values. None of them
        /// is added into Total_TVA, Total_TTC or the inherited Total by this class.
        /// </summary>
        private Double? _Majoration;
        public Double? Majoration
        {
            get
            {
                return _Majoration;
            }
            set
            {
                if (value != _Majoration)
                {
                    _Majoration = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private Double? _Gestion_Palette;
        public Double? Gestion_Palette
        {
            get
            {
                return _Gestion_Palette;
            }
            set
            {
                if (value != _Gestion_Palette)
                {
                    _Gestion_Palette = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private Double? _Emission_CO2;
        public Double? Emission_CO2
        {
            get
            {
                return _Emission_CO2;
            }
            set
            {
                if (value != _Emission_CO2)
                {
                    _Emission_CO2 = value;
                    NotifyPropertyChanged();
                }
            }
        }

        #endregion Propri閠閟
    }
}
