namespace SelvoFen.Entities
{
    /// <summary>
    /// Element physique, le fournisseur concerné par la promo
    /// </summary>
    public class Promo_Fournisseur
    {
        #region Properties

        /// <summary>
        /// {f83eb70f-b2f2-4e1b-b003-1b475583efa6|Promo}
        /// </summary>
        public long Promo { get; set; }

        /// <summary>
        /// {2024fd2a-903a-43bb-b153-018a98b56eba|Fournisseur}
        /// </summary>
        public long Fournisseur { get; set; }
        #endregion
    }
}
