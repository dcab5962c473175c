/*
 * Reduced sales-contract row on the EntityWithoutCreationInformations base, holding client and
 * depot ids, an optional date range, a header comment, and transport and no-order flags.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;
using System;
namespace SelvoFen.Entities_Lists_Light
{
public class Vue_Contrat_Vente_List_Light : EntityWithoutCreationInformations
{
	public string Numero { get; set; }
	public long? Client { get; set; }
	public string Libelle { get; set; }
	public DateTime? Date_Debut { get; set; }
	public DateTime? Date_Fin { get; set; }
	public long? Depot { get; set; }
	/// <summary>
	/// Nullable, unlike the two flags below, so unknown validity stays distinct from false.
	/// </summary>
	public bool? MappedInformation_Valide { get; set; }
    public string Commentaire_En_Tete { get; set; }
    public bool Forfait_Transport { get; set;}
    public bool MappedInformation_No_Commande { get; set;}
}
}
