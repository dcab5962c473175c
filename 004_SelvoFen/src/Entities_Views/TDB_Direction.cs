namespace SelvoFen.Entities_Views
{
    /// <summary>
    /// Management dashboard totals. Fields ending in "_N_1" hold the previous-year counterpart of
    /// the matching "_N" field.
    /// </summary>
    public class TDB_Direction
    {
        public double VALO_TOTAL_STOCK { get; set; }

        public int NB_PALETTES { get; set; }

        public double POIDS_STOCK { get; set; }

        public double SOLDE_DOLLAR { get; set; }

        public double TX_MOYEN_DOLLAR { get; set; }

        public double STOCK_LAVAL_COUVERTURE { get; set; }

        public double STOCK_LAVAL_COUVERTURE_SOL { get; set; }

        public double CA_N { get; set; }

        public double CA_N_1 { get; set; }

        public double POIDS_N { get; set; }

        public double POIDS_N_1 { get; set; }

        public double MARGE_N { get; set; }


        public double MARGE_N_1 { get; set; }
    }
}
