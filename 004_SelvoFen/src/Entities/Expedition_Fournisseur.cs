/*
 * Holds a Numero, departure and arrival dates, optional Commande_Fournisseur and Fournisseur
 * values, a comment, and Paye, Date_Paiement, Envoye and Exporte_Sage state. Each setter stores a
 * differing value and calls NotifyPropertyChanged. Expedition_Fournisseur_Contenu rows carry an
 * Int64? named after this class.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;
using System;

namespace SelvoFen.Entities
{
    public class Expedition_Fournisseur : EntityWithCreationInformations
    {
        #region Propri閠閟

        /// <summary>
        /// Text, so values compare and sort as strings rather than numbers.
        /// </summary>
        private String _Numero;
        [Title(ResourceKeys.Numero)]
        public String Numero
        {
            get
            {
                return _Numero;
            }
            set
            {
                if (value != _Numero)
                {
                    _Numero = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Date_Depart and Date_Arrivee are independent, and nothing enforces arrival on or after
        /// departure. DateTime equality ignores Kind, so a UTC value with the same ticks as the
        /// stored local one does not notify.
        /// </summary>
        private DateTime? _Date_Depart;
        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title(ResourceKeys.Depart)]
        public DateTime? Date_Depart
        {
            get
            {
                return _Date_Depart;
            }
            set
            {
                if (value != _Date_Depart)
                {
                    _Date_Depart = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private DateTime? _Date_Arrivee;
        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title(ResourceKeys.Arrivee)]
        public DateTime? Date_Arrivee
        {
            get
            {
                return _Date_Arrivee;
            }
            set
            {
                if (value != _Date_Arrivee)
                {
                    _Date_Arrivee = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Commande_Fournisseur and Fournisseur are both nullable and set separately, so they need
        /// not agree with each other.
        /// </summary>
        private Int64? _Commande_Fournisseur;
        [Hide(true)]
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

        private Int64? _Fournisseur;
        [Hide(true)]
        public Int64? Fournisseur
        {
            get
            {
                return _Fournisseur;
            }
            set
            {
                if (value != _Fournisseur)
                {
                    _Fournisseur = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Hidden free text with no length check; null and empty are distinct for the setter.
        /// </summary>
        private String _Commentaire;
        [Hide(true)]
        public String Commentaire
        {
            get
            {
                return _Commentaire;
            }
            set
            {
                if (value != _Commentaire)
                {
                    _Commentaire = value;
                    NotifyPropertyChanged();
                }
            }
        }

        // Payment, sending and accounting-export state of the shipment, which a duplicate does
        // not carry over.
        private Boolean _Paye;
        [Title(ResourceKeys.Paid)]
        public Boolean Paye
        {
            get
            {
                return _Paye;
            }
            set
            {
                if (value != _Paye)
                {
                    _Paye = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Not set or cleared when Paye changes: Paye true with a null date, or false with a date,
        /// are both storable.
        /// </summary>
        private DateTime? _Date_Paiement;
        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title(ResourceKeys.PaymentDate)]
        public DateTime? Date_Paiement
        {
            get
            {
                return _Date_Paiement;
            }
            set
            {
                if (value != _Date_Paiement)
                {
                    _Date_Paiement = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Hidden, non-nullable and false on a new record. Nothing here sets it when other fields
        /// change.
        /// </summary>
        private Boolean _Envoye;
        [Hide(true)]
        public Boolean Envoye
        {
            get
            {
                return _Envoye;
            }
            set
            {
                if (value != _Envoye)
                {
                    _Envoye = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// A plain stored flag, and setting it starts nothing in this class.
        /// </summary>
        private Boolean _Exporte_Sage;
        [Title(ResourceKeys.ExportedSage)]
        public Boolean Exporte_Sage
        {
            get
            {
                return _Exporte_Sage;
            }
            set
            {
                if (value != _Exporte_Sage)
                {
                    _Exporte_Sage = value;
                    NotifyPropertyChanged();
                }
            }
        }

        #endregion Propri閠閟
    }
}
