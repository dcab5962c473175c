namespace SelvoFen.Entities
{
    /// <summary>
    /// Element physique, le client concerné par la promo
    /// </summary>
    public class Promo_Client
    {
        #region Properties

        /// <summary>
        /// {58ac0a8e-86c4-4881-9018-524b55f24bf3|Promo}
        /// </summary>
        public long Promo { get; set; }

        /// <summary>
        /// {ecd69c67-0a4a-480a-922a-461d516503f3|Client}
        /// </summary>
        public long Client { get; set; }
        #endregion
    }
}
