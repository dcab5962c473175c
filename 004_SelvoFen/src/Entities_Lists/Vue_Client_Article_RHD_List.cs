namespace SelvoFen.Entities_Lists;

/// <summary>
/// Représente une liste de relations entre un article client et les données RHD.
/// Cette classe hérite de <see cref="Client_Article_RHD"/> et inclut des propriétés
/// pour stocker des informations supplémentaires comme des correspondances mappées.
/// </summary>
public class Vue_Client_Article_RHD_List : Client_Article_RHD
{
    /// <summary>
    /// No attributes, so all columns use default headers.
    /// </summary>
    public string MappedInformation_Client
    {
        get;
        set;
    }

    public string MappedInformation_Article
    {
        get;
        set;
    }

    public string MappedInformation_Article_Designation
    {
        get;
        set;
    }

    public string MappedInformation_Article_Fournisseur
    {
        get;
        set;
    }

	/// <summary>
	/// Range text of the article, null if unset.
	/// </summary>
	public string MappedInformation_Article_Gamme
    {
        get;
        set;
	}
}
