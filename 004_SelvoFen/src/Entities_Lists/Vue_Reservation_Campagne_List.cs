namespace SelvoFen.Entities_Lists;

/// <summary>
/// Classe représentant une liste de Vue_Reservation_Campagne avec les colonnes personnalisées.
/// </summary>
public class Vue_Reservation_Campagne_List : Reservation_Campagne
{
    [Title("Client")]
    public string MappedInformation_Client
    {
        get;
        set;
    }

	/// <summary>
	/// Single parent article; the Codes Enfants column lists child codes as one text.
	/// </summary>
	[Title("Article")]
    public string MappedInformation_Article
	{
    get;
    set;
	}

    [Title("Codes Enfants")]
    public string MappedInformation_Articles
    {
        get;
        set;
    }

	/// <summary>
	/// Hidden row colour.
	/// </summary>
	[Hide(true)]
    public string Background_Color
    {
        get;
        set;
    }
}
