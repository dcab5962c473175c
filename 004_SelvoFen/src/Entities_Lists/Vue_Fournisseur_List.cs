/*
 * Supplier list row that extends Fournisseur and implements IVue_Entreprise_List, the same
 * interface as Vue_Entreprise_List. It shares that class's status, state, group, hidden code,
 * watch flag and color members. It adds payment mode and delay, incoterm, sector, VAT rate,
 * currency and agent labels, followed by a long series of certification flags, each paired with a
 * validity date. All members are auto-properties with no logic, so values stay at their defaults
 * until the list-building code assigns them.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Strings.Enums;
using System;
using System.Drawing;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Fournisseur_List : SelvoFen.Entities.Fournisseur, IVue_Entreprise_List
    {
        /// <summary>
        /// From here to MappedInformation_Devise, titles come from ResourceKeys entries. Later
        /// members switch to literal French strings.
        /// </summary>
        [Title(ResourceKeys.Statut)]
        public string MappedInformation_Statut
        {
            get;
            set;
        }

        [Title(ResourceKeys.Mode_Reglement)]
        public string MappedInformation_Mode_Reglement
        {
            get;
            set;
        }

        [Title(ResourceKeys.Delai_Reglement)]
        public string MappedInformation_Delai_Reglement
        {
            get;
            set;
        }

        [Title(ResourceKeys.Etat_Entreprise)]
        public string MappedInformation_Etat_Entreprise
        {
            get;
            set;
        }

        [Title(ResourceKeys.Groupes)]
        public string MappedInformation_Groupes
        {
            get;
            set;
        }

        /// <summary>
        /// Hidden with Hide(true), as in Vue_Entreprise_List.
        /// </summary>
        [Hide(true)]
        public string MappedInformation_Code_Entreprise
        {
            get;
            set;
        }

        [Title(ResourceKeys.Incoterm)]
        public string MappedInformation_Incoterm
        {
            get;
            set;
        }

        [Title(ResourceKeys.Secteur)]
        public string MappedInformation_Secteur
        {
            get;
            set;
        }

        /// <summary>
        /// The VAT rate is held as a string label, not a number, so it cannot be summed or compared
        /// numerically without parsing.
        /// </summary>
        [Title(ResourceKeys.Taux_TVA)]
        public string MappedInformation_Taux_TVA
        {
            get;
            set;
        }

        /// <summary>
        /// A hidden, non-nullable flag that reads false until set.
        /// </summary>
        [Hide(true)]
        public bool MappedInformation_A_Surveiller
        {
            get;
            set;
        }

        [Title(ResourceKeys.Fournisseur_Devise)]
        public string MappedInformation_Devise
        {
            get;
            set;
        }

        /// <summary>
        /// A hidden color string for the row.
        /// </summary>
        [Hide(true)]
        public string Background_Color
        {
            get;
            set;
        }

        /// <summary>
        /// The first member with a literal title instead of a ResourceKeys value.
        /// </summary>
        [Title("Agent")]
        public string MappedInformation_Agent
        {
            get;
            set;
        }

        /// <summary>
        /// Each certification from here on is a bool flag paired with a nullable validity date
        /// shown through DateSansHeure. The class does not tie the pair together, so a true flag
        /// may have a null date and a false flag may still carry a date.
        /// </summary>
        [Title("Certification IFS")]
        public bool Certifie_IFS
        {
            get;
            set;
        }

        /// <summary>
        /// Null when no validity date was mapped. Only the date part is displayed.
        /// </summary>
        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title("Date Certification IFS")]
        public DateTime? Certifie_IFS_Date_Validite
        {
            get;
            set;
        }

        /// <summary>
        /// Same pattern as above: the flag reads false until set, independently of its date.
        /// </summary>
        [Title("Certification BRC")]
        public bool Certifie_BRC
        {
            get;
            set;
        }

        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title("Date Certification BRC")]
        public DateTime? Certifie_BRC_Date_Validite
        {
            get;
            set;
        }

        /// <summary>
        /// Flag for FSSC, paired with the following nullable date.
        /// </summary>
        [Title("Certification FSSC")]
        public bool Certifie_FSSC
        {
            get;
            set;
        }

        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title("Date Certification FSSC")]
        public DateTime? Certifie_FSSC_Date_Validite
        {
            get;
            set;
        }

        /// <summary>
        /// Flag for BIO, paired with the following nullable date.
        /// </summary>
        [Title("Certification BIO")]
        public bool Certifie_BIO
        {
            get;
            set;
        }

        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title("Date Certification BIO")]
        public DateTime? Certifie_BIO_Date_Validite
        {
            get;
            set;
        }

        /// <summary>
        /// Flag for MSC, paired with the following nullable date.
        /// </summary>
        [Title("Certification MSC")]
        public bool Certifie_MSC
        {
            get;
            set;
        }

        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title("Date Certification MSC")]
        public DateTime? Certifie_MSC_Date_Validite
        {
            get;
            set;
        }

        /// <summary>
        /// Flag for HALAL, paired with the following nullable date.
        /// </summary>
        [Title("Certification HALAL")]
        public bool Certifie_HALAL
        {
            get;
            set;
        }

        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title("Date Certification HALAL")]
        public DateTime? Certifie_HALAL_Date_Validite
        {
            get;
            set;
        }

        /// <summary>
        /// Flag for CASHER, paired with the following nullable date.
        /// </summary>
        [Title("Certification CASHER")]
        public bool Certifie_CASHER
        {
            get;
            set;
        }

        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title("Date Certification CASHER")]
        public DateTime? Certifie_CASHER_Date_Validite
        {
            get;
            set;
        }

        /// <summary>
        /// Flag for RSPO, paired with the following nullable date.
        /// </summary>
        [Title("Certification RSPO")]
        public bool Certifie_RSPO
        {
            get;
            set;
        }

        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title("Date Certification RSPO")]
        public DateTime? Certifie_RSPO_Date_Validite
        {
            get;
            set;
        }

        /// <summary>
        /// Flag for RSE, paired with the following nullable date.
        /// </summary>
        [Title("Certification RSE")]
        public bool Certifie_RSE
        {
            get;
            set;
        }

        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title("Date Certification RSE")]
        public DateTime? Certifie_RSE_Date_Validite
        {
            get;
            set;
        }

        /// <summary>
        /// A single flag covers both SMETA and SEDEX, with one shared validity date after it.
        /// </summary>
        [Title("Certification SMETA/SEDEX")]
        public bool Certifie_SMETA_SEDEX
        {
            get;
            set;
        }

        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title("Date Certification SMETA_SEDEX")]
        public DateTime? Certifie_SMETA_SEDEX_Date_Validite
        {
            get;
            set;
        }

        /// <summary>
        /// Flag for BSCI, paired with the following nullable date.
        /// </summary>
        [Title("Certification BSCI")]
        public bool Certifie_BSCI
        {
            get;
            set;
        }

        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title("Date Certification BSCI")]
        public DateTime? Certifie_BSCI_Date_Validite
        {
            get;
            set;
        }

        /// <summary>
        /// Flag for SA8000, paired with the following nullable date.
        /// </summary>
        [Title("Certification SA8000")]
        public bool Certifie_SA8000
        {
            get;
            set;
        }

        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title("Date Certification SA8000")]
        public DateTime? Certifie_SA8000_Date_Validite
        {
            get;
            set;
        }

        /// <summary>
        /// Catch-all certification flag. Its date and free-text label follow as separate
        /// properties.
        /// </summary>
        [Title("Certification Autre")]
        public bool Certifie_Autre
        {
            get;
            set;
        }

        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title("Date Certification Autre")]
        public DateTime? Certifie_Autre_Date_Validite
        {
            get;
            set;
        }

        /// <summary>
        /// Free-text name of the other certification. It stays null when unset, regardless of
        /// Certifie_Autre.
        /// </summary>
        [Title("Autre certification")]
        public string Certifie_Autre_Libelle
        {
            get;
            set;
        }
    }
}
