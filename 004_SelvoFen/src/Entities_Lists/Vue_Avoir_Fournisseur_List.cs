/*
 * Supplier counterpart of the client credit-note row. It adds to Avoir_Fournisseur acceptance,
 * payment and criticality text, currency, category and supplier labels, and a hidden
 * Background_Color, all plain auto-properties. Unlike the client row, it has no return,
 * remaining-quantity or transport fields.
 */
namespace SelvoFen.Entities_Lists;

public class Vue_Avoir_Fournisseur_List : Avoir_Fournisseur, Base.IVue_Avoir_List
{
    [Title(ResourceKeys.Accepté)]
    public string Accepte_String
    {
        get;
        set;
    }

    [Title(ResourceKeys.Devise)]
    public string MappedInformation_Devise
    {
        get;
        set;
    }

    [Title(ResourceKeys.Payé)]
    public string Paye_String
    {
        get;
        set;
    }

    [Title(ResourceKeys.Criticité)]
    public string Criticite_String
    {
        get;
        set;
    }

    [Title(ResourceKeys.Catégorie_Avoir)]
    public string MappedInformation_Categorie_Avoir
    {
        get;
        set;
    }

    [Title(ResourceKeys.Sous_Catégorie_Avoir)]
    public string MappedInformation_Sous_Categorie_Avoir
    {
        get;
        set;
    }

    [Hide(true)]
    public string Background_Color
    {
        get;
        set;
    }

    [Title(ResourceKeys.Fournisseur)]
    public string MappedInformation_Fournisseur
    {
        get;
        set;
    }
}
