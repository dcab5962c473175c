using System.IO;
using SelvoFen.Constants;

namespace SelvoFen.Helpers
{
    /// <summary>
    /// The document archive (GED) on the file server; the folders of GEDNames sit under it.
    /// </summary>
    public static class GED
    {
        public static readonly string BASEFOLDER = Path.Combine(FoldersLocations.NAS, "GED");
    }
}
