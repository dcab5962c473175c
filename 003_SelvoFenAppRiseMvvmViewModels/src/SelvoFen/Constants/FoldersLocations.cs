using System.IO;
using SelvoFen.Helpers;

namespace SelvoFen.Constants
{
    /// <summary>
    /// Folders of the company's file server (NAS) that the application reads from and writes to.
    /// </summary>
    public static class FoldersLocations
    {
        internal const string NAS = @"\\nas\SelvoFen";

        /// <summary>
        /// The technical sheets, one folder per article code.
        /// </summary>
        public static readonly string FICHESTECHNIQUES = Path.Combine(NAS, GEDNames.Fiche_Technique);

        /// <summary>
        /// Annexes joined to the technical sheets sent to the customers.
        /// </summary>
        public static readonly string PJ_ANNEXES = Path.Combine(NAS, "PJ annexes");

        /// <summary>
        /// Fixed documents joined to some mails.
        /// </summary>
        public static readonly string STATIQUESPIECESJOINTES = Path.Combine(NAS, "Pieces jointes statiques");

        /// <summary>
        /// Life-cycle assessment (ACV) documents.
        /// </summary>
        public static class ACV
        {
            public static readonly string FICHES = Path.Combine(NAS, "ACV", "Fiches");
        }
    }
}
