namespace SelvoFen.Strings.Resources
{
	/// <summary>
	///   Classe de ressource fortement typée, destinée entre autres à la consultation des chaînes localisées.
	/// </summary>
	// Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
	// à l'aide d'un outil, tel que ResGen ou Visual Studio.
	// Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
	// avec l'option /str ou régénérez votre projet VS.
	public partial class AppResources
	{
		
		/// <summary>
		/// The key passed to GetString repeats the property name character for character. Renaming
		/// the property without renaming the .resx entry, or the reverse, still compiles, but the
		/// getter then returns null at run time.
		/// </summary>
		public static string Article_Formulaire_Poids_Net_Palette_Label
		{
			// Every getter does a fresh lookup instead of caching the text. A change to the
			// culture after startup is therefore picked up on the next read.
			get
			{
				// When resourceCulture is null, ResourceManager.GetString uses the current UI
				// culture. It falls back through parent cultures to the neutral resources and
				// returns null only when no culture defines the key.
				return ResourceManager.GetString("Article_Formulaire_Poids_Net_Palette_Label", resourceCulture);
			}
		}
		
		public static string Article_Formulaire_Poids_Net_UVC_Label
		{
			get
			{
				return ResourceManager.GetString("Article_Formulaire_Poids_Net_UVC_Label", resourceCulture);
			}
		}
		
		public static string Article_Formulaire_Prix_Achat_Label
		{
			get
			{
				return ResourceManager.GetString("Article_Formulaire_Prix_Achat_Label", resourceCulture);
			}
		}
		
		public static string Article_Formulaire_PVB_Palette_Label
		{
			get
			{
				return ResourceManager.GetString("Article_Formulaire_PVB_Palette_Label", resourceCulture);
			}
		}
		
		public static string Article_Formulaire_Reference_Fournisseur_Label
		{
			get
			{
				return ResourceManager.GetString("Article_Formulaire_Reference_Fournisseur_Label", resourceCulture);
			}
		}
		
		/// <summary>
		/// Watermark keys hold placeholder text for an empty input, separate from the _Label key of
		/// the same field. Removing one does not affect the other.
		/// </summary>
		public static string Article_Formulaire_Reference_Fournisseur_Watermark
		{
			get
			{
				return ResourceManager.GetString("Article_Formulaire_Reference_Fournisseur_Watermark", resourceCulture);
			}
		}
		
		public static string Article_Formulaire_Reference_Organisme_Certificateur_Label
		{
			get
			{
				return ResourceManager.GetString("Article_Formulaire_Reference_Organisme_Certificateur_Label", resourceCulture);
			}
		}
		
		/// <summary>
		/// This entry and the _Null and _True entries that follow give three separate texts for one
		/// tarif-sector choice. A caller showing a nullable boolean needs all three keys present,
		/// or the unset or false state renders as empty.
		/// </summary>
		public static string Article_Formulaire_Secteur_Tarif_False
		{
			get
			{
				return ResourceManager.GetString("Article_Formulaire_Secteur_Tarif_False", resourceCulture);
			}
		}
		
		public static string Article_Formulaire_Secteur_Tarif_Label
		{
			get
			{
				return ResourceManager.GetString("Article_Formulaire_Secteur_Tarif_Label", resourceCulture);
			}
		}
		
		/// <summary>
		/// This is the text for the unset state of the tri-state tarif-sector choice. It is a
		/// distinct key, so a null value does not have to borrow the false text.
		/// </summary>
		public static string Article_Formulaire_Secteur_Tarif_Null
		{
			get
			{
				return ResourceManager.GetString("Article_Formulaire_Secteur_Tarif_Null", resourceCulture);
			}
		}
		
		/// <summary>
		/// This is the true-state counterpart of Article_Formulaire_Secteur_Tarif_False. Keep the
		/// three keys together when adding or renaming them.
		/// </summary>
		public static string Article_Formulaire_Secteur_Tarif_True
		{
			get
			{
				return ResourceManager.GetString("Article_Formulaire_Secteur_Tarif_True", resourceCulture);
			}
		}
		
		public static string Article_Formulaire_Sensible_Label
		{
			get
			{
				return ResourceManager.GetString("Article_Formulaire_Sensible_Label", resourceCulture);
			}
		}
		
		public static string Article_Formulaire_Sous_Categorie_Independante
		{
			get
			{
				return ResourceManager.GetString("Article_Formulaire_Sous_Categorie_Independante", resourceCulture);
			}
		}
		
		public static string Article_Formulaire_Sous_Categorie_Label
		{
			get
			{
				return ResourceManager.GetString("Article_Formulaire_Sous_Categorie_Label", resourceCulture);
			}
		}
		
		public static string Article_Formulaire_Sous_Conditionnement_Label
		{
			get
			{
				return ResourceManager.GetString("Article_Formulaire_Sous_Conditionnement_Label", resourceCulture);
			}
		}
		
		public static string Article_Formulaire_Sous_Sous_Categorie_Label
		{
			get
			{
				return ResourceManager.GetString("Article_Formulaire_Sous_Sous_Categorie_Label", resourceCulture);
			}
		}
		
