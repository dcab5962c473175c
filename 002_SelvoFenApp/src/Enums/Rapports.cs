/*
 * Defines a fixed catalogue of report descriptors, each pairing a folder with a report name and a
 * boolean flag. Rapports exposes them as static fields, so callers pick a report by field rather
 * than by assembling the strings themselves. Rapport only stores the three values passed to its
 * constructor.
 */
namespace SelvoFen.App.Enums
{
	/// <summary>
	/// Each field is built once when the class is first used, so every caller shares the same
	/// Rapport instance. Names with an _En suffix pair with an entry of the same folder that lacks
	/// it.
	/// </summary>
	public static class Rapports
	{
		static public Rapport Commande_Fournisseur = new Rapport("Achats", "Commande_Fournisseur", true);
		static public Rapport Commande_Fournisseur_En = new Rapport("Achats", "Commande_Fournisseur_En", true);
		static public Rapport Commande_Client = new Rapport("Ventes", "Commande_Client", true);
		static public Rapport Contrat_Achat = new Rapport("Achats", "Contrat", true);
		static public Rapport Contrat_Achat_En = new Rapport("Achats", "Contrat_En", true);
		static public Rapport Contrat_RHD = new Rapport("Ventes", "Contrat_RHD", true);
		static public Rapport Contrat_RHD_Direct = new Rapport("Ventes", "Contrat_RHD_Direct", true);
		static public Rapport Contrat_RHD_Complet = new Rapport("Ventes", "Contrat_RHD_Complet", true);
		static public Rapport Contrat_Industrie = new Rapport("Ventes", "Contrat_Industrie", true);
		/// <summary>
		/// Report names need not match field names: Facture_Client maps to Facture, Contrat_Achat
		/// to Contrat and Bon_Livraison_Client to Bon_Livraison.
		/// </summary>
		static public Rapport Facture_Client = new Rapport("Ventes", "Facture", true);
		static public Rapport Facture_Client_En = new Rapport("Ventes", "Facture_En", true);
		static public Rapport Facture_Client_Proforma = new Rapport("Ventes", "Facture_Proforma", true);
		static public Rapport Facture_Client_Proforma_En = new Rapport("Ventes", "Facture_Proforma_En", true);
		static public Rapport Avoir_Fournisseur = new Rapport("Achats", "Avoir_Fournisseur", true);
		static public Rapport Avoir_Client = new Rapport("Ventes", "Avoir_Client", true);
		static public Rapport Bon_Livraison_Client = new Rapport("Ventes", "Bon_Livraison", true);
		static public Rapport Ordre_Transport = new Rapport("Logistique", "Ordre_Transport", true);
		static public Rapport Fournisseur_Evaluation = new Rapport("Qualité", "Fournisseur_Evaluation", true);
		static public Rapport Entreprise_Evaluation = new Rapport("Qualité", "Entreprise_Evaluation", true);
		static public Rapport Contrat_RHD_Detail = new Rapport("Ventes", "Contrat_RHD_Detail", true);
		static public Rapport Contrat_RHD_Avenant = new Rapport("Ventes", "Contrat_RHD_Avenant", true);
		/// <summary>
		/// This is the only entry created with the flag false; all others pass true.
		/// </summary>
		static public Rapport Comparatif_Contrat_Vente = new Rapport("Ventes", "Comparatif_Contrat_Vente", false);
		static public Rapport Contrat_RHD_HALAL = new Rapport("Ventes", "Contrat_RHD_Halal", true);
		static public Rapport Evaluation_Prestataire = new Rapport("Indicateurs", "Evaluation_Prestataire", true);
		static public Rapport Contrat_RHD_3NET = new Rapport("Ventes", "Contrat_RHD_3Net", true);
		static public Rapport Contrat_RHD_Export = new Rapport("Ventes", "Contrat_RHD_Export", true);
		static public Rapport ComAchat = new Rapport("Achats", "ComAchat", true);


	}

	/// <summary>
	/// The constructor copies its arguments unchanged and runs no checks, so null or empty strings
	/// are kept as given.
	/// </summary>
	public class Rapport
	{
		public string Folder;
		public string Name;
		public bool WithIdentifier;

		public Rapport(string folder, string name, bool withIdentifier)
		{
			this.Folder = folder;
			this.Name = name;
			this.WithIdentifier = withIdentifier;
		}
	}
}
