/*
 * Reduced purchase-contract line row: the line id, its article and contract ids, the article code
 * and labels, and the parent contract's number, label, date range and client flattened onto each
 * line as mapped strings and dates.
 */
using System;
namespace SelvoFen.Entities_Lists_Light
{
public class Vue_Detail_Contrat_Achat_List_Light
{
	public long Identifiant { get; set; }
	public long? Article { get; set; }
    public long? Contrat_Achat { get; set; }
    public string Code_Article { get; set; }
    public string Libelle_Long { get; set; }
    public string Libelle_Complementaire { get; set; }
    public string MappedInformation_Contrat_Achat { get; set; }
    public string MappedInformation_Contrat_Achat_Libelle { get; set; }
    public DateTime? MappedInformation_Contrat_Achat_Date_Debut { get; set; }
    public DateTime? MappedInformation_Contrat_Achat_Date_Fin { get; set; }
    public string MappedInformation_Contrat_Achat_Client { get; set; }
}
}