		public static string Article_Formulaire_Surveillance_Label
		{
			get
			{
				return ResourceManager.GetString("Article_Formulaire_Surveillance_Label", resourceCulture);
			}
		}
		
		public static string Article_Formulaire_Tare_Colis_Label
		{
			get
			{
				return ResourceManager.GetString("Article_Formulaire_Tare_Colis_Label", resourceCulture);
			}
		}
		
		public static string Article_Formulaire_Tare_Palette_Label
		{
			get
			{
				return ResourceManager.GetString("Article_Formulaire_Tare_Palette_Label", resourceCulture);
			}
		}
		
		public static string Article_Formulaire_Tare_UVC_Label
		{
			get
			{
				return ResourceManager.GetString("Article_Formulaire_Tare_UVC_Label", resourceCulture);
			}
		}
		
		public static string Article_Formulaire_Taux_TVA_Label
		{
			get
			{
				return ResourceManager.GetString("Article_Formulaire_Taux_TVA_Label", resourceCulture);
			}
		}
		
		public static string Article_Formulaire_Type_Certification_Label
		{
			get
			{
				return ResourceManager.GetString("Article_Formulaire_Type_Certification_Label", resourceCulture);
			}
		}
		
		public static string Article_Formulaire_Type_Conditionnement_Label
		{
			get
			{
				return ResourceManager.GetString("Article_Formulaire_Type_Conditionnement_Label", resourceCulture);
			}
		}
		
		public static string Article_Formulaire_Type_Palette_Label
		{
			get
			{
				return ResourceManager.GetString("Article_Formulaire_Type_Palette_Label", resourceCulture);
			}
		}
		
		public static string Article_Formulaire_Type_Transport_Label
		{
			get
			{
				return ResourceManager.GetString("Article_Formulaire_Type_Transport_Label", resourceCulture);
			}
		}
		
		public static string Article_Formulaire_Unite_Vente_Label
		{
			get
			{
				return ResourceManager.GetString("Article_Formulaire_Unite_Vente_Label", resourceCulture);
			}
		}
		
		public static string Article_Formulaire_UVC_Palette_Camion_Appro_Label
		{
			get
			{
				return ResourceManager.GetString("Article_Formulaire_UVC_Palette_Camion_Appro_Label", resourceCulture);
			}
		}
		
		public static string Article_Formulaire_UVC_Palette_Camion_Label
		{
			get
			{
				return ResourceManager.GetString("Article_Formulaire_UVC_Palette_Camion_Label", resourceCulture);
			}
		}
		
		public static string Article_Formulaire_UVC_Palette_Label
		{
			get
			{
				return ResourceManager.GetString("Article_Formulaire_UVC_Palette_Label", resourceCulture);
			}
		}
		
		public static string Article_Formulaire_Valide_Label
		{
			get
			{
				return ResourceManager.GetString("Article_Formulaire_Valide_Label", resourceCulture);
			}
		}
		
		/// <summary>
		/// Module_Title keys name whole modules rather than fields. A null result here leaves a
		/// module without a heading instead of raising an error.
		/// </summary>
		public static string Article_Module_Title
		{
			get
			{
				return ResourceManager.GetString("Article_Module_Title", resourceCulture);
			}
		}
		
		/// <summary>
		/// The Create and Update titles are separate keys, so a dialog picks its heading by mode.
		/// Both must exist for either mode to show a title.
		/// </summary>
		public static string Article_Non_Marchandise_Edit_Title_Create
		{
			get
			{
				return ResourceManager.GetString("Article_Non_Marchandise_Edit_Title_Create", resourceCulture);
			}
		}
		
		public static string Article_Non_Marchandise_Edit_Title_Update
		{
			get
			{
				return ResourceManager.GetString("Article_Non_Marchandise_Edit_Title_Update", resourceCulture);
			}
		}
		
		public static string Article_Non_Marchandise_Formulaire_Code_Article_Label
		{
			get
			{
				return ResourceManager.GetString("Article_Non_Marchandise_Formulaire_Code_Article_Label", resourceCulture);
			}
		}
		
		public static string Article_Non_Marchandise_Formulaire_Code_Article_Watermark
		{
			get
			{
				return ResourceManager.GetString("Article_Non_Marchandise_Formulaire_Code_Article_Watermark", resourceCulture);
			}
		}
		
		public static string Article_Non_Marchandise_Formulaire_Commentaire_Label
		{
			get
			{
				return ResourceManager.GetString("Article_Non_Marchandise_Formulaire_Commentaire_Label", resourceCulture);
			}
		}
		
		public static string Article_Non_Marchandise_Formulaire_Commentaire_Watermark
		{
			get
			{
				return ResourceManager.GetString("Article_Non_Marchandise_Formulaire_Commentaire_Watermark", resourceCulture);
			}
		}
		
		public static string Article_Non_Marchandise_Formulaire_EAN_Label
		{
			get
			{
				return ResourceManager.GetString("Article_Non_Marchandise_Formulaire_EAN_Label", resourceCulture);
			}
		}
		
