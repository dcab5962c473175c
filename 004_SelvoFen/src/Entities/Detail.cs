/*
 * Holds the fields shared by every Detail_* line class: quantity, unit price, two promotion values
 * each with a nullable percent flag, three discount values, a base price and a total, VAT data and
 * free-text labels. Every property except Base_Article keeps a private backing field. Its setter
 * compares the incoming value with the stored one and, only if they differ, stores it and then
 * calls NotifyPropertyChanged. No member derives one value from another, so code that changes
 * Quantite or Prix_Unitaire must assign Prix_Base and Total itself. Attributes attach Title keys
 * and, on some members, Hide, NotToDuplicate, alignment, format and footer settings.
 */
using SelvoFen.Attributes;
using SelvoFen.Strings.Enums;
using System;

namespace SelvoFen.Entities
{
    /// <summary>
    /// There is no constructor, so every nullable field starts null, Valide starts false and
    /// Base_Article starts at 0 until a caller assigns them.
    /// </summary>
    public class Detail : Base_Article
    {
        #region Propri閠閟

        /// <summary>
        /// Base_Article is an auto-property with no change check, so assigning it never calls
        /// NotifyPropertyChanged. Inside this class, an expression using the simple name
        /// Base_Article binds to this long, not to the base class of the same name.
        /// </summary>
        [Hide(true)]
        [NotToDuplicate(true)]
        public long Base_Article { get; set; }

