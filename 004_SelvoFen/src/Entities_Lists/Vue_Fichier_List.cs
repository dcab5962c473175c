using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists;

/// <summary>
/// Classe représentant une liste de Vue_Fichier avec les colonnes personnalisées.
/// </summary>
public class Vue_Fichier_List : Fichier, Base.IVue_Fichier_List
{
}
