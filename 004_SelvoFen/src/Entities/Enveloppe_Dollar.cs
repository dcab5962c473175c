/*
 * Holds a Numero, start and end dates, a Montant, a Valeur_Euro_Devise and a Banque value. Each
 * setter stores a new value and notifies only on change. The dates and amounts are nullable, while
 * Banque is a non-nullable Int32.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using System;

namespace SelvoFen.Entities
{
    /// <summary>
    /// Enveloppe_Dollar_Facture_Fournisseur holds an Int64 named after this class beside a
    /// Facture_Fournisseur value. This class itself keeps no list of those records.
    /// </summary>
    public class Enveloppe_Dollar : EntityWithCreationInformations
    {
        #region Propri閠閟

        private String _Numero;
        [Title("Numéro")]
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
        /// Date_Debut and Date_Fin are stored independently, and nothing here requires Date_Fin to
        /// be on or after Date_Debut.
        /// </summary>
        private DateTime? _Date_Debut;
        [AlignmentFormat(AlignmentFormatValue.Center)]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title(SelvoFen.Strings.Enums.ResourceKeys.StartDate)]
        public DateTime? Date_Debut
        {
            get
            {
                return _Date_Debut;
            }
            set
            {
                if (value != _Date_Debut)
                {
                    _Date_Debut = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private DateTime? _Date_Fin;
        [AlignmentFormat(AlignmentFormatValue.Center)]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title(SelvoFen.Strings.Enums.ResourceKeys.EndDate)]
        public DateTime? Date_Fin
        {
            get
            {
                return _Date_Fin;
            }
            set
            {
                if (value != _Date_Fin)
                {
                    _Date_Fin = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Montant is stored as given. Nothing here converts it using Valeur_Euro_Devise or checks
        /// it against the amounts in Enveloppe_Dollar_Facture_Fournisseur.
        /// </summary>
        private Double? _Montant;
        [Title("Montant")]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Footer(FooterType.Sum)]
        public Double? Montant
        {
            get
            {
                return _Montant;
            }
            set
            {
                if (value != _Montant)
                {
                    _Montant = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Uses StringFormatStandard.NonEntierLong where Montant uses NonEntier, and
        /// FooterType.Average where Montant uses Sum.
        /// </summary>
        private Double? _Valeur_Euro_Devise;
        [Title("Euro/Dollar")]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntierLong)]
        [Footer(FooterType.Average)]
        public Double? Valeur_Euro_Devise
        {
            get
            {
                return _Valeur_Euro_Devise;
            }
            set
            {
                if (value != _Valeur_Euro_Devise)
                {
                    _Valeur_Euro_Devise = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// An Int32, not an Int64 like most values here. It starts at 0, so a fresh object assigned
        /// 0 does not notify.
        /// </summary>
        private Int32 _Banque;
        [Hide(true)]
        public Int32 Banque
        {
            get
            {
                return _Banque;
            }
            set
            {
                if (value != _Banque)
                {
                    _Banque = value;
                    NotifyPropertyChanged();
                }
            }
        }

        #endregion Propri閠閟
    }
}
