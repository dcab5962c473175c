namespace SelvoFen.Entities
{
    /// <summary>
    /// Element physique, l'article proposer en promo
    /// </summary>
    public class Promo_Article
    {
        #region Properties

        /// <summary>
        /// {711b36a7-4f7e-44a6-8d10-fb7a8cf0ae71|Promo}
        /// </summary>
        public long Promo { get; set; }

        /// <summary>
        /// {9a2b3df7-b004-4eed-9efb-45d79baa8032|Article}
        /// </summary>
        public long Article { get; set; }

        #endregion
    }
}
