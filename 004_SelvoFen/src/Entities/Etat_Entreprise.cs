/*
 * Holds a Libelle and an A_Surveiller flag, both notifying on change. Entreprise has an Int64?
 * property named after this class.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;
using System;

namespace SelvoFen.Entities
{
    public class Etat_Entreprise : EntityWithCreationInformations
    {
        #region Propri閠閟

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

        /// <summary>
        /// Non-nullable, so a new record starts with the flag false.
        /// </summary>
        private Boolean _A_Surveiller;
        [Hide(true)]
        public Boolean A_Surveiller
        {
            get
            {
                return _A_Surveiller;
            }
            set
            {
                if (value != _A_Surveiller)
                {
                    _A_Surveiller = value;
                    NotifyPropertyChanged();
                }
            }
        }

        #endregion Propri閠閟
    }
}
