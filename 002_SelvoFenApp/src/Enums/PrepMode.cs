namespace SelvoFen.App.Enums
{
    /// <summary>How a preparation takes its goods: by units (UVC) or by whole pallets.</summary>
    public enum PrepMode
    {
        UVC,
        Palette
    }
}
