namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Which list page opened the company edit screen; it decides the company's role flags
    /// (client, supplier, carrier, laboratory, service provider) on a new company.
    /// </summary>
    public enum ComeFromModuleEntreprise
    {
        Client,
        Fournisseur,
        Transporteur,
        Laboratoire,
        Prestataire,
    }

    /// <summary>
    /// Which list page opened the article edit screen: goods, or articles that are not goods.
    /// </summary>
    public enum ComeFromModuleArticle
    {
        Marchandise,
        NonMarchandise,
    }
}
