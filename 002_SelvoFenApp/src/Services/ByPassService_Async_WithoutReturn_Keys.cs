namespace SelvoFen.App.Services
{
    /// <summary>
    /// Keys of the actions registered in ByPassService_Async_WithoutReturn.
    /// </summary>
    public enum ByPassService_Async_WithoutReturn_Keys
    {
        Avoir_Tva_REP,
        CommandeClient,
        Preparations,
        RefreshAvoir,
        ThisAddressViewModel
    }
}
