/*
 * Holds a Libelle, a Sigle, a Code and an IsDefault flag. Each setter calls NotifyPropertyChanged
 * only when the value actually changes.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;
using System;

namespace SelvoFen.Entities
{
    public partial class Devise : EntityWithCreationInformations
    {
        #region Propri閠閟

        /// <summary>
        /// The three strings are compared by content, so reassigning equal text does not notify,
        /// while null and empty count as different.
        /// </summary>
        private String _Libelle;
        [Title(ResourceKeys.Label)]
        public String Libelle
        {
            get
            {
                return _Libelle;
            }
            set
            {
                if (value != _Libelle)
                {
                    _Libelle = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private String _Sigle;
        [Title(ResourceKeys.Sigle)]
        public String Sigle
        {
            get
            {
                return _Sigle;
            }
            set
            {
                if (value != _Sigle)
                {
                    _Sigle = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private String _Code;
        [Title(ResourceKeys.Code)]
        public String Code
        {
            get
            {
                return _Code;
            }
            set
            {
                if (value != _Code)
                {
                    _Code = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// A plain stored flag. Nothing in this class looks at other Devise objects, so several of
        /// them may have IsDefault true at once.
        /// </summary>
        private Boolean _IsDefault;
        [Title(ResourceKeys.IsDefault)]
        public Boolean IsDefault
        {
            get
            {
                return _IsDefault;
            }
            set
            {
                if (value != _IsDefault)
                {
                    _IsDefault = value;
                    NotifyPropertyChanged();
                }
            }
        }

        #endregion Propri閠閟
    }
}
