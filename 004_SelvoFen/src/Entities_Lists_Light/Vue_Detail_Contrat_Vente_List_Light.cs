/*
 * Reduced sales-contract line row: line and article ids, article codes, labels and EAN13, the
 * parent contract's number, label, dates, client and depot label and id flattened in, plus
 * supplier, range and brand names, an archive flag, a version and quantities.
 */
using System;
namespace SelvoFen.Entities_Lists_Light
{
public partial class Vue_Detail_Contrat_Vente_List_Light
{
	public long Identifiant { get; set; }
	public long? Article { get; set; }
    public long? Contrat_Vente { get; set; }
    public string Code_Article { get; set; }
    public string Code_Client { get; set; }
    public long? Code_Article_Numeric { get; set; }
    public string Libelle_Long { get; set; }
    public string Libelle_Complementaire { get; set; }
    public string MappedInformation_Contrat_Vente { get; set; }
    public string MappedInformation_Contrat_Vente_Libelle { get; set; }
    public DateTime? MappedInformation_Contrat_Vente_Date_Debut { get; set; }
    public DateTime? MappedInformation_Contrat_Vente_Date_Fin { get; set; }
    public string MappedInformation_Fournisseur { get; set; }
    public string MappedInformation_Contrat_Vente_Client { get; set; }
    public string MappedInformation_Contrat_Vente_Depot_Libelle { get; set; }
    public string Code_EAN13 { get; set; }
    public bool Archive { get; set; }
    public int Version { get; set; }
    /// <summary>
    /// These three quantities are nullable and independent; nothing here computes the remaining
    /// quantity from the initial one.
    /// </summary>
    public double? Quantite { get; set; }
    public double? Qte_Restante { get; set; }
    public double? Qte_Initiale_Resa { get; set; }
    public long? MappedInformation_Contrat_Vente_Depot_Identifiant { get; set; }
    public String MappedInformation_Gamme { get; set; }
    public string MappedInformation_Marque { get; set; }
}
}
