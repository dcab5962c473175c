/*
 * Reduced pallet row for stock lists. It holds ids for the article, depot address, lot, depot,
 * supplier order and order line, along with reception and blocking details, quantities, prices and
 * costs, mapped display names and a few flags. It is a plain data holder with no logic.
 */
using System;
namespace SelvoFen.Entities_Lists_Light
{
	public class Vue_Palette_List_Light
	{
		public long Identifiant { get; set; }
        /// <summary>
        /// Non-nullable, unlike the other keys, so a row always has an article id, 0 when unset.
        /// </summary>
        public long Article { get; set; }
        public string Code_Article { get; set; }
        public long? Code_Article_Numeric { get; set; }
        public string Libelle_Long { get; set; }
        public string Numero { get; set; }
        public long? Adresse_Depot { get; set; }
        public long? Lot { get; set; }
        public long? Depot { get; set; }
        public long? Commande_Fournisseur { get; set; }
        public long? Detail_Commande_Fournisseur { get; set; }
        public string Commentaire_Blocage { get; set; }
        public bool? Bloque { get; set; }
        /// <summary>
        /// Net reception weight is non-nullable and reads 0 when unset.
        /// </summary>
        public double Poid_Net_Reception { get; set; }
        public bool Solde { get; set; }
        public string MappedInformation_Adresse_Depot { get; set; }
        public string MappedInformation_Lot { get; set; }
        public DateTime? MappedInformation_DLUO_Lot { get; set; }
        /// <summary>
        /// Quantities come in pairs, in units and in packages (colis), for both the initial and the
        /// remaining amount. All four are nullable.
        /// </summary>
        public double? Quantite { get; set; }
        public double? Quantite_Colis { get; set; }
        public double? Quantite_Restante { get; set; }
        public double? Quantite_Restante_Colis { get; set; }
        public double? Prix_Unitaire_Reel { get; set; }
        public double? Cout_Revient { get; set; }
        public string MappedInformation_Utilisateur_Reception { get; set; }
        public string MappedInformation_Fournisseur { get; set; }
        public bool MappedInformation_Adresse_Depot_Picking { get; set; }
        public string Background_Color { get; set; }
        public long? Avoir_Contenu_Client { get; set; }
        public string MappedInformation_Reservation_Client { get; set; }
        public bool RachatSydebex { get; set; }
    }
}
