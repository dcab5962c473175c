/*
 * Extends Detail_Contrat with its Detail_Contrat and Contrat_Vente keys and optional
 * Detail_Contrat_Achat and Contrat_Achat values. It also holds a version number and date, Total_I
 * and Total_III, two Transporteur and Tarif_Transport slots, grouping and department strings,
 * Cout_Transport and Port_Fournisseur_Depot, Total_Net_Net, Prix_Achat, Archive and
 * Overload3Centimes flags, a PCB_UVC_Demi_Palette count and a Montant_REP_Affiche amount. Each
 * setter stores a differing value and then calls NotifyPropertyChanged. Only the two keys carry an
 * attribute, and the class computes none of its prices or totals.
 */
using System;

using SelvoFen.Attributes;

namespace SelvoFen.Entities
{
    /// <summary>
    /// Through Detail_Contrat it also has Detail, Alerte_Fin_Contrat and all of Detail's fields.
    /// Its Archive is its own field, separate from the one in Detail_Contrat_Achat.
    /// </summary>
    public class Detail_Contrat_Vente : Detail_Contrat
    {
        #region Propri閠閟

        /// <summary>
        /// Named like the base class, so in expressions inside this class Detail_Contrat binds to
        /// this Int64, which starts at 0.
        /// </summary>
        private Int64 _Detail_Contrat;
        [NotToDuplicate(true)]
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

        private Int64 _Contrat_Vente;
        [NotToDuplicate(true)]
        public Int64 Contrat_Vente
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

        /// <summary>
        /// An Int64? named after the Detail_Contrat_Achat class, null when unset. Contrat_Achat
        /// below is stored on its own and is never filled from it.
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
        /// Version is an Int32 that starts at 0, and nothing here increments it when other fields
        /// change. Moving from version 2 to 3, and setting Date_Version, are both up to the caller.
        /// </summary>
        private Int32 _Version;
        public Int32 Version
        {
            get
            {
                return _Version;
            }
            set
            {
                if (value != _Version)
                {
                    _Version = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// DateTime equality compares ticks and ignores Kind, so replacing a local value by a UTC
        /// one with the same ticks does not notify. Null and any date count as different.
        /// </summary>
        private DateTime? _Date_Version;
        public DateTime? Date_Version
        {
            get
            {
                return _Date_Version;
            }
            set
            {
                if (value != _Date_Version)
                {
                    _Date_Version = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Total_I and Total_III are independent of each other and of the inherited Total and
        /// Prix_Base, so assigning one never updates the others.
        /// </summary>
        private Double? _Total_I;
        public Double? Total_I
        {
            get
            {
                return _Total_I;
            }
            set
            {
                if (value != _Total_I)
                {
                    _Total_I = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private Double? _Total_III;
        public Double? Total_III
        {
            get
            {
                return _Total_III;
            }
            set
            {
                if (value != _Total_III)
                {
                    _Total_III = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The carrier and tariff values form two slots, 1 and 2. Each of the four is an Int64? set
        /// on its own, so slot 2 may hold values while slot 1 stays null.
        /// </summary>
        private Int64? _Transporteur_1;
        public Int64? Transporteur_1
        {
            get
            {
                return _Transporteur_1;
            }
            set
            {
                if (value != _Transporteur_1)
                {
                    _Transporteur_1 = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private Int64? _Transporteur_2;
        public Int64? Transporteur_2
        {
            get
            {
                return _Transporteur_2;
            }
            set
            {
                if (value != _Transporteur_2)
                {
                    _Transporteur_2 = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private Int64? _Tarif_Transport_1;
        public Int64? Tarif_Transport_1
        {
            get
            {
                return _Tarif_Transport_1;
            }
            set
            {
                if (value != _Tarif_Transport_1)
                {
                    _Tarif_Transport_1 = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private Int64? _Tarif_Transport_2;
        public Int64? Tarif_Transport_2
        {
            get
            {
                return _Tarif_Transport_2;
            }
            set
            {
                if (value != _Tarif_Transport_2)
                {
                    _Tarif_Transport_2 = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// String comparison is by content, so reassigning equal grouping or department text does
        /// not notify, while null and empty count as distinct.
        /// </summary>
        private String _Regroupement_Appro;
        public String Regroupement_Appro
        {
            get
            {
                return _Regroupement_Appro;
            }
            set
            {
                if (value != _Regroupement_Appro)
                {
                    _Regroupement_Appro = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private String _Dep_Depot;
        public String Dep_Depot
        {
            get
            {
                return _Dep_Depot;
            }
            set
            {
                if (value != _Dep_Depot)
                {
                    _Dep_Depot = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private String _Dep_Client;
        public String Dep_Client
        {
            get
            {
                return _Dep_Client;
            }
            set
            {
                if (value != _Dep_Client)
                {
                    _Dep_Client = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Cout_Transport and Port_Fournisseur_Depot sit side by side, and neither is added into
        /// Total_Net_Net or Prix_Achat by this class.
        /// </summary>
        private Double? _Cout_Transport;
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
                    NotifyPropertyChanged();
                }
            }
        }

        private Double? _Port_Fournisseur_Depot;
        public Double? Port_Fournisseur_Depot
        {
            get
            {
                return _Port_Fournisseur_Depot;
            }
            set
            {
                if (value != _Port_Fournisseur_Depot)
                {
                    _Port_Fournisseur_Depot = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Separate from the inherited Total, which carries the NetNet title key, so setting either
        /// leaves the other unchanged.
        /// </summary>
        private Double? _Total_Net_Net;
        public Double? Total_Net_Net
        {
            get
            {
                return _Total_Net_Net;
            }
            set
            {
                if (value != _Total_Net_Net)
                {
                    _Total_Net_Net = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Prix_Achat is independent of the inherited Prix_Unitaire and Prix_Base, and no margin
        /// between them is computed here.
        /// </summary>
        private Double? _Prix_Achat;
        public Double? Prix_Achat
        {
            get
            {
                return _Prix_Achat;
            }
            set
            {
                if (value != _Prix_Achat)
                {
                    _Prix_Achat = value;
                    NotifyPropertyChanged();
                }
            }
        }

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

        /// <summary>
        /// Non-nullable flag that starts false. No code in this class or in Detail applies it to
        /// any price.
        /// </summary>
        private Boolean _Overload3Centimes;
        public Boolean Overload3Centimes
        {
            get
            {
                return _Overload3Centimes;
            }
            set
            {
                if (value != _Overload3Centimes)
                {
                    _Overload3Centimes = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// An Int32?, so only whole counts fit. Null means unset and differs from 0 for the setter
        /// check.
        /// </summary>
        private Int32? _PCB_UVC_Demi_Palette;
        public Int32? PCB_UVC_Demi_Palette
        {
            get
            {
                return _PCB_UVC_Demi_Palette;
            }
            set
            {
                if (value != _PCB_UVC_Demi_Palette)
                {
                    _PCB_UVC_Demi_Palette = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Stored as given, and not derived from Quantite or from the REP values of
        /// Detail_Facture_Client.
        /// </summary>
        private Double? _Montant_REP_Affiche;
        public Double? Montant_REP_Affiche
        {
            get
            {
                return _Montant_REP_Affiche;
            }
            set
            {
                if (value != _Montant_REP_Affiche)
                {
                    _Montant_REP_Affiche = value;
                    NotifyPropertyChanged();
                }
            }
        }

        #endregion Propri閠閟
    }
}
