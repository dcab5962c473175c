/*
 * Holds a Facture record: Numero, Date_Facture and Date_Echeance, optional Budget, Reclamation,
 * Devise and Adresse_Facturation values, and the amounts Total, Total_TVA and Total_TTC. It also
 * has Paye and Date_Paiement, a comment, Exporte_Sage and Valide_Compta flags, and gross and net
 * weight totals. Each setter stores a differing value and then calls NotifyPropertyChanged. The
 * amounts and weights are independent stored values that this class never recomputes from each
 * other or from any lines.
 */
using System;

using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using Ent = SelvoFen.Entities;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    /// <summary>
    /// There is no constructor, so Date_Facture starts at DateTime.MinValue and both flags start
    /// false until set.
    /// </summary>
    public class Facture : EntityWithCreationInformations
    {
        #region Propri閠閟

        /// <summary>
        /// Numero is text, so if sorted as strings "F10" comes before "F9".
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
        /// Non-nullable, unlike Date_Echeance and Date_Paiement. DateTime equality compares ticks
        /// only, so changing Kind alone does not notify.
        /// </summary>
        private DateTime _Date_Facture;
        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title(ResourceKeys.InvoiceDate)]
        public DateTime Date_Facture
        {
            get
            {
                return _Date_Facture;
            }
            set
            {
                if (value != _Date_Facture)
                {
                    _Date_Facture = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Not derived from Date_Facture, so a due date earlier than the invoice date is storable.
        /// </summary>
        private DateTime? _Date_Echeance;
        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title(ResourceKeys.ExpirationDate)]
        public DateTime? Date_Echeance
        {
            get
            {
                return _Date_Echeance;
            }
            set
            {
                if (value != _Date_Echeance)
                {
                    _Date_Echeance = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Budget and Reclamation are optional Int64? values, null when unset and distinct from 0.
        /// </summary>
        private Int64? _Budget;
        [Hide(true)]
        public Int64? Budget
        {
            get
            {
                return _Budget;
            }
            set
            {
                if (value != _Budget)
                {
                    _Budget = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private Int64? _Reclamation;
        [Hide(true)]
        public Int64? Reclamation
        {
            get
            {
                return _Reclamation;
            }
            set
            {
                if (value != _Reclamation)
                {
                    _Reclamation = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Inside Facture, the simple name Devise in an expression binds to this Int64? property.
        /// The Ent alias declared with the usings gives a short qualified path, Ent.Devise, to the
        /// class of that name.
        /// </summary>
        private Int64? _Devise;
        [Hide(true)]
        public Int64? Devise
        {
            get
            {
                return _Devise;
            }
            set
            {
                if (value != _Devise)
                {
                    _Devise = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The three amounts are stored separately: Total 100 and Total_TVA 20 leave Total_TTC as
        /// it was until a caller assigns 120.
        /// </summary>
        private Double? _Total;
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Footer(FooterType.Sum)]
        [Title(ResourceKeys.UntaxedPriceShort)]
        public Double? Total
        {
            get
            {
                return _Total;
            }
            set
            {
                if (value != _Total)
                {
                    _Total = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private Double? _Total_TVA;
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Footer(FooterType.Sum)]
        [Title(ResourceKeys.VATAmount)]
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
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Footer(FooterType.Sum)]
        [Title(ResourceKeys.TTC)]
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
        /// Paye and Date_Paiement are independent, so setting Paye true leaves the date null and
        /// clearing the date leaves Paye true.
        /// </summary>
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

        private Int64? _Adresse_Facturation;
        [Hide(true)]
        public Int64? Adresse_Facturation
        {
            get
            {
                return _Adresse_Facturation;
            }
            set
            {
                if (value != _Adresse_Facturation)
                {
                    _Adresse_Facturation = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Hidden free text with no length check.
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

        /// <summary>
        /// Exporte_Sage and Valide_Compta are independent flags, so setting Valide_Compta does not
        /// change Exporte_Sage. Valide_Compta's title is a literal string rather than a
        /// ResourceKeys value.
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

        private Boolean _Valide_Compta;
        [Title("Validée par la compta")]
        public Boolean Valide_Compta
        {
            get
            {
                return _Valide_Compta;
            }
            set
            {
                if (value != _Valide_Compta)
                {
                    _Valide_Compta = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gross and net weight totals are both stored, and nothing here enforces that the net
        /// weight does not exceed the gross.
        /// </summary>
        private Double? _Total_Poid_Brut;
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Footer(FooterType.Sum)]
        [Title(ResourceKeys.GrossWeight)]
        public Double? Total_Poid_Brut
        {
            get
            {
                return _Total_Poid_Brut;
            }
            set
            {
                if (value != _Total_Poid_Brut)
                {
                    _Total_Poid_Brut = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private Double? _Total_Poid_Net;
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Footer(FooterType.Sum)]
        [Title(ResourceKeys.NetWeight)]
        public Double? Total_Poid_Net
        {
            get
            {
                return _Total_Poid_Net;
            }
            set
            {
                if (value != _Total_Poid_Net)
                {
                    _Total_Poid_Net = value;
                    NotifyPropertyChanged();
                }
            }
        }

        #endregion Propri閠閟
    }
}
