/*
 * Row keyed by three long ids, with three non-nullable double volumes (Volume, Volume_1,
 * Volume_2), so unset volumes read as 0.
 */
using SelvoFen.Entities.Base;
using SelvoFen.Entities;

namespace SelvoFen.Entities_Views
{
    public class STAT_Fournisseur_Repartition_Volume_N_2
    {
        public long IdFournisseur { get; set; }
        public long IdClient { get; set; }
        public long IdArticle { get; set; }
        public double Volume { get; set; }
        public double Volume_1 { get; set; }
        public double Volume_2 { get; set; }
    }
}
