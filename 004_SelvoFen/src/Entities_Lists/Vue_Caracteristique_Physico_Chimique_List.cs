using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    /// <summary>
    /// List row of a physico-chemical characteristic, with the values an article takes on import.
    /// </summary>
    public class Vue_Caracteristique_Physico_Chimique_List : Caracteristique_Physico_Chimique
    {
        /// <summary>
        /// Values of the characteristic that an article takes on import, as Article_Caracteristique_Physico_Chimique holds them.
        /// </summary>
        public double? Minimum { get; set; }
        public double? Moyenne { get; set; }
        public double? Maximum { get; set; }
    }
}
