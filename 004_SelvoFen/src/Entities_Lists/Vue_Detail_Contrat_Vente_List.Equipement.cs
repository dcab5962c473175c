namespace SelvoFen.Entities_Lists
{
    /// <summary>
    /// The flag Contrat_VenteEditItemViewModel.RetourneEquipementSelvoFenUniqueAsync reads on a
    /// contract line.
    /// </summary>
    public partial class Vue_Detail_Contrat_Vente_List
    {
        /// <summary>
        /// True when the line's article is SelvoFen's own equipment.
        /// </summary>
        public bool? Equipement_SelvoFen { get; set; }
    }
}
