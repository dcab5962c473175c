namespace SelvoFen.Entities
{
    /// <summary>
    /// Element physique, information de l'entreprise
    /// </summary>
	public class Parametre_Entreprise
	{
        #region Properties

        /// <summary>
        /// {91e1ea67-5676-4c64-9087-88042dfe9856|Identifiant}
        /// </summary>
        public long Identifiant { get; set; }

        /// <summary>
        /// {eec4f73e-89bd-49d0-bc92-7d8faa9a6464|ParamEntreprise_Libelle_Entreprise|Libellé entreprise}
        /// </summary>
        public string ParamEntreprise_Libelle_Entreprise { get; set; }

        /// <summary>
        /// {8a26daca-fcd0-4294-b26a-f9eabdacfe5b|ParamEntreprise_InfoEntrepriseCapital|Info entreprise capital}
        /// </summary>
        public string ParamEntreprise_InfoEntrepriseCapital { get; set; }

        /// <summary>
        /// {7a7c76f1-e0c0-46ad-9e09-6b79287d40af|ParamEntreprise_Libelle_Entreprise3|Enseigne 3}
        /// </summary>
        public string ParamEntreprise_Libelle_Entreprise3 { get; set; }

        /// <summary>
        /// {8a6a486a-8e8f-4282-aa5b-6c8d103b946a|ParamEntreprise_Siret|Siret}
        /// </summary>
        public string ParamEntreprise_Siret { get; set; }

        /// <summary>
        /// {36749794-6865-41cb-947d-c66790dcb8d9|ParamEntreprise_TVA_Intra|N° TVA}
        /// </summary>
        public string ParamEntreprise_TVA_Intra { get; set; }

        /// <summary>
        /// {4dcf090e-cf79-419c-8a46-6fc5ff4315b3|ParamEntreprise_Adresse|Adresse}
        /// </summary>
        public string ParamEntreprise_Adresse { get; set; }

        /// <summary>
        /// {bfc20b53-d1f9-48b3-bfc3-b15efc04051b|ParamEntreprise_Telephone|Téléphone}
        /// </summary>
        public string ParamEntreprise_Telephone { get; set; }

        /// <summary>
        /// {6bc5f25c-3159-48c3-aa9a-cd5f78c728f0|ParamEntreprise_Fax|Fax}
        /// </summary>
        public string ParamEntreprise_Fax { get; set; }

        /// <summary>
        /// {4ad67e8e-1b69-455d-a8fc-21f3d249eb8b|ParamEntreprise_Commande_Pied_Page|Pied de page commande}
        /// </summary>
        public string ParamEntreprise_Commande_Pied_Page { get; set; }

        /// <summary>
        /// {b5894a7f-88a4-49c1-83c9-7c436ca279f5|ParamEntreprise_Facture_Pied_Page|Pied de page facture}
        /// </summary>
        public string ParamEntreprise_Facture_Pied_Page { get; set; }

        /// <summary>
        /// {b5894a7f-88a4-49c1-83c9-7c436ca279f5|ParamEntreprise_Facture_Bas_Page|Texte bas page facture}
        /// </summary>
        public string ParamEntreprise_Facture_Bas_Page { get; set; }

        /// <summary>
        /// {7e3d802b-44fd-4f06-8e89-dd245bf12c02|ParamEntreprise_Contrat_Achat_Bas_Page|Texte bas de page contrat achat}
        /// </summary>
        public string ParamEntreprise_Contrat_Achat_Bas_Page { get; set; }

        /// <summary>
        /// {9dc34fe6-7718-4aad-8f64-e6de5849826d|ParamEntreprise_Contrat_Vente_Bas_Page|Pied de page contrat de vente}
        /// </summary>
        public string ParamEntreprise_Contrat_Vente_Bas_Page { get; set; }

        /// <summary>
        /// {eb009743-b078-4b16-ad36-8954dd0bbc6c|ParamEntreprise_Bon_Livraison_Bas_Page|Pied de page bon de livraison}
        /// </summary>
        public string ParamEntreprise_Bon_Livraison_Bas_Page { get; set; }

        /// <summary>
        /// {9f30dad5-0432-48ca-afd1-3e92a8db9fa7|ParamMail_Article_Marge_Prix_Achat|Marge prix achat article}
        /// </summary>
        public string ParamMail_Article_Marge_Prix_Achat { get; set; }

        /// <summary>
        /// {60dec0c8-8e29-4da7-9b2a-d055a84ecaf4|ParamMail_Facture_Retard_Paiement|Retard de paiement}
        /// </summary>
        public string ParamMail_Facture_Retard_Paiement { get; set; }
        
        /// <summary>
        /// {102103cd-9275-47fe-97f1-2f5f2f082ec2|ParamMail_Entreprisee_VIES|Destinataire mail entreprise VIES}
        /// </summary>
        public string ParamMail_Entreprisee_VIES { get; set; }

        /// <summary>
        /// {1e4e1b37-a2d9-4e35-925b-5bbbc09533c9|ParamMail_Commande_Client_Assurance_Credit|Destinataire commande client assurance-crédit}
        /// </summary>
        public string ParamMail_Commande_Client_Assurance_Credit { get; set; }

        /// <summary>
        /// {7e99a848-668e-4e1f-a9c0-bf5fb0a893f8|Adresse_Facturation|Adresse pour facturation}
        /// </summary>
        public long? Adresse_Facturation { get; set; }

        /// <summary>
        /// Nullable reference to a stored stamp or signature record; null means no stamp is
        /// attached. Unlike its neighbours this property carries no identifier summary, so any
        /// tooling that reads those summaries to map members will not find it. Because the value is
        /// a long key and not the image itself, printing a document with a stamp needs a separate
        /// lookup by this identifier, and a key pointing at a removed record is not detected here.
        /// Keep the type nullable: switching to a plain long would turn every company row without a
        /// stamp into key zero, which reads as a real reference. The class holds company-wide
        /// settings such as footers, mail recipients and preparation limits, and has no display
        /// attributes, so none of it is meant for grid columns. Renaming this member changes the
        /// name used for storage and binding in the same way as the other settings, so callers that
        /// read it by name must change together.
        /// </summary>
        public long? ParamEntreprise_Cachet_Signature { get; set; }

        /// <summary>
        /// {91696fa8-090d-49ab-a83c-79c5a865e3d8|Masquer_Tuile|Masquer tuile sur page d'accueil de l'extraction chaque jour}
        /// </summary>
        public bool Masquer_Tuile { get; set; }

        /// <summary>
        /// {7775d4d0-ade9-4476-98cc-d4d3f4ad291d|Text_Conge|Text affiché dans les statistiques sur la période des congés}
        /// </summary>
        public string Text_Conge { get; set; }

        /// <summary>
        /// {80c3fa87-f87d-4777-8273-40b15b08acba|Limite_Preparation_POIDS|Limite de la préparation de commande en nombre de poids}
        /// </summary>
        public int? Limite_Preparation_POIDS { get; set; }

        /// <summary>
        /// {18537302-b14a-41af-892b-76c200d82ed0|Limitte_Preparation_NB_PALETTE|Limite préparation avec le nombre de palette}
        /// </summary>
        public int? Limitte_Preparation_NB_PALETTE { get; set; }

        /// <summary>
        /// {08510d02-f361-42cd-b7ae-e29406da41a8|NB_Interimaire_Entrepot|
        /// Nombres d'interimaires utilisés pour le calcul du poids de travail pour la direction entrepot}
        /// </summary>
        public int NB_Interimaire_Entrepot { get; set; }
        #endregion
        #region English

        /// <summary>
        /// {dd363567-803d-41ed-93da-1a2550a8f956|ParamEntreprise_Commande_Pied_Page_En|Pied de page de commande enseigne 3 Anglais}
        /// </summary>
        public string ParamEntreprise_Commande_Pied_Page_En { get; set; }

        /// <summary>
        /// {76507416-a897-4ed4-acae-cdec88117fb3|ParamEntreprise_Facture_Pied_Page_En|Pied de page de facture enseigne 3 Anglais}
        /// </summary>
        public string ParamEntreprise_Facture_Pied_Page_En { get; set; }

        /// <summary>
        /// {c1aa8645-90ac-4ad3-8b83-ad5cd1131f2d|ParamEntreprise_Facture_Bas_Page_En|Bas de page facture enseigne 3 Anglais}
        /// </summary>
        public string ParamEntreprise_Facture_Bas_Page_En { get; set; }

        /// <summary>
        /// {75047f10-30eb-4cca-8657-fc22519e9936|ParamEntreprise_Contrat_Vente_Bas_Page_En|Pied de page enseigne 3 Anglais}
        /// </summary>
        public string ParamEntreprise_Contrat_Vente_Bas_Page_En { get; set; }

        /// <summary>
        /// {886ee898-739c-427c-810c-187b31344141|ParamEntreprise_Bon_Livraison_Bas_Page_En|Pied de page enseigne 3 Anglais}
        /// </summary>
        public string ParamEntreprise_Bon_Livraison_Bas_Page_En { get; set; }

        /// <summary>
        /// {951dca27-183b-4846-98c9-f42cf2d526e9|ParamEntreprise_Contrat_Achat_Bas_Page_En|Pied de page enseigne 3 Anglais}
        /// </summary>
        public string ParamEntreprise_Contrat_Achat_Bas_Page_En { get; set; }
        #endregion
    }
}
