/*
 * Extends Detail with a required Conteneur value and optional Detail_Commande_Fournisseur and
 * Commande_Fournisseur values, each setter notifying only on change.
 */
using System;

namespace SelvoFen.Entities
{
    public class Detail_Conteneur : Detail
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
        /// Conteneur is non-nullable and starts at 0, while the two values below are Int64? and may
        /// stay null.
        /// </summary>
        private Int64 _Conteneur;
        public Int64 Conteneur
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
        /// Inside this class, an expression naming Detail_Commande_Fournisseur means this Int64?
        /// property, not the class. Commande_Fournisseur is stored separately and is not derived
        /// from it.
        /// </summary>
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
