namespace SelvoFen.App.Services.Objects
{
    /// <summary>
    /// Unit a transport is counted in: distance (KM), weight (KG, Tonne), turnover (CA), volume
    /// (M3), time (Heure) or consumer units (UC).
    /// </summary>
    public enum Choix_Unite_Transport
    {
        KM,
        KG,
        CA,
        M3,
        Heure,
        Tonne,
        UC,
    }
}
