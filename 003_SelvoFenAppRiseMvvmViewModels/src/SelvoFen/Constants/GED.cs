namespace SelvoFen.Constants
{
    /// <summary>
    /// The document archive (GED): its folders (GEDNames) sit under the company's file server root,
    /// as the technical sheets of FoldersLocations do.
    /// </summary>
    public static class GED
    {
        public const string BASEFOLDER = FoldersLocations.NAS;
    }
}