		public static string Article_Non_Marchandise_Formulaire_EAN_Watermark
		{
			get
			{
				return ResourceManager.GetString("Article_Non_Marchandise_Formulaire_EAN_Watermark", resourceCulture);
			}
		}
		
		public static string Article_Non_Marchandise_Formulaire_Fournisseur_Label
		{
			get
			{
				return ResourceManager.GetString("Article_Non_Marchandise_Formulaire_Fournisseur_Label", resourceCulture);
			}
		}
		
		public static string Article_Non_Marchandise_Formulaire_Groupe_General
		{
			get
			{
				return ResourceManager.GetString("Article_Non_Marchandise_Formulaire_Groupe_General", resourceCulture);
			}
		}
		
		public static string Article_Non_Marchandise_Formulaire_Libelle_Court_Label
		{
			get
			{
				return ResourceManager.GetString("Article_Non_Marchandise_Formulaire_Libelle_Court_Label", resourceCulture);
			}
		}
		
		public static string Article_Non_Marchandise_Formulaire_Libelle_Court_Watermark
		{
			get
			{
				return ResourceManager.GetString("Article_Non_Marchandise_Formulaire_Libelle_Court_Watermark", resourceCulture);
			}
		}
		
		public static string Article_Non_Marchandise_Formulaire_Poids_Net_UVC_Label
		{
			get
			{
				return ResourceManager.GetString("Article_Non_Marchandise_Formulaire_Poids_Net_UVC_Label", resourceCulture);
			}
		}
		
		public static string Article_Non_Marchandise_Formulaire_Taux_TVA_Label
		{
			get
			{
				return ResourceManager.GetString("Article_Non_Marchandise_Formulaire_Taux_TVA_Label", resourceCulture);
			}
		}
		
		public static string Article_Non_Marchandise_Module_Title
		{
			get
			{
				return ResourceManager.GetString("Article_Non_Marchandise_Module_Title", resourceCulture);
			}
		}
		
		/// <summary>
		/// Each Asking_Detail key is paired with a _Selection_Label key for the same document type.
		/// The dialogs therefore expect two texts per document, and adding a document type means
		/// adding both.
		/// </summary>
		public static string Asking_Detail_Contrat_Achat_Article_Label
		{
			get
			{
				return ResourceManager.GetString("Asking_Detail_Contrat_Achat_Article_Label", resourceCulture);
			}
		}
		
		public static string Asking_Detail_Contrat_Achat_Article_Selection_Label
		{
			get
			{
				return ResourceManager.GetString("Asking_Detail_Contrat_Achat_Article_Selection_Label", resourceCulture);
			}
		}
		
		public static string Asking_Detail_Contrat_Vente_Article_Label
		{
			get
			{
				return ResourceManager.GetString("Asking_Detail_Contrat_Vente_Article_Label", resourceCulture);
			}
		}
		
		public static string Asking_Detail_Contrat_Vente_Article_Selection_Label
		{
			get
			{
				return ResourceManager.GetString("Asking_Detail_Contrat_Vente_Article_Selection_Label", resourceCulture);
			}
		}
		
		public static string Asking_Detail_Facture_Client_Article_Label
		{
			get
			{
				return ResourceManager.GetString("Asking_Detail_Facture_Client_Article_Label", resourceCulture);
			}
		}
		
		public static string Asking_Detail_Facture_Client_Article_Selection_Label
		{
			get
			{
				return ResourceManager.GetString("Asking_Detail_Facture_Client_Article_Selection_Label", resourceCulture);
			}
		}
		
		/// <summary>
		/// Here the prefix is Asking_Details, with an s, unlike the contract and customer-invoice
		/// keys above. The key must be copied exactly, because GetString does not match near
		/// spellings.
		/// </summary>
		public static string Asking_Details_Commande_Client_Article_Label
		{
			get
			{
				return ResourceManager.GetString("Asking_Details_Commande_Client_Article_Label", resourceCulture);
			}
		}
		
		public static string Asking_Details_Commande_Client_Article_Selection_Label
		{
			get
			{
				return ResourceManager.GetString("Asking_Details_Commande_Client_Article_Selection_Label", resourceCulture);
			}
		}
		
		public static string Asking_Details_Commande_Fournisseur_Article_Label
		{
			get
			{
				return ResourceManager.GetString("Asking_Details_Commande_Fournisseur_Article_Label", resourceCulture);
			}
		}
		
		public static string Asking_Details_Commande_Fournisseur_Article_Selection_Label
		{
			get
			{
				return ResourceManager.GetString("Asking_Details_Commande_Fournisseur_Article_Selection_Label", resourceCulture);
			}
		}
		
		public static string Asking_Details_Facture_Fournisseur_Article_Label
		{
			get
			{
				return ResourceManager.GetString("Asking_Details_Facture_Fournisseur_Article_Label", resourceCulture);
			}
		}
		
		public static string Asking_Details_Facture_Fournisseur_Article_Selection_Label
		{
			get
			{
				return ResourceManager.GetString("Asking_Details_Facture_Fournisseur_Article_Selection_Label", resourceCulture);
			}
		}
		
