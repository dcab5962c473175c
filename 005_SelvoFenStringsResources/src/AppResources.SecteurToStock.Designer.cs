namespace SelvoFen.Strings.Resources {
    using System;
    
    
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres choses, à la consultation des chaînes localisées.
    /// </summary>
    public partial class AppResources {

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mettre à jour.
        /// </summary>
        public static string Secteur_Prestataire_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Secteur_Prestataire_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Secteurs des prestataires.
        /// </summary>
        public static string Secteur_Prestataire_Module_Title {
            get {
                return ResourceManager.GetString("Secteur_Prestataire_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Créer un groupe de sécurité.
        /// </summary>
        public static string Security_Group_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Security_Group_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mettre à jour un groupe de sécurité.
        /// </summary>
        public static string Security_Group_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Security_Group_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant du group de sécurité: .
        /// </summary>
        public static string Security_Group_Formulaire_Groupe_Securite_Label {
            get {
                return ResourceManager.GetString("Security_Group_Formulaire_Groupe_Securite_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé du groupe de sécurité: .
        /// </summary>
        public static string Security_Group_Formulaire_Libelle_Label {
            get {
                return ResourceManager.GetString("Security_Group_Formulaire_Libelle_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé du groupe, individu...
        /// </summary>
        public static string Security_Group_Formulaire_Libelle_Watermark {
            get {
                return ResourceManager.GetString("Security_Group_Formulaire_Libelle_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Groupes de sécurités.
        /// </summary>
        public static string Security_Group_Module_Title {
            get {
                return ResourceManager.GetString("Security_Group_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Achat.
        /// </summary>
        public static string SecurityControl_Achat_Header {
            get {
                return ResourceManager.GetString("SecurityControl_Achat_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Action supplémentaire.
        /// </summary>
        public static string SecurityControl_Action_Supplementaire_Header {
            get {
                return ResourceManager.GetString("SecurityControl_Action_Supplementaire_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ajouter.
        /// </summary>
        public static string SecurityControl_Add_Header {
            get {
                return ResourceManager.GetString("SecurityControl_Add_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Adresses d&apos;entrepôt.
        /// </summary>
        public static string SecurityControl_Adresses_Entrepot_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Adresses_Entrepot_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Allées.
        /// </summary>
        public static string SecurityControl_Allees_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Allees_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Amélioration Continue.
        /// </summary>
        public static string SecurityControl_Amelioration_Continue_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Amelioration_Continue_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Articles.
        /// </summary>
        public static string SecurityControl_Articles_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Articles_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Avoir.
        /// </summary>
        public static string SecurityControl_Avoir_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Avoir_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à En cours Budgets.
        /// </summary>
        public static string SecurityControl_Budgets_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Budgets_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bulletins d&apos;analyses.
        /// </summary>
        public static string SecurityControl_Bulletin_Analyse_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Bulletin_Analyse_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Catalogues d&apos;analyses.
        /// </summary>
        public static string SecurityControl_Catalogue_Analyses_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Catalogue_Analyses_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Catégories de proprietes.
        /// </summary>
        public static string SecurityControl_Categorie_de_Propriete_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Categorie_de_Propriete_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Catégories.
        /// </summary>
        public static string SecurityControl_Categories_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Categories_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Civilités.
        /// </summary>
        public static string SecurityControl_Civilites_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Civilites_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Clients.
        /// </summary>
        public static string SecurityControl_Clients_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Clients_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commandes clients.
        /// </summary>
        public static string SecurityControl_Commandes_Clients_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Commandes_Clients_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commandes fournisseurs.
        /// </summary>
        public static string SecurityControl_Commandes_Fournisseurs_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Commandes_Fournisseurs_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Conditionnement.
        /// </summary>
        public static string SecurityControl_Conditionnement_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Conditionnement_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à En cours Congés.
        /// </summary>
        public static string SecurityControl_Conges_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Conges_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Consulter le Stock.
        /// </summary>
        public static string SecurityControl_Consulter_le_Stock_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Consulter_le_Stock_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contacts.
        /// </summary>
        public static string SecurityControl_Contacts_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Contacts_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Conteneurs.
        /// </summary>
        public static string SecurityControl_Conteneurs_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Conteneurs_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contrats d&apos;achats.
        /// </summary>
        public static string SecurityControl_Contrats_Achats_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Contrats_Achats_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contrats de ventes.
        /// </summary>
        public static string SecurityControl_Contrats_de_Ventes_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Contrats_de_Ventes_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Délai reglements.
        /// </summary>
        public static string SecurityControl_Delai_Reglements_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Delai_Reglements_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer.
        /// </summary>
        public static string SecurityControl_Delete_Header {
            get {
                return ResourceManager.GetString("SecurityControl_Delete_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dépôt et retrait Palettes.
        /// </summary>
        public static string SecurityControl_DepotRetrait_Palettes_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_DepotRetrait_Palettes_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Devises.
        /// </summary>
        public static string SecurityControl_Devises_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Devises_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Entrepots.
        /// </summary>
        public static string SecurityControl_Entrepots_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Entrepots_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Entreprises.
        /// </summary>
        public static string SecurityControl_Entreprises_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Entreprises_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etats Entreprises.
        /// </summary>
        public static string SecurityControl_Etat_Entreprises_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Etat_Entreprises_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Evaluations fournisseurs.
        /// </summary>
        public static string SecurityControl_Evaluation_Fournisseurs_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Evaluation_Fournisseurs_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Factures clients.
        /// </summary>
        public static string SecurityControl_Factures_Clients_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Factures_Clients_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Factures fournisseurs.
        /// </summary>
        public static string SecurityControl_Factures_Fournisseurs_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Factures_Fournisseurs_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Familles.
        /// </summary>
        public static string SecurityControl_Familles_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Familles_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fonctions.
        /// </summary>
        public static string SecurityControl_Fonctions_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Fonctions_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à En cours Gammes.
        /// </summary>
        public static string SecurityControl_Gamme_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Gamme_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Groupes de sécurité.
        /// </summary>
        public static string SecurityControl_Groupes_de_Securites_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Groupes_de_Securites_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à En cours Hauteur.
        /// </summary>
        public static string SecurityControl_Hauteur_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Hauteur_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Incoterms.
        /// </summary>
        public static string SecurityControl_Incoterm_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Incoterm_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Indicateurs Internes.
        /// </summary>
        public static string SecurityControl_Indicateurs_interne_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Indicateurs_interne_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Laboratoires.
        /// </summary>
        public static string SecurityControl_Laboratoires_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Laboratoires_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Logistique.
        /// </summary>
        public static string SecurityControl_Logistique_Header {
            get {
                return ResourceManager.GetString("SecurityControl_Logistique_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Marques.
        /// </summary>
        public static string SecurityControl_Marques_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Marques_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modes reglements.
        /// </summary>
        public static string SecurityControl_Mode_Reglements_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Mode_Reglements_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mouvements de stocks.
        /// </summary>
        public static string SecurityControl_Mouvements_de_Stocks_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Mouvements_de_Stocks_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ordres de transport.
        /// </summary>
        public static string SecurityControl_Ordre_de_Transport_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Ordre_de_Transport_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramètres.
        /// </summary>
        public static string SecurityControl_Parametre_Header {
            get {
                return ResourceManager.GetString("SecurityControl_Parametre_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pauses Anniversaires.
        /// </summary>
        public static string SecurityControl_Pause_Anniversaire_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Pause_Anniversaire_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pauses café.
        /// </summary>
        public static string SecurityControl_Pause_Cafe_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Pause_Cafe_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pauses exceptionnelles.
        /// </summary>
        public static string SecurityControl_Pause_Exceptionnelle_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Pause_Exceptionnelle_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pays.
        /// </summary>
        public static string SecurityControl_Pays_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Pays_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Plan de controle.
        /// </summary>
        public static string SecurityControl_Plan_Controle_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Plan_Controle_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Propriétés.
        /// </summary>
        public static string SecurityControl_Proprietes_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Proprietes_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Qualité.
        /// </summary>
        public static string SecurityControl_Qualite_Header {
            get {
                return ResourceManager.GetString("SecurityControl_Qualite_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à En cours Rayon.
        /// </summary>
        public static string SecurityControl_Rayon_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Rayon_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Consulter.
        /// </summary>
        public static string SecurityControl_Read_Header {
            get {
                return ResourceManager.GetString("SecurityControl_Read_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Réclamations clients.
        /// </summary>
        public static string SecurityControl_Reclamations_Clients_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Reclamations_Clients_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Réclamations fournisseurs.
        /// </summary>
        public static string SecurityControl_Reclamations_Fournisseurs_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Reclamations_Fournisseurs_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Répertoire.
        /// </summary>
        public static string SecurityControl_Repertoire_Header {
            get {
                return ResourceManager.GetString("SecurityControl_Repertoire_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ressources humaines.
        /// </summary>
        public static string SecurityControl_RH_Header {
            get {
                return ResourceManager.GetString("SecurityControl_RH_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salariés.
        /// </summary>
        public static string SecurityControl_Salaries_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Salaries_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salles.
        /// </summary>
        public static string SecurityControl_Salles_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Salles_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Secteurs.
        /// </summary>
        public static string SecurityControl_Secteurs_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Secteurs_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Securité.
        /// </summary>
        public static string SecurityControl_Security_Header {
            get {
                return ResourceManager.GetString("SecurityControl_Security_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Services.
        /// </summary>
        public static string SecurityControl_Services_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Services_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sous Catégories.
        /// </summary>
        public static string SecurityControl_Sous_Categories_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Sous_Categories_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Statut.
        /// </summary>
        public static string SecurityControl_Statut_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Statut_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Statuts de contrat.
        /// </summary>
        public static string SecurityControl_Statuts_Contrat_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Statuts_Contrat_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Stock.
        /// </summary>
        public static string SecurityControl_Stock_Header {
            get {
                return ResourceManager.GetString("SecurityControl_Stock_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Suivi Commercial.
        /// </summary>
        public static string SecurityControl_Suivi_Commercial_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Suivi_Commercial_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à En cours Tarifs transporteurs.
        /// </summary>
        public static string SecurityControl_Tarif_Transporteurs_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Tarif_Transporteurs_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taux TVA.
        /// </summary>
        public static string SecurityControl_Taux_TVA_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Taux_TVA_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tracabilité.
        /// </summary>
        public static string SecurityControl_Tracabilite_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Tracabilite_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Types d&apos;adresses.
        /// </summary>
        public static string SecurityControl_Type_Adresse_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Type_Adresse_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Types de Conditionnement.
        /// </summary>
        public static string SecurityControl_Type_Conditionnement_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Type_Conditionnement_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Types de Couts supplémentaires.
        /// </summary>
        public static string SecurityControl_Type_Cout_Supplementaires_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Type_Cout_Supplementaires_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Types de budgets.
        /// </summary>
        public static string SecurityControl_Type_de_Budget_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Type_de_Budget_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Types de congés.
        /// </summary>
        public static string SecurityControl_Type_de_Conges_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Type_de_Conges_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Types de contrats.
        /// </summary>
        public static string SecurityControl_Type_de_Contrat_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Type_de_Contrat_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modes de règlements.
        /// </summary>
        public static string SecurityControl_Type_de_Paiement_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Type_de_Paiement_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Types de remises.
        /// </summary>
        public static string SecurityControl_Type_de_Remise_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Type_de_Remise_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Types de frais accessoires.
        /// </summary>
        public static string SecurityControl_Type_FAFs_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Type_FAFs_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Types de mouvement interne.
        /// </summary>
        public static string SecurityControl_Type_Mouvement_Internes_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Type_Mouvement_Internes_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Types de plan de controle.
        /// </summary>
        public static string SecurityControl_Type_Plan_Controle_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Type_Plan_Controle_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Types de Palettes.
        /// </summary>
        public static string SecurityControl_Types_de_Palettes_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Types_de_Palettes_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Types d&apos;évenement.
        /// </summary>
        public static string SecurityControl_Types_Evenement_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Types_Evenement_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unités de vente.
        /// </summary>
        public static string SecurityControl_Unites_de_Vente_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Unites_de_Vente_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mettre à jour.
        /// </summary>
        public static string SecurityControl_Update_Header {
            get {
                return ResourceManager.GetString("SecurityControl_Update_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Utilisateurs.
        /// </summary>
        public static string SecurityControl_Utilisateurs_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Utilisateurs_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à En cours Veille produit.
        /// </summary>
        public static string SecurityControl_Veille_Produit_Libelle {
            get {
                return ResourceManager.GetString("SecurityControl_Veille_Produit_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vente.
        /// </summary>
        public static string SecurityControl_Vente_Header {
            get {
                return ResourceManager.GetString("SecurityControl_Vente_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Créer une sécurité spécifiques à un groupe.
        /// </summary>
        public static string Securitys_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Securitys_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mettre à jour les sécurités spécifiques d&apos;un groupe.
        /// </summary>
        public static string Securitys_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Securitys_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Créer un contrat de vente.
        /// </summary>
        public static string Selling_Contract_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Selling_Contract_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mettre à jour un contrat de vente.
        /// </summary>
        public static string Selling_Contract_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Selling_Contract_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Créer un départements.
        /// </summary>
        public static string Service_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Service_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mettre à jour un départements.
        /// </summary>
        public static string Service_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Service_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé du départements :.
        /// </summary>
        public static string Service_Formulaire_Libelle_Label {
            get {
                return ResourceManager.GetString("Service_Formulaire_Libelle_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à indiquez du libellé du département...
        /// </summary>
        public static string Service_Formulaire_Libelle_Watermark {
            get {
                return ResourceManager.GetString("Service_Formulaire_Libelle_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Départements.
        /// </summary>
        public static string Service_Module_Title {
            get {
                return ResourceManager.GetString("Service_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Créer un sexe.
        /// </summary>
        public static string Sex_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Sex_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mettre à jour un sexe.
        /// </summary>
        public static string Sex_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Sex_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé du sexe :.
        /// </summary>
        public static string Sex_Formulaire_Libelle_Label {
            get {
                return ResourceManager.GetString("Sex_Formulaire_Libelle_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé du sexe...
        /// </summary>
        public static string Sex_Formulaire_Libelle_Watermark {
            get {
                return ResourceManager.GetString("Sex_Formulaire_Libelle_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sexe.
        /// </summary>
        public static string Sexe_Module_Title {
            get {
                return ResourceManager.GetString("Sexe_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solder Palette.
        /// </summary>
        public static string Solde_Palette_Module_Title {
            get {
                return ResourceManager.GetString("Solde_Palette_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Créer une sous categorie d&apos;avoir.
        /// </summary>
        public static string Sous_Categorie_Avoir_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Sous_Categorie_Avoir_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mettre à jour une sous categorie d&apos;avoir.
        /// </summary>
        public static string Sous_Categorie_Avoir_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Sous_Categorie_Avoir_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Categorie d&apos;avoir :.
        /// </summary>
        public static string Sous_Categorie_Avoir_Formulaire_Categorie_Avoir_Label {
            get {
                return ResourceManager.GetString("Sous_Categorie_Avoir_Formulaire_Categorie_Avoir_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé de la sous categorie d&apos;avoir :.
        /// </summary>
        public static string Sous_Categorie_Avoir_Formulaire_Libelle_Label {
            get {
                return ResourceManager.GetString("Sous_Categorie_Avoir_Formulaire_Libelle_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sous Categorie d&apos;avoir.
        /// </summary>
        public static string Sous_Categorie_Avoir_Module_Title {
            get {
                return ResourceManager.GetString("Sous_Categorie_Avoir_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Créer une sous catégorie.
        /// </summary>
        public static string Sous_Categorie_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Sous_Categorie_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mettre à jour une sous catégorie.
        /// </summary>
        public static string Sous_Categorie_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Sous_Categorie_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Catégorie :.
        /// </summary>
        public static string Sous_Categorie_Formulaire_Categorie_Label {
            get {
                return ResourceManager.GetString("Sous_Categorie_Formulaire_Categorie_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé de la sous catégorie :.
        /// </summary>
        public static string Sous_Categorie_Formulaire_Libelle_Label {
            get {
                return ResourceManager.GetString("Sous_Categorie_Formulaire_Libelle_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé de la sous catégorie....
        /// </summary>
        public static string Sous_Categorie_Formulaire_Libelle_Watermark {
            get {
                return ResourceManager.GetString("Sous_Categorie_Formulaire_Libelle_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Créer la sous catégorie d&apos;échange.
        /// </summary>
        public static string Sous_Categorie_Independante_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Sous_Categorie_Independante_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mettre à jour la sous catégorie d&apos;échange.
        /// </summary>
        public static string Sous_Categorie_Independante_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Sous_Categorie_Independante_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé :.
        /// </summary>
        public static string Sous_Categorie_Independante_Formulaire_Libelle_Label {
            get {
                return ResourceManager.GetString("Sous_Categorie_Independante_Formulaire_Libelle_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Indiquez le libellé de la sous catégorie d&apos;échange....
        /// </summary>
        public static string Sous_Categorie_Independante_Formulaire_Libelle_Watermark {
            get {
                return ResourceManager.GetString("Sous_Categorie_Independante_Formulaire_Libelle_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sous catégories d&apos;échange.
        /// </summary>
        public static string Sous_Categorie_Independante_Module_Title {
            get {
                return ResourceManager.GetString("Sous_Categorie_Independante_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sous catégories.
        /// </summary>
        public static string Sous_Categorie_Module_Title {
            get {
                return ResourceManager.GetString("Sous_Categorie_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Créer une sous conditionnement.
        /// </summary>
        public static string Sous_Conditionnement_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Sous_Conditionnement_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mettre à jour un sous conditionnement.
        /// </summary>
        public static string Sous_Conditionnement_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Sous_Conditionnement_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé du conditionnement :.
        /// </summary>
        public static string Sous_Conditionnement_Formulaire_Conditionnement_Label {
            get {
                return ResourceManager.GetString("Sous_Conditionnement_Formulaire_Conditionnement_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé du sous conditionnement:.
        /// </summary>
        public static string Sous_Conditionnement_Formulaire_Libelle_Label {
            get {
                return ResourceManager.GetString("Sous_Conditionnement_Formulaire_Libelle_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé du sous conditionnement.....
        /// </summary>
        public static string Sous_Conditionnement_Formulaire_Libelle_Watermark {
            get {
                return ResourceManager.GetString("Sous_Conditionnement_Formulaire_Libelle_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de conditionnement :.
        /// </summary>
        public static string Sous_Conditionnement_Formulaire_Type_Conditionnement_Label {
            get {
                return ResourceManager.GetString("Sous_Conditionnement_Formulaire_Type_Conditionnement_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sous conditionnement.
        /// </summary>
        public static string Sous_Conditionnement_Module_Title {
            get {
                return ResourceManager.GetString("Sous_Conditionnement_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Créer une sous sous categorie.
        /// </summary>
        public static string Sous_Sous_Categorie_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Sous_Sous_Categorie_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mettre à jour une sous sousCcatégorie.
        /// </summary>
        public static string Sous_Sous_Categorie_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Sous_Sous_Categorie_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Catégorie :.
        /// </summary>
        public static string Sous_Sous_Categorie_Formulaire_Categorie_Label {
            get {
                return ResourceManager.GetString("Sous_Sous_Categorie_Formulaire_Categorie_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé de la sous sous catégorie :.
        /// </summary>
        public static string Sous_Sous_Categorie_Formulaire_Libelle_Label {
            get {
                return ResourceManager.GetString("Sous_Sous_Categorie_Formulaire_Libelle_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé de la sous sous catégorie....
        /// </summary>
        public static string Sous_Sous_Categorie_Formulaire_Libelle_Watermark {
            get {
                return ResourceManager.GetString("Sous_Sous_Categorie_Formulaire_Libelle_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sous catégorie :.
        /// </summary>
        public static string Sous_Sous_Categorie_Formulaire_Sous_Categorie_Label {
            get {
                return ResourceManager.GetString("Sous_Sous_Categorie_Formulaire_Sous_Categorie_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sous sous catégorie.
        /// </summary>
        public static string Sous_Sous_Categorie_Module_Title {
            get {
                return ResourceManager.GetString("Sous_Sous_Categorie_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Créer un statut de contrat.
        /// </summary>
        public static string Statut_Contrat_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Statut_Contrat_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mettre à jour un statut de contrat.
        /// </summary>
        public static string Statut_Contrat_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Statut_Contrat_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Couleur :.
        /// </summary>
        public static string Statut_Contrat_Formulaire_BackgroundToSet_Label {
            get {
                return ResourceManager.GetString("Statut_Contrat_Formulaire_BackgroundToSet_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Couleur d&apos;affichage.
        /// </summary>
        public static string Statut_Contrat_Formulaire_BackgroundToSet_Watermark {
            get {
                return ResourceManager.GetString("Statut_Contrat_Formulaire_BackgroundToSet_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Terminé.
        /// </summary>
        public static string Statut_Contrat_Formulaire_Clos_Clos_Label {
            get {
                return ResourceManager.GetString("Statut_Contrat_Formulaire_Clos_Clos_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contrat fermé :.
        /// </summary>
        public static string Statut_Contrat_Formulaire_Clos_Label {
            get {
                return ResourceManager.GetString("Statut_Contrat_Formulaire_Clos_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à En cours.
        /// </summary>
        public static string Statut_Contrat_Formulaire_Clos_Ouvert_Label {
            get {
                return ResourceManager.GetString("Statut_Contrat_Formulaire_Clos_Ouvert_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dépassé.
        /// </summary>
        public static string Statut_Contrat_Formulaire_Depasse_Depasse_Label {
            get {
                return ResourceManager.GetString("Statut_Contrat_Formulaire_Depasse_Depasse_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à En cours.
        /// </summary>
        public static string Statut_Contrat_Formulaire_Depasse_Encours_Label {
            get {
                return ResourceManager.GetString("Statut_Contrat_Formulaire_Depasse_Encours_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contrat dépassé :.
        /// </summary>
        public static string Statut_Contrat_Formulaire_Depasse_Label {
            get {
                return ResourceManager.GetString("Statut_Contrat_Formulaire_Depasse_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à En attente.
        /// </summary>
        public static string Statut_Contrat_Formulaire_Libelle_En_Attente_Label {
            get {
                return ResourceManager.GetString("Statut_Contrat_Formulaire_Libelle_En_Attente_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Statut de validation :.
        /// </summary>
        public static string Statut_Contrat_Formulaire_Libelle_Label {
            get {
                return ResourceManager.GetString("Statut_Contrat_Formulaire_Libelle_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Refusé.
        /// </summary>
        public static string Statut_Contrat_Formulaire_Libelle_Refuse_Label {
            get {
                return ResourceManager.GetString("Statut_Contrat_Formulaire_Libelle_Refuse_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Accepté.
        /// </summary>
        public static string Statut_Contrat_Formulaire_Libelle_Valide_Label {
            get {
                return ResourceManager.GetString("Statut_Contrat_Formulaire_Libelle_Valide_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Indiquez le libellé du statut du contrat....
        /// </summary>
        public static string Statut_Contrat_Formulaire_Libelle_Watermark {
            get {
                return ResourceManager.GetString("Statut_Contrat_Formulaire_Libelle_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Validé.
        /// </summary>
        public static string Statut_Contrat_Formulaire_Valide_Label {
            get {
                return ResourceManager.GetString("Statut_Contrat_Formulaire_Valide_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Statuts de contrat.
        /// </summary>
        public static string Statut_Contrat_Module_Title {
            get {
                return ResourceManager.GetString("Statut_Contrat_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Créer un statut.
        /// </summary>
        public static string Statut_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Statut_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mettre à jour un statut.
        /// </summary>
        public static string Statut_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Statut_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé du statut de ticket :.
        /// </summary>
        public static string Statut_Formulaire_Libelle_Label {
            get {
                return ResourceManager.GetString("Statut_Formulaire_Libelle_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé du statut....
        /// </summary>
        public static string Statut_Formulaire_Libelle_Watermark {
            get {
                return ResourceManager.GetString("Statut_Formulaire_Libelle_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Statuts de ticket.
        /// </summary>
        public static string Statut_Module_Title {
            get {
                return ResourceManager.GetString("Statut_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Créer un statut.
        /// </summary>
        public static string Statut_Ticket_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Statut_Ticket_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mettre à jour un statut.
        /// </summary>
        public static string Statut_Ticket_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Statut_Ticket_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Indiquez le libellé du statut....
        /// </summary>
        public static string Statut_Ticket_Formulaire_Libelle_Watermark {
            get {
                return ResourceManager.GetString("Statut_Ticket_Formulaire_Libelle_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Statuts de ticket.
        /// </summary>
        public static string Statut_Ticket_Module_Title {
            get {
                return ResourceManager.GetString("Statut_Ticket_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quantité réservée / à commander (colisage).
        /// </summary>
        public static string Stock_A_Date_Quantite_A_Commander_Colis {
            get {
                return ResourceManager.GetString("Stock_A_Date_Quantite_A_Commander_Colis", resourceCulture);
            }
        }
    }
}
