namespace SelvoFen.Entities_Lists_Light
{
    public partial class Vue_Article_List_Light
    {
        /// <summary>
        /// Whether the article may be re-assigned to another packaging: a child contract line of
        /// such an article refreshes only the tiers of its own packaging.
        /// </summary>
        public bool? Liberte_De_ReAffectation { get; set; }

        /// <summary>
        /// Whether the article bears the household packaging (REP) fee, as IsRepFacturable tells
        /// the eco fee.
        /// </summary>
        public bool IsRepMenagere { get; set; }
    }
}
