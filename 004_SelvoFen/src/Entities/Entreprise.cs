/*
 * Holds an Entreprise record: Raison_Sociale, Site_Internet, SIREN, NIC, NAF and European ID
 * strings, phone, e-mail and fax, an Escompte value, and Statut, Etat_Entreprise and Fichier_Logo
 * values. It also has mail settings, eleven purpose-specific Email_* addresses besides Email,
 * archive state, EDI flags, dates and GLN, and a group of creditsafe_* fields. Every property
 * except MappedInformation_Departements_Dynamique has a backing field and a setter that stores a
 * differing value and then calls NotifyPropertyChanged. Each member carries a Title, Hide(true),
 * or both in the case of Escompte, and nothing is computed from other fields.
 */
using System;

using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    public partial class Entreprise : EntityWithCreationInformations
    {
        #region Propri閠閟

        /// <summary>
        /// String != compares text ordinally, so assigning the same name from a different instance
        /// does not notify. No trimming or case folding happens here, so " ABC" and "ABC" count as
        /// different.
        /// </summary>
        private String _Raison_Sociale;
        [Title(ResourceKeys.CorporateName)]
        public String Raison_Sociale
        {
            get
            {
                return _Raison_Sociale;
            }
            set
            {
                if (value != _Raison_Sociale)
                {
                    _Raison_Sociale = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Stored as entered, and the setter checks no URL format.
        /// </summary>
        private String _Site_Internet;
        [Title(ResourceKeys.SiteInternet)]
        public String Site_Internet
        {
            get
            {
                return _Site_Internet;
            }
            set
            {
                if (value != _Site_Internet)
                {
                    _Site_Internet = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Kept as a String, so leading zeros survive: "012345678" stays nine characters, where a
        /// numeric type would drop the first digit. Nothing checks the length.
        /// </summary>
        private String _SIREN;
        [Title(ResourceKeys.Siren)]
        public String SIREN
        {
            get
            {
                return _SIREN;
            }
            set
            {
                if (value != _SIREN)
                {
                    _SIREN = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Stored apart from SIREN. No code here joins the two or checks that one matches the
        /// other.
        /// </summary>
        private String _Code_NIC;
        [Title(ResourceKeys.NIC)]
        public String Code_NIC
        {
            get
            {
                return _Code_NIC;
            }
            set
            {
                if (value != _Code_NIC)
                {
                    _Code_NIC = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Like Code_NIC, a plain string whose format is not checked here.
        /// </summary>
        private String _Code_NAF;
        [Title(ResourceKeys.NAF)]
        public String Code_NAF
        {
            get
            {
                return _Code_NAF;
            }
            set
            {
                if (value != _Code_NAF)
                {
                    _Code_NAF = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// ID_Europeen is free text with no format check in this class.
        /// </summary>
        private String _ID_Europeen;
        [Title(ResourceKeys.Id_European)]
        public String ID_Europeen
        {
            get
            {
                return _ID_Europeen;
            }
            set
            {
                if (value != _ID_Europeen)
                {
                    _ID_Europeen = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The contact strings are stored without validation. Null and the empty string are
        /// distinct values for the setter, so clearing from null to "" notifies.
        /// </summary>
        private String _Telephone;
        [Title(ResourceKeys.Phone)]
        public String Telephone
        {
            get
            {
                return _Telephone;
            }
            set
            {
                if (value != _Telephone)
                {
                    _Telephone = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private String _Email;
        [Title(ResourceKeys.Email)]
        public String Email
        {
            get
            {
                return _Email;
            }
            set
            {
                if (value != _Email)
                {
                    _Email = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private String _Fax;
        [Title(ResourceKeys.Fax)]
        public String Fax
        {
            get
            {
                return _Fax;
            }
            set
            {
                if (value != _Fax)
                {
                    _Fax = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// A non-nullable Double that starts at 0, unlike the Double? amounts elsewhere. Its
        /// StringFormat is the .NET composite string "{0:c}", whose c specifier formats a number as
        /// currency in the current culture, so String.Format with it turns 12.5 into "12,50 €"
        /// under fr-FR.
        /// </summary>
        private Double _Escompte;
        [Title(ResourceKeys.Escompte)]
        [StringFormat("{0:c}")]
        [Hide(true)]
        public Double Escompte
        {
            get
            {
                return _Escompte;
            }
            set
            {
                if (value != _Escompte)
                {
                    _Escompte = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Statut and Etat_Entreprise are Int64? values that start null. Nothing here keeps them
        /// consistent with each other or with Archive.
        /// </summary>
        private Int64? _Statut;
        [Hide(true)]
        public Int64? Statut
        {
            get
            {
                return _Statut;
            }
            set
            {
                if (value != _Statut)
                {
                    _Statut = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Named after the Etat_Entreprise class. Inside this class, an expression with that simple
        /// name binds to this Int64? property, so reaching the class needs a qualified name.
        /// </summary>
        private Int64? _Etat_Entreprise;
        [Hide(true)]
        public Int64? Etat_Entreprise
        {
            get
            {
                return _Etat_Entreprise;
            }
            set
            {
                if (value != _Etat_Entreprise)
                {
                    _Etat_Entreprise = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// An Int64? value that stays null until assigned.
        /// </summary>
        private Int64? _Fichier_Logo;
        [Hide(true)]
        public Int64? Fichier_Logo
        {
            get
            {
                return _Fichier_Logo;
            }
            set
            {
                if (value != _Fichier_Logo)
                {
                    _Fichier_Logo = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Independent of Facture_Mail: the flag can be true while Facture_Mail is null, and
        /// clearing Facture_Mail does not reset it.
        /// </summary>
        private Boolean _Is_Facture_Mail;
        [Title(ResourceKeys.Is_Facture_Mail)]
        public Boolean Is_Facture_Mail
        {
            get
            {
                return _Is_Facture_Mail;
            }
            set
            {
                if (value != _Is_Facture_Mail)
                {
                    _Is_Facture_Mail = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// A single string. The setter neither splits nor validates several addresses in it.
        /// </summary>
        private String _Facture_Mail;
        [Title(ResourceKeys.Facture_Mail)]
        public String Facture_Mail
        {
            get
            {
                return _Facture_Mail;
            }
            set
            {
                if (value != _Facture_Mail)
                {
                    _Facture_Mail = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Titled with a literal string rather than a ResourceKeys value, as are Email_RnD,
        /// Archive, MappedInformation_Departements_Dynamique and creditsafe_provider_description.
        /// </summary>
        private String _Email_Commande_Achat;
        [Title("Email Achat")]
        public String Email_Commande_Achat
        {
            get
            {
                return _Email_Commande_Achat;
            }
            set
            {
                if (value != _Email_Commande_Achat)
                {
                    _Email_Commande_Achat = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// This and the following eight hidden Email_* strings, up to Email_Fiche_Technique, are
        /// independent values. This class does not fill a null one from Email or
        /// Email_Commande_Achat.
        /// </summary>
        private String _Email_Bon_Livraison_Client;
        [Hide(true)]
        public String Email_Bon_Livraison_Client
        {
            get
            {
                return _Email_Bon_Livraison_Client;
            }
            set
            {
                if (value != _Email_Bon_Livraison_Client)
                {
                    _Email_Bon_Livraison_Client = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private String _Email_Commande_Client;
        [Hide(true)]
        public String Email_Commande_Client
        {
            get
            {
                return _Email_Commande_Client;
            }
            set
            {
                if (value != _Email_Commande_Client)
                {
                    _Email_Commande_Client = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private String _Email_Contrat_Achat;
        [Hide(true)]
        public String Email_Contrat_Achat
        {
            get
            {
                return _Email_Contrat_Achat;
            }
            set
            {
                if (value != _Email_Contrat_Achat)
                {
                    _Email_Contrat_Achat = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private String _Email_Contrat_Vente;
        [Hide(true)]
        public String Email_Contrat_Vente
        {
            get
            {
                return _Email_Contrat_Vente;
            }
            set
            {
                if (value != _Email_Contrat_Vente)
                {
                    _Email_Contrat_Vente = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private String _Email_Livraison_CEE;
        [Hide(true)]
        public String Email_Livraison_CEE
        {
            get
            {
                return _Email_Livraison_CEE;
            }
            set
            {
                if (value != _Email_Livraison_CEE)
                {
                    _Email_Livraison_CEE = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private String _Email_Ordre_Transport;
        [Hide(true)]
        public String Email_Ordre_Transport
        {
            get
            {
                return _Email_Ordre_Transport;
            }
            set
            {
                if (value != _Email_Ordre_Transport)
                {
                    _Email_Ordre_Transport = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private String _Email_Bon_Analyse;
        [Hide(true)]
        public String Email_Bon_Analyse
        {
            get
            {
                return _Email_Bon_Analyse;
            }
            set
            {
                if (value != _Email_Bon_Analyse)
                {
                    _Email_Bon_Analyse = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private String _Email_Reclamation;
        [Hide(true)]
        public String Email_Reclamation
        {
            get
            {
                return _Email_Reclamation;
            }
            set
            {
                if (value != _Email_Reclamation)
                {
                    _Email_Reclamation = value;
                    NotifyPropertyChanged();
                }
            }
        }
        private String _Email_Fiche_Technique;
        [Hide(true)]
        public String Email_Fiche_Technique
        {
            get
            {
                return _Email_Fiche_Technique;
            }
            set
            {
                if (value != _Email_Fiche_Technique)
                {
                    _Email_Fiche_Technique = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Email_RnD is not hidden, unlike the nine Email_* strings before it.
        /// </summary>
        private String _Email_RnD;
        [Title("Email R&D")]
        public String Email_RnD
        {
            get
            {
                return _Email_RnD;
            }
            set
            {
                if (value != _Email_RnD)
                {
                    _Email_RnD = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Archive and Commentaire_Archive are stored independently, so setting Archive back to
        /// false leaves the comment in place.
        /// </summary>
        private Boolean _Archive;
        [Title("Archivé")]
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

        private String _Commentaire_Archive;
        [Hide(true)]
        public String Commentaire_Archive
        {
            get
            {
                return _Commentaire_Archive;
            }
            set
            {
                if (value != _Commentaire_Archive)
                {
                    _Commentaire_Archive = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Auto-property with no backing field or change check, so assigning it never calls
        /// NotifyPropertyChanged. It is the only such member in the class.
        /// </summary>
        [Title("Départements")]
        public String MappedInformation_Departements_Dynamique { get; set; }

        /// <summary>
        /// Free text kept apart from Commentaire_Archive, with no length check.
        /// </summary>
        private String _Commentaire_Libre;
        [Hide(true)]
        public String Commentaire_Libre
        {
            get
            {
                return _Commentaire_Libre;
            }
            set
            {
                if (value != _Commentaire_Libre)
                {
                    _Commentaire_Libre = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// EDI_Facture and EDI_BL are non-nullable flags that start false. Their matching dates are
        /// DateTime? and are not set when a flag turns true.
        /// </summary>
        private Boolean _EDI_Facture;
        [Hide(true)]
        public Boolean EDI_Facture
        {
            get
            {
                return _EDI_Facture;
            }
            set
            {
                if (value != _EDI_Facture)
                {
                    _EDI_Facture = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private Boolean _EDI_BL;
        [Hide(true)]
        public Boolean EDI_BL
        {
            get
            {
                return _EDI_BL;
            }
            set
            {
                if (value != _EDI_BL)
                {
                    _EDI_BL = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// DateTime equality compares ticks and ignores Kind, so swapping a local value for a UTC
        /// one with the same ticks raises no notification.
        /// </summary>
        private DateTime? _EDI_BL_Date;
        [Hide(true)]
        public DateTime? EDI_BL_Date
        {
            get
            {
                return _EDI_BL_Date;
            }
            set
            {
                if (value != _EDI_BL_Date)
                {
                    _EDI_BL_Date = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Independent of EDI_BL_Date, so either can be set while the other is null.
        /// </summary>
        private DateTime? _EDI_Facture_Date;
        [Hide(true)]
        public DateTime? EDI_Facture_Date
        {
            get
            {
                return _EDI_Facture_Date;
            }
            set
            {
                if (value != _EDI_Facture_Date)
                {
                    _EDI_Facture_Date = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Kept as text with no length or digit check, so any leading zeros in it are preserved.
        /// </summary>
        private String _EDI_GLN;
        [Hide(true)]
        public String EDI_GLN
        {
            get
            {
                return _EDI_GLN;
            }
            set
            {
                if (value != _EDI_GLN)
                {
                    _EDI_GLN = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The report date is stored apart from the rating values, so assigning new rating data
        /// does not update it here.
        /// </summary>
        private DateTime? _creditsafe_date_get_report;
        [Hide(true)]
        public DateTime? creditsafe_date_get_report
        {
            get
            {
                return _creditsafe_date_get_report;
            }
            set
            {
                if (value != _creditsafe_date_get_report)
                {
                    _creditsafe_date_get_report = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// A String, so a rating stored as text is not ordered numerically: "9" sorts after "10" in
        /// a string comparison.
        /// </summary>
        private String _creditsafe_rating_note;
        [Hide(true)]
        public String creditsafe_rating_note
        {
            get
            {
                return _creditsafe_rating_note;
            }
            set
            {
                if (value != _creditsafe_rating_note)
                {
                    _creditsafe_rating_note = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The limit and its currency string are separate. Changing creditsafe_credit_limit leaves
        /// creditsafe_credit_limit_currency as it was, and neither converts the other.
        /// </summary>
        private Double? _creditsafe_credit_limit;
        [Hide(true)]
        public Double? creditsafe_credit_limit
        {
            get
            {
                return _creditsafe_credit_limit;
            }
            set
            {
                if (value != _creditsafe_credit_limit)
                {
                    _creditsafe_credit_limit = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private String _creditsafe_credit_limit_currency;
        [Hide(true)]
        public String creditsafe_credit_limit_currency
        {
            get
            {
                return _creditsafe_credit_limit_currency;
            }
            set
            {
                if (value != _creditsafe_credit_limit_currency)
                {
                    _creditsafe_credit_limit_currency = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// creditsafe_id and creditsafe_safenumber are separate strings, and nothing here relates
        /// one to the other.
        /// </summary>
        private String _creditsafe_id;
        [Hide(true)]
        public String creditsafe_id
        {
            get
            {
                return _creditsafe_id;
            }
            set
            {
                if (value != _creditsafe_id)
                {
                    _creditsafe_id = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The only creditsafe_* member with a Title instead of Hide(true).
        /// </summary>
        private String _creditsafe_provider_description;
        [Title("Santé Financière")]
        public String creditsafe_provider_description
        {
            get
            {
                return _creditsafe_provider_description;
            }
            set
            {
                if (value != _creditsafe_provider_description)
                {
                    _creditsafe_provider_description = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// A Double? kept beside creditsafe_provider_description, and the text is not derived from
        /// this number.
        /// </summary>
        private Double? _creditsafe_provider_value;
        [Hide(true)]
        public Double? creditsafe_provider_value
        {
            get
            {
                return _creditsafe_provider_value;
            }
            set
            {
                if (value != _creditsafe_provider_value)
                {
                    _creditsafe_provider_value = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// System.String is the same type as the String used elsewhere, so this setter compares
        /// contents exactly as the other string properties do.
        /// </summary>
        private System.String _creditsafe_safenumber;
        [Hide(true)]
        public System.String creditsafe_safenumber
        {
            get
            {
                return _creditsafe_safenumber;
            }
            set
            {
                if (value != _creditsafe_safenumber)
                {
                    _creditsafe_safenumber = value;
                    NotifyPropertyChanged();
                }
            }
        }

        #endregion Propri閠閟
    }
}
