namespace SelvoFen.Strings.Resources {
    using System;
    
    
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis exécutez à nouveau ResGen
    // avec l'option /str ou régénérez votre projet VS.
    public partial class AppResources {
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de congé.
        /// </summary>
        public static string Type_Conge_Formulaire_RTT_Label {
            get {
                return ResourceManager.GetString("Type_Conge_Formulaire_RTT_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de congé.
        /// </summary>
        public static string Type_Conge_Module_Title {
            get {
                return ResourceManager.GetString("Type_Conge_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Création d&apos;un type de contrat.
        /// </summary>
        public static string Type_Contrat_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Type_Contrat_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modification d&apos;un type de contrat.
        /// </summary>
        public static string Type_Contrat_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Type_Contrat_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Type_Contrat_Formulaire_Libelle_Label {
            get {
                return ResourceManager.GetString("Type_Contrat_Formulaire_Libelle_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Saisir un libellé.
        /// </summary>
        public static string Type_Contrat_Formulaire_Libelle_Watermark {
            get {
                return ResourceManager.GetString("Type_Contrat_Formulaire_Libelle_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de contrat.
        /// </summary>
        public static string Type_Contrat_Module_Title {
            get {
                return ResourceManager.GetString("Type_Contrat_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Création d&apos;un type de coût supplémentaire.
        /// </summary>
        public static string Type_Cout_Supplementaire_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Type_Cout_Supplementaire_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modification d&apos;un type de coût supplémentaire.
        /// </summary>
        public static string Type_Cout_Supplementaire_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Type_Cout_Supplementaire_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tarif.
        /// </summary>
        public static string Type_Cout_Supplementaire_Formulaire_Defaut_Tarif_Label {
            get {
                return ResourceManager.GetString("Type_Cout_Supplementaire_Formulaire_Defaut_Tarif_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Type_Cout_Supplementaire_Formulaire_Libelle_Label {
            get {
                return ResourceManager.GetString("Type_Cout_Supplementaire_Formulaire_Libelle_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Saisir un libellé.
        /// </summary>
        public static string Type_Cout_Supplementaire_Formulaire_Libelle_Watermark {
            get {
                return ResourceManager.GetString("Type_Cout_Supplementaire_Formulaire_Libelle_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de coût supplémentaire.
        /// </summary>
        public static string Type_Cout_Supplementaire_Module_Title {
            get {
                return ResourceManager.GetString("Type_Cout_Supplementaire_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Création d&apos;un type d&apos;évènement.
        /// </summary>
        public static string Type_Evenement_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Type_Evenement_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modification d&apos;un type d&apos;évènement.
        /// </summary>
        public static string Type_Evenement_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Type_Evenement_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Type_Evenement_Formulaire_Libelle_Label {
            get {
                return ResourceManager.GetString("Type_Evenement_Formulaire_Libelle_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Saisir un libellé.
        /// </summary>
        public static string Type_Evenement_Formulaire_Libelle_Watermark {
            get {
                return ResourceManager.GetString("Type_Evenement_Formulaire_Libelle_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type d&apos;évènement.
        /// </summary>
        public static string Type_Evenement_Module_Title {
            get {
                return ResourceManager.GetString("Type_Evenement_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Création d&apos;un type de FAF.
        /// </summary>
        public static string Type_FAF_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Type_FAF_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modification d&apos;un type de FAF.
        /// </summary>
        public static string Type_FAF_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Type_FAF_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Est une assurance?.
        /// </summary>
        public static string Type_FAF_Formulaire_IsAssurance_Label {
            get {
                return ResourceManager.GetString("Type_FAF_Formulaire_IsAssurance_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fret maritime?.
        /// </summary>
        public static string Type_FAF_Formulaire_IsFretMaritime_Label {
            get {
                return ResourceManager.GetString("Type_FAF_Formulaire_IsFretMaritime_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Est un transport?.
        /// </summary>
        public static string Type_FAF_Formulaire_IsTransportUsinePortO_Label {
            get {
                return ResourceManager.GetString("Type_FAF_Formulaire_IsTransportUsinePortO_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Type_FAF_Formulaire_Libelle_Label {
            get {
                return ResourceManager.GetString("Type_FAF_Formulaire_Libelle_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Saisir un libellé.
        /// </summary>
        public static string Type_FAF_Formulaire_Libelle_Watermark {
            get {
                return ResourceManager.GetString("Type_FAF_Formulaire_Libelle_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de Frais sur achat FAF.
        /// </summary>
        public static string Type_FAF_Module_Title {
            get {
                return ResourceManager.GetString("Type_FAF_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code.
        /// </summary>
        public static string Type_Mouvement_Interne_Code_Label {
            get {
                return ResourceManager.GetString("Type_Mouvement_Interne_Code_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Saisir un code.
        /// </summary>
        public static string Type_Mouvement_Interne_Code_Watermark {
            get {
                return ResourceManager.GetString("Type_Mouvement_Interne_Code_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Création d&apos;un type mouvement interne.
        /// </summary>
        public static string Type_Mouvement_Interne_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Type_Mouvement_Interne_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modification d&apos;un type mouvement interne.
        /// </summary>
        public static string Type_Mouvement_Interne_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Type_Mouvement_Interne_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Type_Mouvement_Interne_Libelle_Label {
            get {
                return ResourceManager.GetString("Type_Mouvement_Interne_Libelle_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Saisir un libellé.
        /// </summary>
        public static string Type_Mouvement_Interne_Libelle_Watermark {
            get {
                return ResourceManager.GetString("Type_Mouvement_Interne_Libelle_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de mouvement interne.
        /// </summary>
        public static string Type_Mouvement_Interne_Module_Title {
            get {
                return ResourceManager.GetString("Type_Mouvement_Interne_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Création d&apos;un type de paiement budget.
        /// </summary>
        public static string Type_Paiement_Budget_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Type_Paiement_Budget_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modification d&apos;un type de paiement budget.
        /// </summary>
        public static string Type_Paiement_Budget_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Type_Paiement_Budget_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Type_Paiement_Budget_Formulaire_Libelle_Label {
            get {
                return ResourceManager.GetString("Type_Paiement_Budget_Formulaire_Libelle_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Saisir un libellé.
        /// </summary>
        public static string Type_Paiement_Budget_Formulaire_Libelle_Watermark {
            get {
                return ResourceManager.GetString("Type_Paiement_Budget_Formulaire_Libelle_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de paiement budget.
        /// </summary>
        public static string Type_Paiement_Budget_Module_Title {
            get {
                return ResourceManager.GetString("Type_Paiement_Budget_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Création d&apos;un type de palette.
        /// </summary>
        public static string Type_Palette_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Type_Palette_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modification d&apos;un type de palette.
        /// </summary>
        public static string Type_Palette_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Type_Palette_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Coefficient.
        /// </summary>
        public static string Type_Palette_Formulaire_Coefficient_Palette_Label {
            get {
                return ResourceManager.GetString("Type_Palette_Formulaire_Coefficient_Palette_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Largeur.
        /// </summary>
        public static string Type_Palette_Formulaire_Largeur_Label {
            get {
                return ResourceManager.GetString("Type_Palette_Formulaire_Largeur_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Type_Palette_Formulaire_Libelle_Court_Label {
            get {
                return ResourceManager.GetString("Type_Palette_Formulaire_Libelle_Court_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Saisir un libellé.
        /// </summary>
        public static string Type_Palette_Formulaire_Libelle_Court_Watermark {
            get {
                return ResourceManager.GetString("Type_Palette_Formulaire_Libelle_Court_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Type_Palette_Formulaire_Libelle_Label {
            get {
                return ResourceManager.GetString("Type_Palette_Formulaire_Libelle_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Saisir un libellé.
        /// </summary>
        public static string Type_Palette_Formulaire_Libelle_Watermark {
            get {
                return ResourceManager.GetString("Type_Palette_Formulaire_Libelle_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Longueur.
        /// </summary>
        public static string Type_Palette_Formulaire_Longueur_Label {
            get {
                return ResourceManager.GetString("Type_Palette_Formulaire_Longueur_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Poids.
        /// </summary>
        public static string Type_Palette_Formulaire_Poids_Label {
            get {
                return ResourceManager.GetString("Type_Palette_Formulaire_Poids_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de palette.
        /// </summary>
        public static string Type_Palette_Module_Title {
            get {
                return ResourceManager.GetString("Type_Palette_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Création d&apos;un type de plan de contrôle.
        /// </summary>
        public static string Type_Plan_Controle_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Type_Plan_Controle_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modification d&apos;un type de plan de contrôle.
        /// </summary>
        public static string Type_Plan_Controle_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Type_Plan_Controle_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Type_Plan_Controle_Libelle_Label {
            get {
                return ResourceManager.GetString("Type_Plan_Controle_Libelle_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Saisir un libellé.
        /// </summary>
        public static string Type_Plan_Controle_Libelle_Watermark {
            get {
                return ResourceManager.GetString("Type_Plan_Controle_Libelle_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de plan de contrôle.
        /// </summary>
        public static string Type_Plan_Controle_Module_Title {
            get {
                return ResourceManager.GetString("Type_Plan_Controle_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Création d&apos;un type de remise.
        /// </summary>
        public static string Type_Remise_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Type_Remise_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modification d&apos;un type de remise.
        /// </summary>
        public static string Type_Remise_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Type_Remise_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Type_Remise_Formulaire_Libelle_Label {
            get {
                return ResourceManager.GetString("Type_Remise_Formulaire_Libelle_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Saisir un libellé.
        /// </summary>
        public static string Type_Remise_Formulaire_Libelle_Watermark {
            get {
                return ResourceManager.GetString("Type_Remise_Formulaire_Libelle_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de remise.
        /// </summary>
        public static string Type_Remise_Module_Title {
            get {
                return ResourceManager.GetString("Type_Remise_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Création d&apos;un type de ticket.
        /// </summary>
        public static string Type_Ticket_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Type_Ticket_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modification d&apos;un type de ticket.
        /// </summary>
        public static string Type_Ticket_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Type_Ticket_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Type_Ticket_Formulaire_Libelle_Label {
            get {
                return ResourceManager.GetString("Type_Ticket_Formulaire_Libelle_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Saisir un libellé.
        /// </summary>
        public static string Type_Ticket_Formulaire_Libelle_Watermark {
            get {
                return ResourceManager.GetString("Type_Ticket_Formulaire_Libelle_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de ticket.
        /// </summary>
        public static string Type_Ticket_Module_Title {
            get {
                return ResourceManager.GetString("Type_Ticket_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Création d&apos;une unité de vente.
        /// </summary>
        public static string Unite_Vente_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Unite_Vente_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modification d&apos;une unité de vente.
        /// </summary>
        public static string Unite_Vente_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Unite_Vente_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Est en KG ou en Litre?.
        /// </summary>
        public static string Unite_Vente_Formulaire_KG_Litre_Label {
            get {
                return ResourceManager.GetString("Unite_Vente_Formulaire_KG_Litre_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Unite_Vente_Formulaire_Libelle_Label {
            get {
                return ResourceManager.GetString("Unite_Vente_Formulaire_Libelle_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Saisir un libellé.
        /// </summary>
        public static string Unite_Vente_Formulaire_Libelle_Watermark {
            get {
                return ResourceManager.GetString("Unite_Vente_Formulaire_Libelle_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Non.
        /// </summary>
        public static string Unite_Vente_KG_Litre_False {
            get {
                return ResourceManager.GetString("Unite_Vente_KG_Litre_False", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Renseigner si cette unité de vente est en KG ou en Litre.
        /// </summary>
        public static string Unite_Vente_KG_Litre_Null {
            get {
                return ResourceManager.GetString("Unite_Vente_KG_Litre_Null", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Oui.
        /// </summary>
        public static string Unite_Vente_KG_Litre_True {
            get {
                return ResourceManager.GetString("Unite_Vente_KG_Litre_True", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unité de vente.
        /// </summary>
        public static string Unite_Vente_Module_Title {
            get {
                return ResourceManager.GetString("Unite_Vente_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Création d&apos;un utilisateur.
        /// </summary>
        public static string Utilisateur_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Utilisateur_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modification d&apos;un utilisateur.
        /// </summary>
        public static string Utilisateur_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Utilisateur_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Validateur de congé.
        /// </summary>
        public static string Utilisateur_Formulaire_Conge_Valideur_Label {
            get {
                return ResourceManager.GetString("Utilisateur_Formulaire_Conge_Valideur_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dépôt.
        /// </summary>
        public static string Utilisateur_Formulaire_Depot_Label {
            get {
                return ResourceManager.GetString("Utilisateur_Formulaire_Depot_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Groupe de sécurité.
        /// </summary>
        public static string Utilisateur_Formulaire_Groupe_Securite_Label {
            get {
                return ResourceManager.GetString("Utilisateur_Formulaire_Groupe_Securite_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Non.
        /// </summary>
        public static string Utilisateur_Formulaire_IsTabletteMode_False_Label {
            get {
                return ResourceManager.GetString("Utilisateur_Formulaire_IsTabletteMode_False_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mode tablette sur la fenêtre d&apos;accueil?.
        /// </summary>
        public static string Utilisateur_Formulaire_IsTabletteMode_Label {
            get {
                return ResourceManager.GetString("Utilisateur_Formulaire_IsTabletteMode_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Choisissez au moins une option svp.
        /// </summary>
        public static string Utilisateur_Formulaire_IsTabletteMode_Null_Label {
            get {
                return ResourceManager.GetString("Utilisateur_Formulaire_IsTabletteMode_Null_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Oui.
        /// </summary>
        public static string Utilisateur_Formulaire_IsTabletteMode_True_Label {
            get {
                return ResourceManager.GetString("Utilisateur_Formulaire_IsTabletteMode_True_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant.
        /// </summary>
        public static string Utilisateur_Formulaire_Login_Label {
            get {
                return ResourceManager.GetString("Utilisateur_Formulaire_Login_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Saisir un identifiant.
        /// </summary>
        public static string Utilisateur_Formulaire_Login_Watermark {
            get {
                return ResourceManager.GetString("Utilisateur_Formulaire_Login_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mot de passe.
        /// </summary>
        public static string Utilisateur_Formulaire_Password_Label {
            get {
                return ResourceManager.GetString("Utilisateur_Formulaire_Password_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Saisir un mot de passe.
        /// </summary>
        public static string Utilisateur_Formulaire_Password_Watermark {
            get {
                return ResourceManager.GetString("Utilisateur_Formulaire_Password_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié.
        /// </summary>
        public static string Utilisateur_Formulaire_Salarie_Label {
            get {
                return ResourceManager.GetString("Utilisateur_Formulaire_Salarie_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Saisir pour rechercher un salarié.
        /// </summary>
        public static string Utilisateur_Formulaire_Salarie_Watermark {
            get {
                return ResourceManager.GetString("Utilisateur_Formulaire_Salarie_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Types de ticket.
        /// </summary>
        public static string Utilisateur_Formulaire_Type_Tickets_Label {
            get {
                return ResourceManager.GetString("Utilisateur_Formulaire_Type_Tickets_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Utilisateur.
        /// </summary>
        public static string Utilisateur_Module_Title {
            get {
                return ResourceManager.GetString("Utilisateur_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Création d&apos;un validation d&apos;étiquette.
        /// </summary>
        public static string Validation_Etiquette_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Validation_Etiquette_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modification d&apos;un validation d&apos;étiquette.
        /// </summary>
        public static string Validation_Etiquette_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Validation_Etiquette_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Validation  d&apos;étiquette.
        /// </summary>
        public static string Validation_Etiquette_Module_Title {
            get {
                return ResourceManager.GetString("Validation_Etiquette_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre de palettes au sol.
        /// </summary>
        public static string Validation_Preparation_Nombre_Palette_Sol {
            get {
                return ResourceManager.GetString("Validation_Preparation_Nombre_Palette_Sol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valorisation des stocks.
        /// </summary>
        public static string Valorisation_Stock_Title {
            get {
                return ResourceManager.GetString("Valorisation_Stock_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Création d&apos;une veille reglementaire.
        /// </summary>
        public static string Veille_Reglementaire_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Veille_Reglementaire_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modification d&apos;une veille reglementaire.
        /// </summary>
        public static string Veille_Reglementaire_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Veille_Reglementaire_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Veille reglementaire.
        /// </summary>
        public static string Veille_Reglementaire_Module_Title {
            get {
                return ResourceManager.GetString("Veille_Reglementaire_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Création d&apos;une veille sanitaire.
        /// </summary>
        public static string Veille_Sanitaire_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Veille_Sanitaire_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modification d&apos;une veille sanitaire.
        /// </summary>
        public static string Veille_Sanitaire_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Veille_Sanitaire_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Catégorie.
        /// </summary>
        public static string Veille_Sanitaire_Formulaire_Categorie_Label {
            get {
                return ResourceManager.GetString("Veille_Sanitaire_Formulaire_Categorie_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Conditionnement.
        /// </summary>
        public static string Veille_Sanitaire_Formulaire_Conditionnement_Label {
            get {
                return ResourceManager.GetString("Veille_Sanitaire_Formulaire_Conditionnement_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début.
        /// </summary>
        public static string Veille_Sanitaire_Formulaire_Date_Debut_Label {
            get {
                return ResourceManager.GetString("Veille_Sanitaire_Formulaire_Date_Debut_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin.
        /// </summary>
        public static string Veille_Sanitaire_Formulaire_Date_Fin_Label {
            get {
                return ResourceManager.GetString("Veille_Sanitaire_Formulaire_Date_Fin_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Famille.
        /// </summary>
        public static string Veille_Sanitaire_Formulaire_Famille_Label {
            get {
                return ResourceManager.GetString("Veille_Sanitaire_Formulaire_Famille_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Origine.
        /// </summary>
        public static string Veille_Sanitaire_Formulaire_Origine_Label {
            get {
                return ResourceManager.GetString("Veille_Sanitaire_Formulaire_Origine_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sous-catégorie.
        /// </summary>
        public static string Veille_Sanitaire_Formulaire_Sous_Categorie_Label {
            get {
                return ResourceManager.GetString("Veille_Sanitaire_Formulaire_Sous_Categorie_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sous conditionnement.
        /// </summary>
        public static string Veille_Sanitaire_Formulaire_Sous_Conditionnement_Label {
            get {
                return ResourceManager.GetString("Veille_Sanitaire_Formulaire_Sous_Conditionnement_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de conditionnement.
        /// </summary>
        public static string Veille_Sanitaire_Formulaire_Type_Conditionnement_Label {
            get {
                return ResourceManager.GetString("Veille_Sanitaire_Formulaire_Type_Conditionnement_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Veille sanitaire.
        /// </summary>
        public static string Veille_Sanitaire_Module_Title {
            get {
                return ResourceManager.GetString("Veille_Sanitaire_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} ne doit pas être vide..
        /// </summary>
        public static string VerificationDateTimePickedEmpty {
            get {
                return ResourceManager.GetString("VerificationDateTimePickedEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} doit être inférieur à {1}..
        /// </summary>
        public static string VerificationDateTimePickerInferior {
            get {
                return ResourceManager.GetString("VerificationDateTimePickerInferior", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} doit être inférieur ou égal à {1}..
        /// </summary>
        public static string VerificationDateTimePickerInferiorOrEqual {
            get {
                return ResourceManager.GetString("VerificationDateTimePickerInferiorOrEqual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} doit être supérieur à {1}..
        /// </summary>
        public static string VerificationDateTimePickerSuperior {
            get {
                return ResourceManager.GetString("VerificationDateTimePickerSuperior", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} doit être supérieur ou égal à {1}..
        /// </summary>
        public static string VerificationDateTimePickerSuperiorOrEqual {
            get {
                return ResourceManager.GetString("VerificationDateTimePickerSuperiorOrEqual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} doit être entre {1} et {2}..
        /// </summary>
        public static string VerificationDoubleBetween {
            get {
                return ResourceManager.GetString("VerificationDoubleBetween", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} ne doit pas être vide..
        /// </summary>
        public static string VerificationDoubleEmpty {
            get {
                return ResourceManager.GetString("VerificationDoubleEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} doit être positif..
        /// </summary>
        public static string VerificationDoublePositive {
            get {
                return ResourceManager.GetString("VerificationDoublePositive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} ne doit pas être vide..
        /// </summary>
        public static string VerificationIntEmpty {
            get {
                return ResourceManager.GetString("VerificationIntEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} doit être inférieur à {1}..
        /// </summary>
        public static string VerificationIntInferior {
            get {
                return ResourceManager.GetString("VerificationIntInferior", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} doit être inférieur ou égal à {1}..
        /// </summary>
        public static string VerificationIntInferiorOrEqual {
            get {
                return ResourceManager.GetString("VerificationIntInferiorOrEqual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} doit être positif..
        /// </summary>
        public static string VerificationIntPositive {
            get {
                return ResourceManager.GetString("VerificationIntPositive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} doit être supérieur à {1}..
        /// </summary>
        public static string VerificationIntSuperior {
            get {
                return ResourceManager.GetString("VerificationIntSuperior", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} doit être supérieur ou égal à {1}..
        /// </summary>
        public static string VerificationIntSuperiorOrEqual {
            get {
                return ResourceManager.GetString("VerificationIntSuperiorOrEqual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} ne doit pas être vide..
        /// </summary>
        public static string VerificationListEmpty {
            get {
                return ResourceManager.GetString("VerificationListEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} ne doit pas être vide..
        /// </summary>
        public static string VerificationLongEmpty {
            get {
                return ResourceManager.GetString("VerificationLongEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} ne doit pas être null (c&apos;est à dire qu&apos;il doit être défini)..
        /// </summary>
        public static string VerificationObjectNotNull {
            get {
                return ResourceManager.GetString("VerificationObjectNotNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le code existe déjà dans un autre client.
        /// </summary>
        public static string VerificationStringCode_ClientExist {
            get {
                return ResourceManager.GetString("VerificationStringCode_ClientExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La code existe déjà dans un autre fournisseur.
        /// </summary>
        public static string VerificationStringCode_FournisseurExist {
            get {
                return ResourceManager.GetString("VerificationStringCode_FournisseurExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le {0} ne peut pas être vide ou composé uniquement d&apos;espaces..
        /// </summary>
        public static string VerificationStringEmptyOrWhitespace {
            get {
                return ResourceManager.GetString("VerificationStringEmptyOrWhitespace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le {0} doit contenir exactement {1} caractères..
        /// </summary>
        public static string VerificationStringExactSize {
            get {
                return ResourceManager.GetString("VerificationStringExactSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le {0} n&apos;est pas valide comme email..
        /// </summary>
        public static string VerificationStringIsMail {
            get {
                return ResourceManager.GetString("VerificationStringIsMail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le {0} doit être uniquement composé de chiffre..
        /// </summary>
        public static string VerificationStringIsNumeric {
            get {
                return ResourceManager.GetString("VerificationStringIsNumeric", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le {0} n&apos;est pas correct..
        /// </summary>
        public static string VerificationStringIsPassword {
            get {
                return ResourceManager.GetString("VerificationStringIsPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le {0} doit contenir moins de {1} caractères..
        /// </summary>
        public static string VerificationStringMaxSize {
            get {
                return ResourceManager.GetString("VerificationStringMaxSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le {0} doit contenir au moins de {1} caractères..
        /// </summary>
        public static string VerificationStringMinSize {
            get {
                return ResourceManager.GetString("VerificationStringMinSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le {0} doit être vide ou composé uniquement d&apos;espaces..
        /// </summary>
        public static string VerificationStringMustBeEmpty {
            get {
                return ResourceManager.GetString("VerificationStringMustBeEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le {0} doit être égal à &quot;{1}&quot;..
        /// </summary>
        public static string VerificationStringMustBeEqual {
            get {
                return ResourceManager.GetString("VerificationStringMustBeEqual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le {0} ne doit pas être égal à &quot;{1}&quot;..
        /// </summary>
        public static string VerificationStringMustNotBeEqual {
            get {
                return ResourceManager.GetString("VerificationStringMustNotBeEqual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le {0} ne doit pas être égal à &quot;1234&quot;..
        /// </summary>
        public static string VerificationStringMustNotBeEqualMDP {
            get {
                return ResourceManager.GetString("VerificationStringMustNotBeEqualMDP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le numéro existe déjà dans un autre fournisseur.
        /// </summary>
        public static string VerificationStringNumero_FournisseurExist {
            get {
                return ResourceManager.GetString("VerificationStringNumero_FournisseurExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le numéro interne d&apos;emplacement existe déjà.
        /// </summary>
        public static string VerificationStringNumero_InterneExist {
            get {
                return ResourceManager.GetString("VerificationStringNumero_InterneExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La palette existe déjà dans un autre emplacement.
        /// </summary>
        public static string VerificationStringPaletteExist {
            get {
                return ResourceManager.GetString("VerificationStringPaletteExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le {0} doit commencer par &quot;{1}&quot;..
        /// </summary>
        public static string VerificationStringStartWith {
            get {
                return ResourceManager.GetString("VerificationStringStartWith", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le numéro VAT de l&apos;emplacement existe déjà dans un autre emplacement.
        /// </summary>
        public static string VerificationStringVATEmplacementExist {
            get {
                return ResourceManager.GetString("VerificationStringVATEmplacementExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le numéro VAT est valide..
        /// </summary>
        public static string VerificationStringVATOk {
            get {
                return ResourceManager.GetString("VerificationStringVATOk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Création de prestataire lors d&apos;une visite.
        /// </summary>
        public static string Visite_Prestataire_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Visite_Prestataire_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modification de prestataire lors d&apos;une visite.
        /// </summary>
        public static string Visite_Prestataire_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Visite_Prestataire_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Visites des prestataires.
        /// </summary>
        public static string Visite_Prestataire_Module_Title {
            get {
                return ResourceManager.GetString("Visite_Prestataire_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Détail des contrat de vente.
        /// </summary>
        public static string Vue_Analyse_Detail_Contrat_Vente_List_Module_Title {
            get {
                return ResourceManager.GetString("Vue_Analyse_Detail_Contrat_Vente_List_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Analyse de marge par commande.
        /// </summary>
        public static string Vue_Analyse_Marge_Commande_Module_Title {
            get {
                return ResourceManager.GetString("Vue_Analyse_Marge_Commande_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Agenda des formations.
        /// </summary>
        public static string Vue_Formation_List_Analytique_Module_Title {
            get {
                return ResourceManager.GetString("Vue_Formation_List_Analytique_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lot non bloqué.
        /// </summary>
        public static string Vue_Liste_Lot_Article_NotBloque {
            get {
                return ResourceManager.GetString("Vue_Liste_Lot_Article_NotBloque", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lot bloqué.
        /// </summary>
        public static string Vue_Liste_Lot_ArticleBloque {
            get {
                return ResourceManager.GetString("Vue_Liste_Lot_ArticleBloque", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contenus des palettes réceptionnées.
        /// </summary>
        public static string Vue_Reception_Palette_Items_List_Module_Title {
            get {
                return ResourceManager.GetString("Vue_Reception_Palette_Items_List_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Logs des routines.
        /// </summary>
        public static string Vue_Routines_Logs_Module_Title {
            get {
                return ResourceManager.GetString("Vue_Routines_Logs_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code article.
        /// </summary>
        public static string Vue_Stock_Articles_List_Code_Article {
            get {
                return ResourceManager.GetString("Vue_Stock_Articles_List_Code_Article", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dépôt.
        /// </summary>
        public static string Vue_Stock_Articles_List_Depot {
            get {
                return ResourceManager.GetString("Vue_Stock_Articles_List_Depot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fournisseur.
        /// </summary>
        public static string Vue_Stock_Articles_List_Fournisseur {
            get {
                return ResourceManager.GetString("Vue_Stock_Articles_List_Fournisseur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Vue_Stock_Articles_List_Libelle {
            get {
                return ResourceManager.GetString("Vue_Stock_Articles_List_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quantité (colis).
        /// </summary>
        public static string Vue_Stock_Articles_List_Quantite_Colis {
            get {
                return ResourceManager.GetString("Vue_Stock_Articles_List_Quantite_Colis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quantité (palette).
        /// </summary>
        public static string Vue_Stock_Articles_List_Quantite_Palette {
            get {
                return ResourceManager.GetString("Vue_Stock_Articles_List_Quantite_Palette", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quantité (UVC).
        /// </summary>
        public static string Vue_Stock_Articles_List_Quantite_UVC {
            get {
                return ResourceManager.GetString("Vue_Stock_Articles_List_Quantite_UVC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Stock min. (colis).
        /// </summary>
        public static string Vue_Stock_Articles_List_StockMini_Colis {
            get {
                return ResourceManager.GetString("Vue_Stock_Articles_List_StockMini_Colis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Stock min. (palette).
        /// </summary>
        public static string Vue_Stock_Articles_List_StockMini_Palette {
            get {
                return ResourceManager.GetString("Vue_Stock_Articles_List_StockMini_Palette", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Stock min. (UVC).
        /// </summary>
        public static string Vue_Stock_Articles_List_StockMini_UVC {
            get {
                return ResourceManager.GetString("Vue_Stock_Articles_List_StockMini_UVC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Stock direct à date.
        /// </summary>
        public static string Vue_Stock_Direct_A_Date_Module_Title {
            get {
                return ResourceManager.GetString("Vue_Stock_Direct_A_Date_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Stock palette à date.
        /// </summary>
        public static string Vue_Stock_Palette_A_Date_Module_Title {
            get {
                return ResourceManager.GetString("Vue_Stock_Palette_A_Date_Module_Title", resourceCulture);
            }
        }
    }
}