		/// <summary>
		/// The four Fut keys are numbered 1 to 4 and sit beside one total-net-weight key. A fifth
		/// field would need its own key, since nothing here builds the key from a number.
		/// </summary>
		public static string Asking_Details_Poid_Fut_Fut1_Label
		{
			get
			{
				return ResourceManager.GetString("Asking_Details_Poid_Fut_Fut1_Label", resourceCulture);
			}
		}
		
		public static string Asking_Details_Poid_Fut_Fut2_Label
		{
			get
			{
				return ResourceManager.GetString("Asking_Details_Poid_Fut_Fut2_Label", resourceCulture);
			}
		}
		
		public static string Asking_Details_Poid_Fut_Fut3_Label
		{
			get
			{
				return ResourceManager.GetString("Asking_Details_Poid_Fut_Fut3_Label", resourceCulture);
			}
		}
		
		public static string Asking_Details_Poid_Fut_Fut4_Label
		{
			get
			{
				return ResourceManager.GetString("Asking_Details_Poid_Fut_Fut4_Label", resourceCulture);
			}
		}
		
		public static string Asking_Details_Poid_Fut_Total_Poid_Net_Label
		{
			get
			{
				return ResourceManager.GetString("Asking_Details_Poid_Fut_Total_Poid_Net_Label", resourceCulture);
			}
		}
		
		public static string Asking_Details_Tarif_Coefficient_Habillage_Prix_Label
		{
			get
			{
				return ResourceManager.GetString("Asking_Details_Tarif_Coefficient_Habillage_Prix_Label", resourceCulture);
			}
		}
		
		public static string Asking_Details_Tarif_Depart_Entrepot_Label
		{
			get
			{
				return ResourceManager.GetString("Asking_Details_Tarif_Depart_Entrepot_Label", resourceCulture);
			}
		}
		
		/// <summary>
		/// The digits in the Franco keys are part of the key names only. The order of these
		/// properties is alphabetical, so 13_20 sorts before 2_4; the order of tiers on screen is
		/// not given by this listing.
		/// </summary>
		public static string Asking_Details_Tarif_Franco_13_20_Label
		{
			get
			{
				return ResourceManager.GetString("Asking_Details_Tarif_Franco_13_20_Label", resourceCulture);
			}
		}
		
		public static string Asking_Details_Tarif_Franco_2_4_Label
		{
			get
			{
				return ResourceManager.GetString("Asking_Details_Tarif_Franco_2_4_Label", resourceCulture);
			}
		}
		
		public static string Asking_Details_Tarif_Franco_21_Plus_Label
		{
			get
			{
				return ResourceManager.GetString("Asking_Details_Tarif_Franco_21_Plus_Label", resourceCulture);
			}
		}
		
		public static string Asking_Details_Tarif_Franco_5_7_Label
		{
			get
			{
				return ResourceManager.GetString("Asking_Details_Tarif_Franco_5_7_Label", resourceCulture);
			}
		}
		
		public static string Asking_Details_Tarif_Franco_8_12_Label
		{
			get
			{
				return ResourceManager.GetString("Asking_Details_Tarif_Franco_8_12_Label", resourceCulture);
			}
		}
		
		/// <summary>
		/// Franco1 has no range in its name, unlike the other Franco keys. It is looked up by this
		/// exact name.
		/// </summary>
		public static string Asking_Details_Tarif_Franco1_Label
		{
			get
			{
				return ResourceManager.GetString("Asking_Details_Tarif_Franco1_Label", resourceCulture);
			}
		}
		
		public static string Asking_Details_Tarif_Selection_Article_Tarif_Label
		{
			get
			{
				return ResourceManager.GetString("Asking_Details_Tarif_Selection_Article_Tarif_Label", resourceCulture);
			}
		}
		
		public static string Asking_Details_Tarif_Title_Label
		{
			get
			{
				return ResourceManager.GetString("Asking_Details_Tarif_Title_Label", resourceCulture);
			}
		}
		
		public static string Avoir_Client_Edit_Title_Create
		{
			get
			{
				return ResourceManager.GetString("Avoir_Client_Edit_Title_Create", resourceCulture);
			}
		}
		
		public static string Avoir_Client_Edit_Title_Update
		{
			get
			{
				return ResourceManager.GetString("Avoir_Client_Edit_Title_Update", resourceCulture);
			}
		}
		
		public static string Avoir_Client_Formulaire_Categorie_Avoir_Label
		{
			get
			{
				return ResourceManager.GetString("Avoir_Client_Formulaire_Categorie_Avoir_Label", resourceCulture);
			}
		}
		
		public static string Avoir_Client_Formulaire_Client_Label
		{
			get
			{
				return ResourceManager.GetString("Avoir_Client_Formulaire_Client_Label", resourceCulture);
			}
		}
		
		public static string Avoir_Client_Formulaire_Commentaire_Accepte_Label
		{
			get
			{
				return ResourceManager.GetString("Avoir_Client_Formulaire_Commentaire_Accepte_Label", resourceCulture);
			}
		}
		
