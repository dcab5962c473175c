/*
 * Sits between Detail and the two contract line classes, adding a Detail value and an
 * Alerte_Fin_Contrat flag, both notifying on change.
 */
using System;

namespace SelvoFen.Entities
{
    public class Detail_Contrat : Detail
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
        /// Non-nullable, so every contract line starts with the flag false.
        /// </summary>
        private Boolean _Alerte_Fin_Contrat;
        public Boolean Alerte_Fin_Contrat
        {
            get
            {
                return _Alerte_Fin_Contrat;
            }
            set
            {
                if (value != _Alerte_Fin_Contrat)
                {
                    _Alerte_Fin_Contrat = value;
                    NotifyPropertyChanged();
                }
            }
        }

        #endregion Propri閠閟
    }
}
