namespace SelvoFen.Entities_Lists_Light
{
    /// <summary>
    /// Light article row with ids and mapped labels only, kept small for pickers and lookups.
    /// </summary>
    public partial class Vue_Article_List_Light
    {
        public long Identifiant { get; set; }
        public string Code_Article { get; set; }
        /// <summary>
        /// Nullable next to Code_Article, since not every code has a numeric form.
        /// </summary>
        public long? Code_Article_Numeric { get; set; }
        public string Code_Article_Temp { get; set; }
        public string Libelle_Long { get; set; }
        public bool IsNotMarchandise { get; set; }
        public string MappedInformation_Fournisseur { get; set; }
        /// <summary>
        /// Nullable, so "not set" stays apart from false.
        /// </summary>
        public bool? Valide { get; set; }
        public long? Adresse { get; set; }
        public bool? MappedInformation_Incoterm_IsDDP { get; set; }
        public bool? MappedInformation_Incoterm_HasTransport { get; set; }
        public bool Is_Transport { get; set; }
        /// <summary>
        /// Declared as bool? though the name reads as a sector; kept as it stands.
        /// </summary>
        public bool? Secteur_Tarif { get; set; }
        public bool? Type_Transport { get; set; }
        public long? Fournisseur { get; set; }
        public string MappedInformation_Unite_Vente { get; set; }
        public string MappedInformation_Gamme { get; set; }
        public bool? MappedInformation_Marque_Disponible_Tarif_Global { get; set; }
        public string MappedInformation_Conditionnement { get; set; }
        public long? Article_Referent { get; set; }
        /// <summary>
        /// Whether the article is a component of a contract line; null when unknown (the
        /// contract save recalculates component lines after the others).
        /// </summary>
        public bool? Composant_Contrat { get; set; }

        public long? Taux_TVA { get; set; }
        public long? Nomenclature_Eco_Emballage { get; set; }

        /// <summary>
        /// The three Rep flags are plain bools, so a row with no value reads as false.
        /// </summary>
        public bool IsRep { get; set; }
        public bool IsRepable { get; set; }
        public bool IsRepFacturable { get; set; }

        /// <summary>
        /// Payment type of the article, the default of its contract lines (1 is the normal one).
        /// </summary>
        public int? Reglement { get; set; }

        /// <summary>
        /// Management attributes of the article (checked when an order of it is saved).
        /// </summary>
        public System.Collections.Generic.List<SelvoFen.Entities.Article_Management_Attribute> Article_Management_Attributes { get; set; }
    }
}