		public static string Avoir_Client_Formulaire_Commentaire_Label
		{
			get
			{
				return ResourceManager.GetString("Avoir_Client_Formulaire_Commentaire_Label", resourceCulture);
			}
		}
		
		public static string Avoir_Client_Formulaire_Commentaire_Watermark
		{
			get
			{
				return ResourceManager.GetString("Avoir_Client_Formulaire_Commentaire_Watermark", resourceCulture);
			}
		}
		
		public static string Avoir_Client_Formulaire_Criticite_Label
		{
			get
			{
				return ResourceManager.GetString("Avoir_Client_Formulaire_Criticite_Label", resourceCulture);
			}
		}
		
		public static string Avoir_Client_Formulaire_Date_Avoir_Label
		{
			get
			{
				return ResourceManager.GetString("Avoir_Client_Formulaire_Date_Avoir_Label", resourceCulture);
			}
		}
		
		public static string Avoir_Client_Formulaire_Date_Echeance_Label
		{
			get
			{
				return ResourceManager.GetString("Avoir_Client_Formulaire_Date_Echeance_Label", resourceCulture);
			}
		}
		
		public static string Avoir_Client_Formulaire_Date_Paiement_Label
		{
			get
			{
				return ResourceManager.GetString("Avoir_Client_Formulaire_Date_Paiement_Label", resourceCulture);
			}
		}
		
		/// <summary>
		/// The word Formulaire appears twice in this key, and Avoir_Client_Formulaire_Numero_Label
		/// further down is a separate entry. The two may hold different texts, and callers must use
		/// the one they were written against.
		/// </summary>
		public static string Avoir_Client_Formulaire_Formulaire_Numero_Label
		{
			get
			{
				return ResourceManager.GetString("Avoir_Client_Formulaire_Formulaire_Numero_Label", resourceCulture);
			}
		}
		
		public static string Avoir_Client_Formulaire_Groupe_Details
		{
			get
			{
				return ResourceManager.GetString("Avoir_Client_Formulaire_Groupe_Details", resourceCulture);
			}
		}
		
		public static string Avoir_Client_Formulaire_Groupe_Footer
		{
			get
			{
				return ResourceManager.GetString("Avoir_Client_Formulaire_Groupe_Footer", resourceCulture);
			}
		}
		
		public static string Avoir_Client_Formulaire_Groupe_General
		{
			get
			{
				return ResourceManager.GetString("Avoir_Client_Formulaire_Groupe_General", resourceCulture);
			}
		}
		
		/// <summary>
		/// The Header keys and the Groupe keys are separate sets of texts for the same form.
		/// Renaming a group does not rename its header.
		/// </summary>
		public static string Avoir_Client_Formulaire_Header_Fichiers
		{
			get
			{
				return ResourceManager.GetString("Avoir_Client_Formulaire_Header_Fichiers", resourceCulture);
			}
		}
		
		public static string Avoir_Client_Formulaire_Header_General
		{
			get
			{
				return ResourceManager.GetString("Avoir_Client_Formulaire_Header_General", resourceCulture);
			}
		}
		
		public static string Avoir_Client_Formulaire_Numero_Label
		{
			get
			{
				return ResourceManager.GetString("Avoir_Client_Formulaire_Numero_Label", resourceCulture);
			}
		}
		
		public static string Avoir_Client_Formulaire_Numero_Watermark
		{
			get
			{
				return ResourceManager.GetString("Avoir_Client_Formulaire_Numero_Watermark", resourceCulture);
			}
		}
		
		public static string Avoir_Client_Formulaire_Paye
		{
			get
			{
				return ResourceManager.GetString("Avoir_Client_Formulaire_Paye", resourceCulture);
			}
		}
		
		public static string Avoir_Client_Formulaire_Salarie_Saisie_Label
		{
			get
			{
				return ResourceManager.GetString("Avoir_Client_Formulaire_Salarie_Saisie_Label", resourceCulture);
			}
		}
		
		public static string Avoir_Client_Formulaire_Sans_Indemnite_Label
		{
			get
			{
				return ResourceManager.GetString("Avoir_Client_Formulaire_Sans_Indemnite_Label", resourceCulture);
			}
		}
		
		public static string Avoir_Client_Formulaire_Sous_Categorie_Avoir_Label
		{
			get
			{
				return ResourceManager.GetString("Avoir_Client_Formulaire_Sous_Categorie_Avoir_Label", resourceCulture);
			}
		}
		
		public static string Avoir_Client_Formulaire_Total_Label
		{
			get
			{
				return ResourceManager.GetString("Avoir_Client_Formulaire_Total_Label", resourceCulture);
			}
		}
		
		public static string Avoir_Client_Formulaire_Total_Poid_Brut_Label
		{
			get
			{
				return ResourceManager.GetString("Avoir_Client_Formulaire_Total_Poid_Brut_Label", resourceCulture);
			}
		}
		
		public static string Avoir_Client_Formulaire_Total_Poid_Net_Label
		{
			get
			{
				return ResourceManager.GetString("Avoir_Client_Formulaire_Total_Poid_Net_Label", resourceCulture);
			}
		}
		
