/*
 * Extends Detail with two non-nullable Int64 values, Detail and Lot, both starting at 0 and
 * notifying on change.
 */
using System;

namespace SelvoFen.Entities
{
    public class Detail_Lot : Detail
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
        /// Non-nullable, so a line with no assigned Lot reads 0, not null.
        /// </summary>
        private Int64 _Lot;
        public Int64 Lot
        {
            get
            {
                return _Lot;
            }
            set
            {
                if (value != _Lot)
                {
                    _Lot = value;
                    NotifyPropertyChanged();
                }
            }
        }

        #endregion Propri閠閟
    }
}
