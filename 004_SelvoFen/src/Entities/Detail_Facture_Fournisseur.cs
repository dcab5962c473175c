/*
 * Extends Detail with Detail and Facture_Fournisseur values, optional Commande_Fournisseur and
 * Detail_Commande_Fournisseur values, and Total_TVA and Total_TTC. Each setter notifies only when
 * its value changes.
 */
using System;

namespace SelvoFen.Entities
{
    public class Detail_Facture_Fournisseur : Detail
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
        /// Non-nullable and starting at 0, so a line with no assigned value reads 0 rather than
        /// null.
        /// </summary>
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
        /// Commande_Fournisseur and Detail_Commande_Fournisseur are set separately, and nothing
        /// here checks that they agree with each other.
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
        /// Both totals are plain stored doubles with no link to the inherited Total or TVA_Valeur.
        /// TVA_Valeur 20 and Total 50 do not put 10 here.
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

        #endregion Propri閠閟
    }
}