		public static string Avoir_Client_Formulaire_Total_TTC_Label
		{
			get
			{
				return ResourceManager.GetString("Avoir_Client_Formulaire_Total_TTC_Label", resourceCulture);
			}
		}
		
		/// <summary>
		/// The suffix 1 makes this a distinct key from Avoir_Client_Formulaire_Total_TTC_Label.
		/// Each holds its own text, so editing one does not change the other.
		/// </summary>
		public static string Avoir_Client_Formulaire_Total_TTC_Label1
		{
			get
			{
				return ResourceManager.GetString("Avoir_Client_Formulaire_Total_TTC_Label1", resourceCulture);
			}
		}
		
		public static string Avoir_Client_Formulaire_Total_TVA_Label
		{
			get
			{
				return ResourceManager.GetString("Avoir_Client_Formulaire_Total_TVA_Label", resourceCulture);
			}
		}
		
		/// <summary>
		/// This is a separate entry from Avoir_Client_Formulaire_Total_TVA_Label. It is looked up
		/// on its own.
		/// </summary>
		public static string Avoir_Client_Formulaire_Total_TVA_Label1
		{
			get
			{
				return ResourceManager.GetString("Avoir_Client_Formulaire_Total_TVA_Label1", resourceCulture);
			}
		}
		
		public static string Avoir_Client_Module_Title
		{
			get
			{
				return ResourceManager.GetString("Avoir_Client_Module_Title", resourceCulture);
			}
		}
		
		/// <summary>
		/// The Critique, Majeure and Mineure texts are shared by the customer and supplier
		/// credit-note forms, since the key carries no Client or Fournisseur part.
		/// </summary>
		public static string Avoir_Formulaire_Criticite_Libelle_Critique_Label
		{
			get
			{
				return ResourceManager.GetString("Avoir_Formulaire_Criticite_Libelle_Critique_Label", resourceCulture);
			}
		}
		
		public static string Avoir_Formulaire_Criticite_Libelle_Majeure_Label
		{
			get
			{
				return ResourceManager.GetString("Avoir_Formulaire_Criticite_Libelle_Majeure_Label", resourceCulture);
			}
		}
		
		public static string Avoir_Formulaire_Criticite_Libelle_Mineure_Label
		{
			get
			{
				return ResourceManager.GetString("Avoir_Formulaire_Criticite_Libelle_Mineure_Label", resourceCulture);
			}
		}
		
		public static string Avoir_Fournisseur_Formulaire_Budget_Label
		{
			get
			{
				return ResourceManager.GetString("Avoir_Fournisseur_Formulaire_Budget_Label", resourceCulture);
			}
		}
		
		public static string Avoir_Fournisseur_Formulaire_Categorie_Avoir_Label
		{
			get
			{
				return ResourceManager.GetString("Avoir_Fournisseur_Formulaire_Categorie_Avoir_Label", resourceCulture);
			}
		}
		
		public static string Avoir_Fournisseur_Formulaire_Commentaire_Accepte_Label
		{
			get
			{
				return ResourceManager.GetString("Avoir_Fournisseur_Formulaire_Commentaire_Accepte_Label", resourceCulture);
			}
		}
		
		public static string Avoir_Fournisseur_Formulaire_Commentaire_Label
		{
			get
			{
				return ResourceManager.GetString("Avoir_Fournisseur_Formulaire_Commentaire_Label", resourceCulture);
			}
		}
		
		public static string Avoir_Fournisseur_Formulaire_Commentaire_Watermark
		{
			get
			{
				return ResourceManager.GetString("Avoir_Fournisseur_Formulaire_Commentaire_Watermark", resourceCulture);
			}
		}
		
		public static string Avoir_Fournisseur_Formulaire_Criticite_Label
		{
			get
			{
				return ResourceManager.GetString("Avoir_Fournisseur_Formulaire_Criticite_Label", resourceCulture);
			}
		}
		
		/// <summary>
		/// Criticite_Label, Criticite_Label1 and Criticite_Label2 are three independent keys. A
		/// missing one returns null without affecting the others.
		/// </summary>
		public static string Avoir_Fournisseur_Formulaire_Criticite_Label1
		{
			get
			{
				return ResourceManager.GetString("Avoir_Fournisseur_Formulaire_Criticite_Label1", resourceCulture);
			}
		}
		
		public static string Avoir_Fournisseur_Formulaire_Criticite_Label2
		{
			get
			{
				return ResourceManager.GetString("Avoir_Fournisseur_Formulaire_Criticite_Label2", resourceCulture);
			}
		}
		
		public static string Avoir_Fournisseur_Formulaire_Date_Avoir_Label
		{
			get
			{
				return ResourceManager.GetString("Avoir_Fournisseur_Formulaire_Date_Avoir_Label", resourceCulture);
			}
		}
		
		public static string Avoir_Fournisseur_Formulaire_Date_Echeance_Label
		{
			get
			{
				return ResourceManager.GetString("Avoir_Fournisseur_Formulaire_Date_Echeance_Label", resourceCulture);
			}
		}
		
