/*
 * Holds one content row: Quantite, Quantite_Colis, Quantite_Palette and Poid_Net, plus optional
 * Lot, Detail_Commande_Fournisseur, Expedition_Fournisseur and Commande_Fournisseur values. It
 * derives from EntityWithoutCreationInformations, unlike Expedition_Fournisseur, and each setter
 * notifies only on change.
 */
using SelvoFen.Entities.Base;
using System;

namespace SelvoFen.Entities
{
    public class Expedition_Fournisseur_Contenu : EntityWithoutCreationInformations
    {
        #region Propri閠閟

        /// <summary>
        /// The three quantities are separate Double? values, and none is derived from another.
        /// Quantite 120 does not fill Quantite_Colis or Quantite_Palette.
        /// </summary>
        private Double? _Quantite;
        public Double? Quantite
        {
            get
            {
                return _Quantite;
            }
            set
            {
                if (value != _Quantite)
                {
                    _Quantite = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private Double? _Quantite_Colis;
        public Double? Quantite_Colis
        {
            get
            {
                return _Quantite_Colis;
            }
            set
            {
                if (value != _Quantite_Colis)
                {
                    _Quantite_Colis = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private Double? _Quantite_Palette;
        public Double? Quantite_Palette
        {
            get
            {
                return _Quantite_Palette;
            }
            set
            {
                if (value != _Quantite_Palette)
                {
                    _Quantite_Palette = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Poid_Net is stored, not computed from the quantities, and stays null until assigned.
        /// </summary>
        private Double? _Poid_Net;
        public Double? Poid_Net
        {
            get
            {
                return _Poid_Net;
            }
            set
            {
                if (value != _Poid_Net)
                {
                    _Poid_Net = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// An Int64? that starts null; null and 0 differ for the setter check.
        /// </summary>
        private Int64? _Lot;
        public Int64? Lot
        {
            get
            {
                return _Lot;
            }
            set
            {
                if (value != _Lot)
                {
                    _Lot = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private Int64? _Detail_Commande_Fournisseur;
        public Int64? Detail_Commande_Fournisseur
        {
            get
            {
                return _Detail_Commande_Fournisseur;
            }
            set
            {
                if (value != _Detail_Commande_Fournisseur)
                {
                    _Detail_Commande_Fournisseur = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// In expressions within this class, Expedition_Fournisseur names this Int64? property, not
        /// the class.
        /// </summary>
        private Int64? _Expedition_Fournisseur;
        public Int64? Expedition_Fournisseur
        {
            get
            {
                return _Expedition_Fournisseur;
            }
            set
            {
                if (value != _Expedition_Fournisseur)
                {
                    _Expedition_Fournisseur = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Commande_Fournisseur and Detail_Commande_Fournisseur are both stored, and nothing checks
        /// that they match each other.
        /// </summary>
        private Int64? _Commande_Fournisseur;
        public Int64? Commande_Fournisseur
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

        #endregion Propri閠閟
    }
}
