/*
 * Supplier credit-note content row: Avoir_Contenu_Fournisseur plus the linked invoice and
 * credit-note labels, the credit note's date, and the sales unit that every
 * IVue_Avoir_Contenu_List row declares.
 */
using System;

namespace SelvoFen.Entities_Lists;

/// <summary>
/// Classe représentant une liste de Vue_Avoir_Contenu_Fournisseur avec les colonnes personnalisées.
/// </summary>
public class Vue_Avoir_Contenu_Fournisseur_List : Avoir_Contenu_Fournisseur, Base.IVue_Avoir_Contenu_List
{
    public string MappedInformation_Facture_Fournisseur
    {
        get;
        set;
    }

    public string MappedInformation_Avoir_Fournisseur
    {
        get;
        set;
    }

    public string MappedInformation_Unite_Vente
    {
        get;
        set;
    }
	/// <summary>
	/// Nullable, so a line whose credit note has no date keeps null.
	/// </summary>
	public DateTime? MappedInformation_Avoir_Fournisseur_Date_Avoir
    {
        get;
        set;
    }
}