		public static string Avoir_Fournisseur_Formulaire_Date_Edition_Label
		{
			get
			{
				return ResourceManager.GetString("Avoir_Fournisseur_Formulaire_Date_Edition_Label", resourceCulture);
			}
		}
		
		public static string Avoir_Fournisseur_Formulaire_Date_Paiement_Label
		{
			get
			{
				return ResourceManager.GetString("Avoir_Fournisseur_Formulaire_Date_Paiement_Label", resourceCulture);
			}
		}
		
		public static string Avoir_Fournisseur_Formulaire_Devise_Label
		{
			get
			{
				return ResourceManager.GetString("Avoir_Fournisseur_Formulaire_Devise_Label", resourceCulture);
			}
		}
		
		public static string Avoir_Fournisseur_Formulaire_Edite_Label
		{
			get
			{
				return ResourceManager.GetString("Avoir_Fournisseur_Formulaire_Edite_Label", resourceCulture);
			}
		}
		
		/// <summary>
		/// The Euro_Devise and Valeur_Euro_Devise keys are separate texts. Both belong to the
		/// currency fields of the supplier credit-note form.
		/// </summary>
		public static string Avoir_Fournisseur_Formulaire_Euro_Devise_Label
		{
			get
			{
				return ResourceManager.GetString("Avoir_Fournisseur_Formulaire_Euro_Devise_Label", resourceCulture);
			}
		}
		
		public static string Avoir_Fournisseur_Formulaire_Financier_Label
		{
			get
			{
				return ResourceManager.GetString("Avoir_Fournisseur_Formulaire_Financier_Label", resourceCulture);
			}
		}
		
		public static string Avoir_Fournisseur_Formulaire_Fournisseur_Etat_Label
		{
			get
			{
				return ResourceManager.GetString("Avoir_Fournisseur_Formulaire_Fournisseur_Etat_Label", resourceCulture);
			}
		}
		
		public static string Avoir_Fournisseur_Formulaire_Fournisseur_Label
		{
			get
			{
				return ResourceManager.GetString("Avoir_Fournisseur_Formulaire_Fournisseur_Label", resourceCulture);
			}
		}
		
		/// <summary>
		/// Fournisseur_Paye_Label differs from Paye_Label by its key alone. Both are read
		/// independently.
		/// </summary>
		public static string Avoir_Fournisseur_Formulaire_Fournisseur_Paye_Label
		{
			get
			{
				return ResourceManager.GetString("Avoir_Fournisseur_Formulaire_Fournisseur_Paye_Label", resourceCulture);
			}
		}
		
		public static string Avoir_Fournisseur_Formulaire_Groupe_Details
		{
			get
			{
				return ResourceManager.GetString("Avoir_Fournisseur_Formulaire_Groupe_Details", resourceCulture);
			}
		}
		
		public static string Avoir_Fournisseur_Formulaire_Groupe_Footer
		{
			get
			{
				return ResourceManager.GetString("Avoir_Fournisseur_Formulaire_Groupe_Footer", resourceCulture);
			}
		}
		
		public static string Avoir_Fournisseur_Formulaire_Groupe_General
		{
			get
			{
				return ResourceManager.GetString("Avoir_Fournisseur_Formulaire_Groupe_General", resourceCulture);
			}
		}
		
		public static string Avoir_Fournisseur_Formulaire_Header_Fichiers
		{
			get
			{
				return ResourceManager.GetString("Avoir_Fournisseur_Formulaire_Header_Fichiers", resourceCulture);
			}
		}
		
		public static string Avoir_Fournisseur_Formulaire_Header_General
		{
			get
			{
				return ResourceManager.GetString("Avoir_Fournisseur_Formulaire_Header_General", resourceCulture);
			}
		}
		
		public static string Avoir_Fournisseur_Formulaire_Indexation_Gasoil_Label
		{
			get
			{
				return ResourceManager.GetString("Avoir_Fournisseur_Formulaire_Indexation_Gasoil_Label", resourceCulture);
			}
		}
		
		public static string Avoir_Fournisseur_Formulaire_Numero_Label
		{
			get
			{
				return ResourceManager.GetString("Avoir_Fournisseur_Formulaire_Numero_Label", resourceCulture);
			}
		}
		
		public static string Avoir_Fournisseur_Formulaire_Numero_Watermark
		{
			get
			{
				return ResourceManager.GetString("Avoir_Fournisseur_Formulaire_Numero_Watermark", resourceCulture);
			}
		}
		
		public static string Avoir_Fournisseur_Formulaire_Paiement_Label
		{
			get
			{
				return ResourceManager.GetString("Avoir_Fournisseur_Formulaire_Paiement_Label", resourceCulture);
			}
		}
		
		/// <summary>
		/// Paye, Paye_Label, Paye1 and Paye2 are four distinct keys on the supplier credit-note
		/// form. GetString gives no link between them, so each needs its own entry in every culture
		/// provided.
		/// </summary>
		public static string Avoir_Fournisseur_Formulaire_Paye
		{
			get
			{
				return ResourceManager.GetString("Avoir_Fournisseur_Formulaire_Paye", resourceCulture);
			}
		}
		
