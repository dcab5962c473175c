namespace SelvoFen.Entities
{
    /// <summary>
    /// Element physique, lien entre le pays et la base d'article
    /// </summary>
    public class Pays_Base_Article
    {
        #region Properties

        /// <summary>
        /// {344ea8fd-e0ff-46f0-a20e-a0616321c1b2|Pays}
        /// </summary>
        public long Pays { get; set; }

        /// <summary>
        /// {e2a6055b-81be-4548-8556-5ff62fdacb1f|Base_Article}
        /// </summary>
        public long Base_Article { get; set; }

        #endregion
    }
}
