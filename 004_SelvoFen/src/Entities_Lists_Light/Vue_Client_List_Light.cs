namespace SelvoFen.Entities_Lists_Light
{
    /// <summary>
    /// Light client row for pickers, carrying pricing and VAT defaults.
    /// </summary>
    public class Vue_Client_List_Light
    {
        public long Identifiant { get; set; }
        public string Code { get; set; }
        public string Raison_Sociale { get; set; }
        /// <summary>
        /// Nullable, so a client without a default coefficient is told apart from one set to zero.
        /// </summary>
        public double? Coefficient_habillage_prix_defaut { get; set; }
        public string MappedInformation_Groupes { get; set; }
        public bool? Forfait_Transport { get; set; }
        public bool? TarifAvailable { get; set; }
        public long? Taux_TVA { get; set; }
        /// <summary>
        /// A string, not an id, unlike the other references here.
        /// </summary>
        public string Dep_Client_Force { get; set; }

        public bool IsRepable { get; set; }
        public bool IsRepableButNotFacturable { get; set; }
        public bool Export { get; set; }
        /// <summary>
        /// Country code of the client ("CH" for Switzerland): a Swiss client's contract lines start
        /// from the CH price per kilo.
        /// </summary>
        public string Country { get; set; }

        /// <summary>
        /// Country of the client's company, as the server nests it in the row.
        /// </summary>
        public SelvoFen.Entities_Lists.Vue_Pays_List Entreprise_Pays { get; set; }
    }
}