		public static string Avoir_Fournisseur_Formulaire_Paye_Label
		{
			get
			{
				return ResourceManager.GetString("Avoir_Fournisseur_Formulaire_Paye_Label", resourceCulture);
			}
		}
		
		public static string Avoir_Fournisseur_Formulaire_Paye1
		{
			get
			{
				return ResourceManager.GetString("Avoir_Fournisseur_Formulaire_Paye1", resourceCulture);
			}
		}
		
		public static string Avoir_Fournisseur_Formulaire_Paye2
		{
			get
			{
				return ResourceManager.GetString("Avoir_Fournisseur_Formulaire_Paye2", resourceCulture);
			}
		}
		
		public static string Avoir_Fournisseur_Formulaire_Salarie_Saisie_Label
		{
			get
			{
				return ResourceManager.GetString("Avoir_Fournisseur_Formulaire_Salarie_Saisie_Label", resourceCulture);
			}
		}
		
		public static string Avoir_Fournisseur_Formulaire_Sans_Indemnite_Label
		{
			get
			{
				return ResourceManager.GetString("Avoir_Fournisseur_Formulaire_Sans_Indemnite_Label", resourceCulture);
			}
		}
		
		public static string Avoir_Fournisseur_Formulaire_Sous_Categorie_Avoir_Label
		{
			get
			{
				return ResourceManager.GetString("Avoir_Fournisseur_Formulaire_Sous_Categorie_Avoir_Label", resourceCulture);
			}
		}
		
		public static string Avoir_Fournisseur_Formulaire_Total_Label
		{
			get
			{
				return ResourceManager.GetString("Avoir_Fournisseur_Formulaire_Total_Label", resourceCulture);
			}
		}
		
		public static string Avoir_Fournisseur_Formulaire_Total_Poid_Brut_Label
		{
			get
			{
				return ResourceManager.GetString("Avoir_Fournisseur_Formulaire_Total_Poid_Brut_Label", resourceCulture);
			}
		}
		
		public static string Avoir_Fournisseur_Formulaire_Total_Poid_Net_Label
		{
			get
			{
				return ResourceManager.GetString("Avoir_Fournisseur_Formulaire_Total_Poid_Net_Label", resourceCulture);
			}
		}
		
		public static string Avoir_Fournisseur_Formulaire_Total_TTC_Label
		{
			get
			{
				return ResourceManager.GetString("Avoir_Fournisseur_Formulaire_Total_TTC_Label", resourceCulture);
			}
		}
		
		/// <summary>
		/// This is a distinct key from Avoir_Fournisseur_Formulaire_Total_TTC_Label, as on the
		/// customer form.
		/// </summary>
		public static string Avoir_Fournisseur_Formulaire_Total_TTC_Label1
		{
			get
			{
				return ResourceManager.GetString("Avoir_Fournisseur_Formulaire_Total_TTC_Label1", resourceCulture);
			}
		}
		
		public static string Avoir_Fournisseur_Formulaire_Total_TVA_Label
		{
			get
			{
				return ResourceManager.GetString("Avoir_Fournisseur_Formulaire_Total_TVA_Label", resourceCulture);
			}
		}
		
		/// <summary>
		/// This is a distinct key from Avoir_Fournisseur_Formulaire_Total_TVA_Label.
		/// </summary>
		public static string Avoir_Fournisseur_Formulaire_Total_TVA_Label1
		{
			get
			{
				return ResourceManager.GetString("Avoir_Fournisseur_Formulaire_Total_TVA_Label1", resourceCulture);
			}
		}
		
		public static string Avoir_Fournisseur_Formulaire_Valeur_Euro_Devise_Label
		{
			get
			{
				return ResourceManager.GetString("Avoir_Fournisseur_Formulaire_Valeur_Euro_Devise_Label", resourceCulture);
			}
		}
		
		public static string Avoir_Fournisseur_Module_Title
		{
			get
			{
				return ResourceManager.GetString("Avoir_Fournisseur_Module_Title", resourceCulture);
			}
		}
		
		public static string Bon_Reception_Module_Title
		{
			get
			{
				return ResourceManager.GetString("Bon_Reception_Module_Title", resourceCulture);
			}
		}
		
		/// <summary>
		/// Bouton_Import carries no module prefix, so every caller reading it shows the same text.
		/// </summary>
		public static string Bouton_Import
		{
			get
			{
				return ResourceManager.GetString("Bouton_Import", resourceCulture);
			}
		}
		
		/// <summary>
		/// The Break module titles follow the same Module_Title pattern. Each one needs an entry in
		/// the neutral resources, so that a culture without a translation still falls back to a
		/// value rather than null.
		/// </summary>
		public static string Break_Birthday_Module_Title
		{
			get
			{
				return ResourceManager.GetString("Break_Birthday_Module_Title", resourceCulture);
			}
		}
		
		public static string Break_Coffee_Module_Title
		{
			get
			{
				return ResourceManager.GetString("Break_Coffee_Module_Title", resourceCulture);
			}
		}
	}
}
