namespace SelvoFen.Strings.Resources {
    using System;
    
    
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    public partial class AppResources {
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Article.
        /// </summary>
        public static string Lot_Formulaire_Article_Label {
            get {
                return ResourceManager.GetString("Lot_Formulaire_Article_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Blocage du produit.
        /// </summary>
        public static string Lot_Formulaire_Bloque_Label {
            get {
                return ResourceManager.GetString("Lot_Formulaire_Bloque_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début du blocage.
        /// </summary>
        public static string Lot_Formulaire_Date_Debut_Blocage_Label {
            get {
                return ResourceManager.GetString("Lot_Formulaire_Date_Debut_Blocage_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DLUO.
        /// </summary>
        public static string Lot_Formulaire_Date_DLUO_Label {
            get {
                return ResourceManager.GetString("Lot_Formulaire_Date_DLUO_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fabrication.
        /// </summary>
        public static string Lot_Formulaire_Date_Fabrication_Label {
            get {
                return ResourceManager.GetString("Lot_Formulaire_Date_Fabrication_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin du blocage.
        /// </summary>
        public static string Lot_Formulaire_Date_Fin_Blocage_Label {
            get {
                return ResourceManager.GetString("Lot_Formulaire_Date_Fin_Blocage_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fournisseur.
        /// </summary>
        public static string Lot_Formulaire_Fournisseur_Label {
            get {
                return ResourceManager.GetString("Lot_Formulaire_Fournisseur_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Général.
        /// </summary>
        public static string Lot_Formulaire_Groupe_General {
            get {
                return ResourceManager.GetString("Lot_Formulaire_Groupe_General", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro.
        /// </summary>
        public static string Lot_Formulaire_Numero_Label {
            get {
                return ResourceManager.GetString("Lot_Formulaire_Numero_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro.
        /// </summary>
        public static string Lot_Formulaire_Numero_Watermark {
            get {
                return ResourceManager.GetString("Lot_Formulaire_Numero_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lots.
        /// </summary>
        public static string Lot_Module_Title {
            get {
                return ResourceManager.GetString("Lot_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Création.
        /// </summary>
        public static string Lots_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Lots_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modification du lot.
        /// </summary>
        public static string Lots_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Lots_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Création.
        /// </summary>
        public static string MailToSend_Edit_Title_Create {
            get {
                return ResourceManager.GetString("MailToSend_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mail.
        /// </summary>
        public static string MailToSend_Edit_Title_Update {
            get {
                return ResourceManager.GetString("MailToSend_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Liste de mails à envoyer.
        /// </summary>
        public static string MailToSend_Module_Title {
            get {
                return ResourceManager.GetString("MailToSend_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Catégorie.
        /// </summary>
        public static string MappedInformation_Categorie {
            get {
                return ResourceManager.GetString("MappedInformation_Categorie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Création.
        /// </summary>
        public static string Marque_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Marque_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Marque.
        /// </summary>
        public static string Marque_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Marque_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dispo en tarif Global.
        /// </summary>
        public static string Marque_Formulaire_Dispo_Tarif_Global_Label {
            get {
                return ResourceManager.GetString("Marque_Formulaire_Dispo_Tarif_Global_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Marque_Formulaire_Libelle_Label {
            get {
                return ResourceManager.GetString("Marque_Formulaire_Libelle_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Saisir une libellé pour la marque.
        /// </summary>
        public static string Marque_Formulaire_Libelle_Watermark {
            get {
                return ResourceManager.GetString("Marque_Formulaire_Libelle_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Marques.
        /// </summary>
        public static string Marque_Module_Title {
            get {
                return ResourceManager.GetString("Marque_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Création.
        /// </summary>
        public static string Materiel_Entreprise_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Materiel_Entreprise_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Matériel entreprise.
        /// </summary>
        public static string Materiel_Entreprise_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Materiel_Entreprise_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Liste du matériel entreprise.
        /// </summary>
        public static string Materiel_Entreprise_Module_Title {
            get {
                return ResourceManager.GetString("Materiel_Entreprise_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Actions supplémentaires.
        /// </summary>
        public static string MenuRadial_ActionsSupplementaires {
            get {
                return ResourceManager.GetString("MenuRadial_ActionsSupplementaires", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ajouter.
        /// </summary>
        public static string MenuRadial_Ajouter {
            get {
                return ResourceManager.GetString("MenuRadial_Ajouter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Annuler la commande.
        /// </summary>
        public static string MenuRadial_Annuler_Commande {
            get {
                return ResourceManager.GetString("MenuRadial_Annuler_Commande", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bloquer.
        /// </summary>
        public static string MenuRadial_Bloquer {
            get {
                return ResourceManager.GetString("MenuRadial_Bloquer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Clore.
        /// </summary>
        public static string MenuRadial_Clore {
            get {
                return ResourceManager.GetString("MenuRadial_Clore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Copier l´adresse mail.
        /// </summary>
        public static string MenuRadial_Copier_Mail {
            get {
                return ResourceManager.GetString("MenuRadial_Copier_Mail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Débloquer.
        /// </summary>
        public static string MenuRadial_Debloquer {
            get {
                return ResourceManager.GetString("MenuRadial_Debloquer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déplacer en masse.
        /// </summary>
        public static string MenuRadial_DeplacerEnMasse {
            get {
                return ResourceManager.GetString("MenuRadial_DeplacerEnMasse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dupliquer.
        /// </summary>
        public static string MenuRadial_Dupliquer {
            get {
                return ResourceManager.GetString("MenuRadial_Dupliquer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dupliquer le groupe.
        /// </summary>
        public static string MenuRadial_Dupliquer_Groupe {
            get {
                return ResourceManager.GetString("MenuRadial_Dupliquer_Groupe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Export.
        /// </summary>
        public static string MenuRadial_Export {
            get {
                return ResourceManager.GetString("MenuRadial_Export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fusionner les contacts.
        /// </summary>
        public static string MenuRadial_Fusionner_Contacts {
            get {
                return ResourceManager.GetString("MenuRadial_Fusionner_Contacts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Générer la facture.
        /// </summary>
        public static string MenuRadial_Generer_Facture {
            get {
                return ResourceManager.GetString("MenuRadial_Generer_Facture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Générer la proforma.
        /// </summary>
        public static string MenuRadial_Generer_Proforma {
            get {
                return ResourceManager.GetString("MenuRadial_Generer_Proforma", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Imprimer.
        /// </summary>
        public static string MenuRadial_Imprimer {
            get {
                return ResourceManager.GetString("MenuRadial_Imprimer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à M´ssigner.
        /// </summary>
        public static string MenuRadial_Me_Assigner {
            get {
                return ResourceManager.GetString("MenuRadial_Me_Assigner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modifier.
        /// </summary>
        public static string MenuRadial_Modifier {
            get {
                return ResourceManager.GetString("MenuRadial_Modifier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer.
        /// </summary>
        public static string MenuRadial_Supprimer {
            get {
                return ResourceManager.GetString("MenuRadial_Supprimer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Alertes.
        /// </summary>
        public static string Mes_Alertes_Module_Title {
            get {
                return ResourceManager.GetString("Mes_Alertes_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mes demandes de congés.
        /// </summary>
        public static string Mes_Conges_Module_Title {
            get {
                return ResourceManager.GetString("Mes_Conges_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mes RDVs de co-visite.
        /// </summary>
        public static string Mes_RDV_Co_Module_Title {
            get {
                return ResourceManager.GetString("Mes_RDV_Co_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mes demandes de tickets restaurant.
        /// </summary>
        public static string Mes_Tickets_Module_Title {
            get {
                return ResourceManager.GetString("Mes_Tickets_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Création du message.
        /// </summary>
        public static string Message_Accueil_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Message_Accueil_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modification du message.
        /// </summary>
        public static string Message_Accueil_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Message_Accueil_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Messages d´accueil.
        /// </summary>
        public static string Message_Accueil_Module_Title {
            get {
                return ResourceManager.GetString("Message_Accueil_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Création de palier de kilométrage.
        /// </summary>
        public static string Mileage_Step_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Mileage_Step_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modification de palier de kilométrage.
        /// </summary>
        public static string Mileage_Step_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Mileage_Step_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Création du mode de règlement.
        /// </summary>
        public static string Mode_Reglement_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Mode_Reglement_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modification du mode de règlement.
        /// </summary>
        public static string Mode_Reglement_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Mode_Reglement_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code.
        /// </summary>
        public static string Mode_Reglement_Formulaire_Code_Label {
            get {
                return ResourceManager.GetString("Mode_Reglement_Formulaire_Code_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Saisir un code pour le mode de règlement.
        /// </summary>
        public static string Mode_Reglement_Formulaire_Code_Watermark {
            get {
                return ResourceManager.GetString("Mode_Reglement_Formulaire_Code_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Règlement accepté.
        /// </summary>
        public static string Mode_Reglement_Formulaire_IsTraite_Accepte_Label {
            get {
                return ResourceManager.GetString("Mode_Reglement_Formulaire_IsTraite_Accepte_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Règlement à la traite.
        /// </summary>
        public static string Mode_Reglement_Formulaire_IsTraite_Label {
            get {
                return ResourceManager.GetString("Mode_Reglement_Formulaire_IsTraite_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Mode_Reglement_Formulaire_Libelle_Label {
            get {
                return ResourceManager.GetString("Mode_Reglement_Formulaire_Libelle_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Saisir un libellé pour le mode de règlement.
        /// </summary>
        public static string Mode_Reglement_Formulaire_Libelle_Watermark {
            get {
                return ResourceManager.GetString("Mode_Reglement_Formulaire_Libelle_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modes de règlement.
        /// </summary>
        public static string Mode_Reglement_Module_Title {
            get {
                return ResourceManager.GetString("Mode_Reglement_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mon Profil.
        /// </summary>
        public static string Mon_Profil_Module_Title {
            get {
                return ResourceManager.GetString("Mon_Profil_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Doc. de mouvement de palette.
        /// </summary>
        public static string Mouvement_Palette_Title {
            get {
                return ResourceManager.GetString("Mouvement_Palette_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mouvement de stock.
        /// </summary>
        public static string Mouvement_Stock_Module_Title {
            get {
                return ResourceManager.GetString("Mouvement_Stock_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mouvements de stock.
        /// </summary>
        public static string MouvementsBetweenDates_Offline_Module_Title {
            get {
                return ResourceManager.GetString("MouvementsBetweenDates_Offline_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Adresse 1.
        /// </summary>
        public static string MultiCombobox_Column_Adresse1 {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_Adresse1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Adresse 2.
        /// </summary>
        public static string MultiCombobox_Column_Adresse2 {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_Adresse2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Adresse 3.
        /// </summary>
        public static string MultiCombobox_Column_Adresse3 {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_Adresse3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Client.
        /// </summary>
        public static string MultiCombobox_Column_Client {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_Client", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code.
        /// </summary>
        public static string MultiCombobox_Column_Code {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_Code", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code article.
        /// </summary>
        public static string MultiCombobox_Column_Code_Article {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_Code_Article", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code EAN13.
        /// </summary>
        public static string MultiCombobox_Column_Code_EAN13 {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_Code_EAN13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code postal.
        /// </summary>
        public static string MultiCombobox_Column_Code_Postal {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_Code_Postal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date avoir.
        /// </summary>
        public static string MultiCombobox_Column_Date_Avoir {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_Date_Avoir", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date BL.
        /// </summary>
        public static string MultiCombobox_Column_Date_BL {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_Date_BL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date commande.
        /// </summary>
        public static string MultiCombobox_Column_Date_Commande {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_Date_Commande", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date début.
        /// </summary>
        public static string MultiCombobox_Column_Date_Debut {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_Date_Debut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date départ.
        /// </summary>
        public static string MultiCombobox_Column_Date_Depart {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_Date_Depart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date facture.
        /// </summary>
        public static string MultiCombobox_Column_Date_Facture {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_Date_Facture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date fin.
        /// </summary>
        public static string MultiCombobox_Column_Date_Fin {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_Date_Fin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date livraison.
        /// </summary>
        public static string MultiCombobox_Column_Date_Livraison {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_Date_Livraison", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date OT.
        /// </summary>
        public static string MultiCombobox_Column_Date_Ordre_Transport {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_Date_Ordre_Transport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date paiement.
        /// </summary>
        public static string MultiCombobox_Column_Date_Paiement {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_Date_Paiement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DLUO.
        /// </summary>
        public static string MultiCombobox_Column_DLUO {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_DLUO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mail pro.
        /// </summary>
        public static string MultiCombobox_Column_Email_Pro {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_Email_Pro", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fonction.
        /// </summary>
        public static string MultiCombobox_Column_Fonction {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_Fonction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fournisseur.
        /// </summary>
        public static string MultiCombobox_Column_Fournisseur {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_Fournisseur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Adresse complète.
        /// </summary>
        public static string MultiCombobox_Column_FullAdresse {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_FullAdresse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Groupe.
        /// </summary>
        public static string MultiCombobox_Column_Groupe {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_Groupe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Hauteur max.
        /// </summary>
        public static string MultiCombobox_Column_Hauteur_Max {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_Hauteur_Max", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant.
        /// </summary>
        public static string MultiCombobox_Column_Identifiant {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_Identifiant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Largeur.
        /// </summary>
        public static string MultiCombobox_Column_Largeur {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_Largeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string MultiCombobox_Column_Libelle {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé court.
        /// </summary>
        public static string MultiCombobox_Column_Libelle_Court {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_Libelle_Court", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé fournisseur.
        /// </summary>
        public static string MultiCombobox_Column_Libelle_Fournisseur {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_Libelle_Fournisseur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé long.
        /// </summary>
        public static string MultiCombobox_Column_Libelle_Long {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_Libelle_Long", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Longeur.
        /// </summary>
        public static string MultiCombobox_Column_Longeur {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_Longeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lot.
        /// </summary>
        public static string MultiCombobox_Column_Lot {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_Lot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dépôt.
        /// </summary>
        public static string MultiCombobox_Column_Mapped_Information_Adresse_Depot {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_Mapped_Information_Adresse_Depot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Article.
        /// </summary>
        public static string MultiCombobox_Column_MappedInformation_Article {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_MappedInformation_Article", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Catégorie.
        /// </summary>
        public static string MultiCombobox_Column_MappedInformation_Categorie {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_MappedInformation_Categorie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Client.
        /// </summary>
        public static string MultiCombobox_Column_MappedInformation_Client {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_MappedInformation_Client", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commande client.
        /// </summary>
        public static string MultiCombobox_Column_MappedInformation_Commande_Client {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_MappedInformation_Commande_Client", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Conditionnement.
        /// </summary>
        public static string MultiCombobox_Column_MappedInformation_Conditionnement {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_MappedInformation_Conditionnement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contrat d´achat.
        /// </summary>
        public static string MultiCombobox_Column_MappedInformation_Contrat_Achat {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_MappedInformation_Contrat_Achat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DLUO Lot.
        /// </summary>
        public static string MultiCombobox_Column_MappedInformation_DLUO_Lot {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_MappedInformation_DLUO_Lot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Famille.
        /// </summary>
        public static string MultiCombobox_Column_MappedInformation_Famille {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_MappedInformation_Famille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fournisseur.
        /// </summary>
        public static string MultiCombobox_Column_MappedInformation_Fournisseur {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_MappedInformation_Fournisseur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Adresse complète.
        /// </summary>
        public static string MultiCombobox_Column_MappedInformation_Full_Adresse {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_MappedInformation_Full_Adresse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Adresse.
        /// </summary>
        public static string MultiCombobox_Column_MappedInformation_FullAdresse {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_MappedInformation_FullAdresse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lot.
        /// </summary>
        public static string MultiCombobox_Column_MappedInformation_Lot {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_MappedInformation_Lot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pays.
        /// </summary>
        public static string MultiCombobox_Column_MappedInformation_Pays {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_MappedInformation_Pays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sous catégorie.
        /// </summary>
        public static string MultiCombobox_Column_MappedInformation_Sous_Categorie {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_MappedInformation_Sous_Categorie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Super budget.
        /// </summary>
        public static string MultiCombobox_Column_MappedInformation_Super_Budget {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_MappedInformation_Super_Budget", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taux TVA.
        /// </summary>
        public static string MultiCombobox_Column_MappedInformation_Taux_TVA {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_MappedInformation_Taux_TVA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Transporteur.
        /// </summary>
        public static string MultiCombobox_Column_MappedInformation_Transporteur {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_MappedInformation_Transporteur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type budget.
        /// </summary>
        public static string MultiCombobox_Column_MappedInformation_Type_Budget {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_MappedInformation_Type_Budget", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type Conditionnement.
        /// </summary>
        public static string MultiCombobox_Column_MappedInformation_Type_Conditionnement {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_MappedInformation_Type_Conditionnement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type paiement budget.
        /// </summary>
        public static string MultiCombobox_Column_MappedInformation_Type_Paiement_Budget {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_MappedInformation_Type_Paiement_Budget", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type palette.
        /// </summary>
        public static string MultiCombobox_Column_MappedInformation_Type_Palette {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_MappedInformation_Type_Palette", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type remise.
        /// </summary>
        public static string MultiCombobox_Column_MappedInformation_Type_Remise {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_MappedInformation_Type_Remise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant.
        /// </summary>
        public static string MultiCombobox_Column_Montant {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_Montant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à NB colis.
        /// </summary>
        public static string MultiCombobox_Column_NB_Colis {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_NB_Colis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom.
        /// </summary>
        public static string MultiCombobox_Column_Nom {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_Nom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre Sol.
        /// </summary>
        public static string MultiCombobox_Column_Nombre_Palette_Sol {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_Nombre_Palette_Sol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro.
        /// </summary>
        public static string MultiCombobox_Column_Numero {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_Numero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Poids.
        /// </summary>
        public static string MultiCombobox_Column_Poid {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_Poid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Poids max.
        /// </summary>
        public static string MultiCombobox_Column_Poid_Max {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_Poid_Max", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prénom.
        /// </summary>
        public static string MultiCombobox_Column_Prenom {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_Prenom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quantité.
        /// </summary>
        public static string MultiCombobox_Column_Quantite {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_Quantite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Raison sociale.
        /// </summary>
        public static string MultiCombobox_Column_Raison_Sociale {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_Raison_Sociale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Réference fournisseur.
        /// </summary>
        public static string MultiCombobox_Column_Reference_Fournisseur {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_Reference_Fournisseur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Service.
        /// </summary>
        public static string MultiCombobox_Column_Service {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_Service", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sex.
        /// </summary>
        public static string MultiCombobox_Column_Sex {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_Sex", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sigle.
        /// </summary>
        public static string MultiCombobox_Column_Sigle {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_Sigle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Total.
        /// </summary>
        public static string MultiCombobox_Column_Total {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_Total", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Trigramme.
        /// </summary>
        public static string MultiCombobox_Column_Trigramme {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_Trigramme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur.
        /// </summary>
        public static string MultiCombobox_Column_Valeur {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_Valeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ville.
        /// </summary>
        public static string MultiCombobox_Column_Ville {
            get {
                return ResourceManager.GetString("MultiCombobox_Column_Ville", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Référence fournisseur.
        /// </summary>
        public static string MultiCombobox_Reference_Fournisseur {
            get {
                return ResourceManager.GetString("MultiCombobox_Reference_Fournisseur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Décompositions éco-emballages.
        /// </summary>
        public static string Nomenclature_Eco_Emballage_Module_Title {
            get {
                return ResourceManager.GetString("Nomenclature_Eco_Emballage_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Création.
        /// </summary>
        public static string Nomenclature_Eco_Emballage_Page_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Nomenclature_Eco_Emballage_Page_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Décomposition éco-emballage.
        /// </summary>
        public static string Nomenclature_Eco_Emballage_Page_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Nomenclature_Eco_Emballage_Page_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucune photo.
        /// </summary>
        public static string NoPicture {
            get {
                return ResourceManager.GetString("NoPicture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Frais.
        /// </summary>
        public static string Note_Frais_Module_Title {
            get {
                return ResourceManager.GetString("Note_Frais_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modification de l´objectif.
        /// </summary>
        public static string Objectif_Commerciaux_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Objectif_Commerciaux_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Objectifs commerciaux.
        /// </summary>
        public static string Objectif_Commerciaux_Module_Title {
            get {
                return ResourceManager.GetString("Objectif_Commerciaux_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Création.
        /// </summary>
        public static string Option_Dollar_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Option_Dollar_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Option d´achat du dollar.
        /// </summary>
        public static string Option_Dollar_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Option_Dollar_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Option d´achats du dollar.
        /// </summary>
        public static string Option_Dollar_Module_Title {
            get {
                return ResourceManager.GetString("Option_Dollar_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fichiers.
        /// </summary>
        public static string Ordre_Transport_Formulaire_Header_Fichiers {
            get {
                return ResourceManager.GetString("Ordre_Transport_Formulaire_Header_Fichiers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à General.
        /// </summary>
        public static string Ordre_Transport_Formulaire_Header_General {
            get {
                return ResourceManager.GetString("Ordre_Transport_Formulaire_Header_General", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type palette.
        /// </summary>
        public static string Ordre_Transport_Header_Type_Palette {
            get {
                return ResourceManager.GetString("Ordre_Transport_Header_Type_Palette", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ordres de transport.
        /// </summary>
        public static string Ordre_Transport_Module_Title {
            get {
                return ResourceManager.GetString("Ordre_Transport_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commerces.
        /// </summary>
        public static string Page_Achats_Categorie_Commerces {
            get {
                return ResourceManager.GetString("Page_Achats_Categorie_Commerces", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Conteneurs.
        /// </summary>
        public static string Page_Achats_Categorie_Conteneurs {
            get {
                return ResourceManager.GetString("Page_Achats_Categorie_Conteneurs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Facturations.
        /// </summary>
        public static string Page_Achats_Categorie_Facturations {
            get {
                return ResourceManager.GetString("Page_Achats_Categorie_Facturations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Organisation.
        /// </summary>
        public static string Page_Achats_Categorie_Organisation {
            get {
                return ResourceManager.GetString("Page_Achats_Categorie_Organisation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Promotions.
        /// </summary>
        public static string Page_Achats_Categorie_Promos {
            get {
                return ResourceManager.GetString("Page_Achats_Categorie_Promos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Debug.
        /// </summary>
        public static string Page_Actions_Specifiques_Categorie_Debug {
            get {
                return ResourceManager.GetString("Page_Actions_Specifiques_Categorie_Debug", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Géneration.
        /// </summary>
        public static string Page_Actions_Specifiques_Categorie_Generateurs {
            get {
                return ResourceManager.GetString("Page_Actions_Specifiques_Categorie_Generateurs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pauses.
        /// </summary>
        public static string Page_Actions_Specifiques_Categorie_Pauses {
            get {
                return ResourceManager.GetString("Page_Actions_Specifiques_Categorie_Pauses", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Préparation RDV.
        /// </summary>
        public static string Page_Actions_Specifiques_Categorie_Preparation_RDV {
            get {
                return ResourceManager.GetString("Page_Actions_Specifiques_Categorie_Preparation_RDV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Routines.
        /// </summary>
        public static string Page_Actions_Specifiques_Categorie_Routines {
            get {
                return ResourceManager.GetString("Page_Actions_Specifiques_Categorie_Routines", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Routines achat.
        /// </summary>
        public static string Page_Actions_Specifiques_Categorie_Routines_Achat {
            get {
                return ResourceManager.GetString("Page_Actions_Specifiques_Categorie_Routines_Achat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Routines commerce.
        /// </summary>
        public static string Page_Actions_Specifiques_Categorie_Routines_Commerce {
            get {
                return ResourceManager.GetString("Page_Actions_Specifiques_Categorie_Routines_Commerce", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Routines comptabilité.
        /// </summary>
        public static string Page_Actions_Specifiques_Categorie_Routines_Comptabilite {
            get {
                return ResourceManager.GetString("Page_Actions_Specifiques_Categorie_Routines_Comptabilite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Routines entrepôt.
        /// </summary>
        public static string Page_Actions_Specifiques_Categorie_Routines_Entrepot {
            get {
                return ResourceManager.GetString("Page_Actions_Specifiques_Categorie_Routines_Entrepot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Routines informatique.
        /// </summary>
        public static string Page_Actions_Specifiques_Categorie_Routines_Informatique {
            get {
                return ResourceManager.GetString("Page_Actions_Specifiques_Categorie_Routines_Informatique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Routines MOM.
        /// </summary>
        public static string Page_Actions_Specifiques_Categorie_Routines_MOM {
            get {
                return ResourceManager.GetString("Page_Actions_Specifiques_Categorie_Routines_MOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Routines qualité.
        /// </summary>
        public static string Page_Actions_Specifiques_Categorie_Routines_Qualite {
            get {
                return ResourceManager.GetString("Page_Actions_Specifiques_Categorie_Routines_Qualite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Demandes de fiches clients.
        /// </summary>
        public static string Page_Actions_Specifiques_Categorie_Send_Fiche_Technique {
            get {
                return ResourceManager.GetString("Page_Actions_Specifiques_Categorie_Send_Fiche_Technique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Statistiques.
        /// </summary>
        public static string Page_Actions_Specifiques_Categorie_Statistiques {
            get {
                return ResourceManager.GetString("Page_Actions_Specifiques_Categorie_Statistiques", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mon portail.
        /// </summary>
        public static string Page_Dashboard {
            get {
                return ResourceManager.GetString("Page_Dashboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Direction.
        /// </summary>
        public static string Page_Dashboard_Direction {
            get {
                return ResourceManager.GetString("Page_Dashboard_Direction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramétrage.
        /// </summary>
        public static string Page_Dashboard_Parametrage {
            get {
                return ResourceManager.GetString("Page_Dashboard_Parametrage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vente.
        /// </summary>
        public static string Page_Dashboard_Vente {
            get {
                return ResourceManager.GetString("Page_Dashboard_Vente", resourceCulture);
            }
        }
    }
}
