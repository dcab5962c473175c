namespace SelvoFen.Entities_Views
{
    /// <summary>
    /// Monthly storage figures per family, reference, supplier and brand. Each measure comes as a
    /// pair, where the "_1" field is the comparison figure next to the plain one.
    /// </summary>
    public class TDB_Stockage_Temporary
    {
        public long? FAMILLEID { get; set; }

        public long? REFERENCEID { get; set; }

        public long? FOURNISSEURID { get; set; }

        public long? MARQUEID { get; set; }

        public string FAMILLE { get; set; }

        public string REFERENCE { get; set; }

        public string FOURNISSEUR { get; set; }

        public string MARQUE { get; set; }

        public int Mois { get; set; }

        public int Annee { get; set; }

        public double POIDS { get; set; }

        public double POIDS_1 { get; set; }

        public double VALORISATION { get; set; }

        public double VALORISATION_1 { get; set; }

        public double NB_PALETTE { get; set; }

        public double NB_PALETTE_1 { get; set; }

    }
}
