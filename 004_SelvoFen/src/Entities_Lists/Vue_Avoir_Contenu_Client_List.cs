/*
 * Row shape for client credit-note content lines. It adds to Avoir_Contenu_Client the labels of
 * the linked invoice, credit note, unit, receiver and return, plus quantity and return data. It
 * declares no column attributes and no logic, so every value is whatever the loader assigns.
 */
using System;

namespace SelvoFen.Entities_Lists;

/// <summary>
/// Classe représentant une liste de Vue_Avoir_Contenu_Client avec les colonnes personnalisées.
/// </summary>
public class Vue_Avoir_Contenu_Client_List : Avoir_Contenu_Client, Base.IVue_Avoir_Contenu_List
{
    public string MappedInformation_Facture_Client
    {
        get;
        set;
    }

    public string MappedInformation_Avoir_Client
    {
        get;
        set;
    }

    public string MappedInformation_Unite_Vente
    {
        get;
        set;
    }

    public string MappedInformation_Receptionneur
    {
        get;
        set;
    }

    public string MappedInformation_Retour_Client
    {
        get;
        set;
    }

    public bool MappedInformation_Valide_Compta
    {
        get;
        set;
    }

    /// <summary>
    /// The three quantities are independent doubles defaulting to 0; nothing here derives the
    /// remaining quantity from the expected and received ones.
    /// </summary>
    public double Qte_A_Receptionner
    {
        get;
        set;
    }

    public double Qte_Receptionne
    {
        get;
        set;
    }

    public double Quantite_Attendue
    {
        get;
        set;
    }

    public DateTime? Date_Retour
    {
        get;
        set;
    }

    public string Depot_Retour
    {
        get;
        set;
    }
}