        /// <summary>
        /// The lifted != in the setter treats null and any number as different. On a new object,
        /// assigning 5 stores it and notifies, while assigning null again does nothing.
        /// </summary>
        private Double? _Quantite;
        /// <summary>
        /// Quantite is the only property here with AlignmentFormat, StringFormat and Footer
        /// attributes. Values are binary doubles, so quantities of 0.1 and 0.2 add up to
        /// 0.30000000000000004 before any display rounding.
        /// </summary>
        [Title(ResourceKeys.Quantity)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntierShort)]
        [Footer(FooterType.Sum)]
        public Double? Quantite
        {
            get
            {
                return _Quantite;
            }
            set
            {
                // NaN is unequal to itself, so assigning NaN while NaN is stored still passes this
                // test and notifies again. 0.0 and -0.0 compare equal, so switching between them
                // is ignored.
                if (value != _Quantite)
                {
                    _Quantite = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Prix_Unitaire is stored on its own. With Quantite 3 and Prix_Unitaire 2.5, Total keeps
        /// its old value (null on a new object) until a caller assigns 7.5.
        /// </summary>
        private Double? _Prix_Unitaire;
        [Title(ResourceKeys.Price)]
        public Double? Prix_Unitaire
        {
            get
            {
                return _Prix_Unitaire;
            }
            set
            {
                if (value != _Prix_Unitaire)
                {
                    _Prix_Unitaire = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Promo and Promo_Supplementaire share the Promo title key, and their two percent flags
        /// share the Percent key, so each pair gets identical titles.
        /// </summary>
        private Double? _Promo;
        [Title(ResourceKeys.Promo)]
        public Double? Promo
        {
            get
            {
                return _Promo;
            }
            set
            {
                if (value != _Promo)
                {
                    _Promo = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Boolean? has three states, and the setter treats null, false and true as all distinct,
        /// so moving from null to false notifies. No code in this class reads this flag together
        /// with Promo.
        /// </summary>
        private Boolean? _Promo_Pourcentage;
        [Title(ResourceKeys.Percent)]
        public Boolean? Promo_Pourcentage
        {
            get
            {
                return _Promo_Pourcentage;
            }
            set
            {
                if (value != _Promo_Pourcentage)
                {
                    _Promo_Pourcentage = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private Double? _Promo_Supplementaire;
        [Title(ResourceKeys.Promo)]
        public Double? Promo_Supplementaire
        {
            get
            {
                return _Promo_Supplementaire;
            }
            set
            {
                if (value != _Promo_Supplementaire)
                {
                    _Promo_Supplementaire = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private Boolean? _Promo_Supplementaire_Pourcentage;
        [Title(ResourceKeys.Percent)]
        public Boolean? Promo_Supplementaire_Pourcentage
        {
            get
            {
                return _Promo_Supplementaire_Pourcentage;
            }
            set
            {
                if (value != _Promo_Supplementaire_Pourcentage)
                {
                    _Promo_Supplementaire_Pourcentage = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Remise_Lissage, Remise_Volume_Logistique and Remise_CPV are separate Double? values with
        /// their own title keys. None of them is subtracted from Prix_Base or Total here.
        /// </summary>
        private Double? _Remise_Lissage;
        [Title(ResourceKeys.Remise_Lissage)]
        public Double? Remise_Lissage
        {
            get
            {
                return _Remise_Lissage;
            }
            set
            {
                if (value != _Remise_Lissage)
                {
                    _Remise_Lissage = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The backing field is spelled _Remise_Volume_Logistque while the property is
        /// Remise_Volume_Logistique, so code inside the class that touches the field directly must
        /// use that spelling.
        /// </summary>
        private Double? _Remise_Volume_Logistque;
        [Title(ResourceKeys.Remise_Volume_Logistique)]
        public Double? Remise_Volume_Logistique
        {
            get
            {
                return _Remise_Volume_Logistque;
            }
            set
            {
                if (value != _Remise_Volume_Logistque)
                {
                    _Remise_Volume_Logistque = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private Double? _Remise_CPV;
        [Title(ResourceKeys.Remise_CPV)]
        public Double? Remise_CPV
        {
            get
            {
                return _Remise_CPV;
            }
            set
            {
                if (value != _Remise_CPV)
                {
                    _Remise_CPV = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Prix_Base carries the NetNetCommercial title key and Total the NetNet key. Both are
        /// plain stored values set by callers.
        /// </summary>
        private Double? _Prix_Base;
        [Title(ResourceKeys.NetNetCommercial)]
        public Double? Prix_Base
        {
            get
            {
                return _Prix_Base;
            }
            set
            {
                if (value != _Prix_Base)
                {
                    _Prix_Base = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private Double? _Total;
        [Title(ResourceKeys.NetNet)]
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

        /// <summary>
        /// Unlike the Base_Article auto-property, Article is nullable, starts null and notifies
        /// when changed.
        /// </summary>
        private Int64? _Article;
        [Hide(true)]
        public Int64? Article
        {
            get
            {
                return _Article;
            }
            set
            {
                if (value != _Article)
                {
                    _Article = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Non-nullable, so a new line reads false and assigning false to it raises no
        /// notification.
        /// </summary>
        private Boolean _Valide;
        [Title(ResourceKeys.Validated)]
        public Boolean Valide
        {
            get
            {
                return _Valide;
            }
            set
            {
                if (value != _Valide)
                {
                    _Valide = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Detail_Parent is an Int64? stored as given. The class does not compare it with any other
        /// value or check that it is set.
        /// </summary>
        private Int64? _Detail_Parent;
        [Hide(true)]
        public Int64? Detail_Parent
        {
            get
            {
                return _Detail_Parent;
            }
            set
            {
                if (value != _Detail_Parent)
                {
                    _Detail_Parent = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// String != compares contents ordinally, so assigning equal text held in another instance
        /// does not notify. Null and the empty string count as different, so moving between them
        /// does notify.
        /// </summary>
        private String _Libelle_Complementaire;
        [Title(ResourceKeys.Complementary_Text)]
        public String Libelle_Complementaire
        {
            get
            {
                return _Libelle_Complementaire;
            }
            set
            {
                if (value != _Libelle_Complementaire)
                {
                    _Libelle_Complementaire = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The six TVA_* members are stored independently. Changing TVA_Code does not refresh
        /// TVA_Valeur or TVA_Libelle, and TVA_Neutralise changes none of them.
        /// </summary>
        private Double? _TVA_Valeur;
        [Title(ResourceKeys.Value)]
        public Double? TVA_Valeur
        {
            get
            {
                return _TVA_Valeur;
            }
            set
            {
                if (value != _TVA_Valeur)
                {
                    _TVA_Valeur = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private String _TVA_Libelle;
        [Title(ResourceKeys.Label)]
        public String TVA_Libelle
        {
            get
            {
                return _TVA_Libelle;
            }
            set
            {
                if (value != _TVA_Libelle)
                {
                    _TVA_Libelle = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// TVA_Code is an Int32? rather than the Int64? used for Article and Detail_Parent. Null
        /// and 0 are distinct to the setter.
        /// </summary>
        private Int32? _TVA_Code;
        [Title(ResourceKeys.Code)]
        public Int32? TVA_Code
        {
            get
            {
                return _TVA_Code;
            }
            set
            {
                if (value != _TVA_Code)
                {
                    _TVA_Code = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private String _TVA_Compte_Comptable_Achat;
        [Title(ResourceKeys.Compte_Comptable_Achat)]
        public String TVA_Compte_Comptable_Achat
        {
            get
            {
                return _TVA_Compte_Comptable_Achat;
            }
            set
            {
                if (value != _TVA_Compte_Comptable_Achat)
                {
                    _TVA_Compte_Comptable_Achat = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private String _TVA_Compte_Comptable_Vente;
        [Title(ResourceKeys.Compte_Comptable_Vente)]
        public String TVA_Compte_Comptable_Vente
        {
            get
            {
                return _TVA_Compte_Comptable_Vente;
            }
            set
            {
                if (value != _TVA_Compte_Comptable_Vente)
                {
                    _TVA_Compte_Comptable_Vente = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private Boolean? _TVA_Neutralise;
        [Title(ResourceKeys.NeutralizeBTVA)]
        public Boolean? TVA_Neutralise
        {
            get
            {
                return _TVA_Neutralise;
            }
            set
            {
                if (value != _TVA_Neutralise)
                {
                    _TVA_Neutralise = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private String _Commentaire_Preparation;
        [Title(ResourceKeys.DisplayCommandCustomerPreparationComment)]
        public String Commentaire_Preparation
        {
            get
            {
                return _Commentaire_Preparation;
            }
            set
            {
                if (value != _Commentaire_Preparation)
                {
                    _Commentaire_Preparation = value;
                    NotifyPropertyChanged();
                }
            }
        }

        #endregion Propri閠閟
    }
}
