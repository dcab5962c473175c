using System;
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    /// <summary>
    /// Element physique, Réclamation des différents pourvoyeurs
    /// </summary>
    public partial class Reclamation : EntityWithCreationInformations
    {
        #region Properties

        /// <summary>
        /// {8a3489b6-479a-443b-8943-b33b21b75dd3|Numero|Numéro}
        /// </summary>
        [Title("Numéro")]
        public string Numero { get; set; }

        /// <summary>
        /// {4b73473c-f587-4167-aa9f-b9be4ab48917|Numero_Client|Numéro client}
        /// </summary>
        [Title("Numéro client")]
        [Hide(true)]
        public string Numero_Client { get; set; }

        /// <summary>
        /// {7f368921-b6b3-4f77-a84a-4cdffecf9e32|Date_Reclamation|Date de la réclamation}
        /// </summary>
        [Title("Date Réclamation")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime Date_Reclamation { get; set; }

        /// <summary>
        /// {ee397765-036b-4c97-99bf-c16050b36e50|Criticite}
        /// </summary>
        [Hide(true)]
        public int Criticite { get; set; }

        /// <summary>
        /// {d3225571-659d-4ee2-abc3-897cc3db9780|Categorie_Avoir}
        /// </summary>
        [Hide(true)]
        public long Categorie_Avoir { get; set; }

        /// <summary>
        /// {f490f0af-97ce-4fba-b6a8-39114088926f|Sous_Categorie_Avoir}
        /// </summary>
        [Hide(true)]
        public long? Sous_Categorie_Avoir { get; set; }

        /// <summary>
        /// {2f659047-27eb-4147-9198-97cde8350d3f|Origine}
        /// </summary>
        [Hide(true)]
        public bool Origine { get; set; }

        /// <summary>
        /// {dc04092f-79c0-4fd4-bb06-c326d09a15b6|Client}
        /// </summary>
        [Hide(true)]
        public long? Client { get; set; }

        /// <summary>
        /// {0bdd98a0-c09b-468e-90f3-357ee84431cc|Fournisseur}
        /// </summary>
        [Hide(true)]
        public long? Fournisseur { get; set; }

        /// <summary>
        /// {30e80acc-584d-4a1d-8f67-45f96f1c6bd2|Transporteur}
        /// </summary>
        [Hide(true)]
        public long? Transporteur { get; set; }

        /// <summary>
        /// {fe34aafb-a0d5-465c-8130-6b29b57fd150|Mails_Client}
        /// </summary>
        [Hide(true)]
        public string Mails_Client { get; set; }

        /// <summary>
        /// {72575035-6b5b-4d65-abba-1b9b61eaeac9|Mails_Fournisseur}
        /// </summary>
        [Hide(true)]
        public string Mails_Fournisseur { get; set; }

        /// <summary>
        /// {ccfb6676-97ef-43f5-9bc7-c89a79a982b4|Mails_Transporteur}
        /// </summary>
        [Hide(true)]
        public string Mails_Transporteur { get; set; }

        /// <summary>
        /// {8aae1e83-257f-462a-9e11-5791c8b245b8|Echanges_Objet|Objet des echanges}
        /// </summary>
        [Title("Objet Echanges")]
        public string Echanges_Objet { get; set; }

        /// <summary>
        /// {1bddcb3a-9e7e-432b-91cf-920f2024b835|Retour_Produit|Retour produit ?}
        /// </summary>
        [Title("Retour produit ?")]
        [AlignmentFormat(AlignmentFormatValue.Center)]
        public bool Retour_Produit { get; set; }

        /// <summary>
        /// {4f9cdae0-085e-4bec-8f9a-3bb6f6924b9a|Date_Retour_Produit|Date de retour du produit}
        /// </summary>
        [Title("Date retour souhaité")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        [AlignmentFormat(AlignmentFormatValue.Center)]
        [Hide(true)]
        public DateTime? Date_Retour_Produit { get; set; }

        /// <summary>
        /// {49e10df3-5f8a-4b2b-9b40-50ac9e38b058|Depot_Retour_Produit}
        /// </summary>
        [Hide(true)]
        public long? Depot_Retour_Produit { get; set; }

        /// <summary>
        /// {29abbe1c-c3e0-4465-abc0-28b985327a24|Ordre_Transport}
        /// </summary>
        [Hide(true)]
        public long? Ordre_Transport { get; set; }

        /// <summary>
        /// {1c1b668c-5dbb-4f8f-8a69-88987be90eac|Imputation_Client}
        /// </summary>
        [Title("Imputation Client")]
        public bool Imputation_Client { get; set; }

        /// <summary>
        /// {df2ca75c-cc5a-45b0-be36-2fdeb13bc53b|Imputation_Fournisseur}
        /// </summary>
        [Title("Imputation Fournisseur")]
        public bool Imputation_Fournisseur { get; set; }

        /// <summary>
        /// {d90eff27-a5f9-46cd-88b4-7b8db33333e3|Imputation_Transporteur}
        /// </summary>
        [Title("Imputation Transporteur")]
        public bool Imputation_Transporteur { get; set; }

        /// <summary>
        /// {fcaa172b-96d4-47ad-bb00-cf5a2c892494|Imputation_SELLEVIO}
        /// </summary>
        [Title("Imputation SELLEVIO")]
        public bool Imputation_SELLEVIO { get; set; }

        /// <summary>
        /// {bc26f92c-fd4e-4808-a0cc-e9dfdf796946|Imputation_SELLEVIO_Entrepot}
        /// </summary>
        [Title("Imputation Entrepôt")]
        public bool Imputation_SELLEVIO_Entrepot { get; set; }

        /// <summary>
        /// {dfb7c776-f167-45f0-813c-591e477e75e9|Imputation_SELLEVIO_Logistique}
        /// </summary>
        [Title("Imputation Logistique")]
        public bool Imputation_SELLEVIO_Logistique { get; set; }

        /// <summary>
        /// {cd3c31f6-75e0-4383-be92-9a1ae0f29656|Imputation_SELLEVIO_Achat}
        /// </summary>
        [Title("Imputation Achat")]
        public bool Imputation_SELLEVIO_Achat { get; set; }

        /// <summary>
        /// {bb85b2ed-8e50-4c13-83e1-4fc46e6ee51e|Imputation_SELLEVIO_ADV}
        /// </summary>
        [Title("Imputation ADV")]
        public bool Imputation_SELLEVIO_ADV { get; set; }

        /// <summary>
        /// {bc4e9eb3-466d-4a1a-bf82-f0a3103ef902|Imputation_SELLEVIO_Commerce}
        /// </summary>
        [Title("Imputation Commerce")]
        public bool Imputation_SELLEVIO_Commerce { get; set; }

        /// <summary>
        /// {461c96cc-5f47-40bd-a4f9-ffafbf83902c|Demande_Avoir_Client}
        /// </summary>
        [Title("Attente avoir client ?")]
        [AlignmentFormat(AlignmentFormatValue.Center)]
        [Hide(false)]
        public bool? Demande_Avoir_Client { get; set; }

        /// <summary>
        /// {3e54858d-ec54-43e1-a430-3dd47e666acc|Demande_Retour_Client}
        /// </summary>
        [Title("Attente retour client ?")]
        [AlignmentFormat(AlignmentFormatValue.Center)]
        [Hide(false)]
        public bool? Demande_Retour_Client { get; set; }

        /// <summary>
        /// {89a965ad-37a6-47e9-9088-85a3f40b40b4|Demande_Avoir_Fournisseur}
        /// </summary>
        [Title("Attente avoir fournisseur ?")]
        [AlignmentFormat(AlignmentFormatValue.Center)]
        [Hide(false)]
        public bool? Demande_Avoir_Fournisseur { get; set; }

        /// <summary>
        /// {080fbe8b-f572-4ceb-a9b4-525d7eaea524|Demande_Facturation}
        /// </summary>
        [Title("Attente facturation transporteur ?")]
        [AlignmentFormat(AlignmentFormatValue.Center)]
        [Hide(false)]
        public bool? Demande_Facturation { get; set; }

        /// <summary>
        /// {ab6b3209-655e-4d53-9c3c-37c4685dee85|Demande_Facturation_Commentaire}
        /// </summary>
        [Hide(true)]
        public string Demande_Facturation_Commentaire { get; set; }

        /// <summary>
        /// {4df4f389-d7bf-42f6-83fa-79717a9f57af|Supplement_Client_Prix}
        /// </summary>
        [Hide(true)]
        public double? Supplement_Client_Prix { get; set; }

        /// <summary>
        /// {d51690ef-f3e4-43ad-87d4-9dd91951f8b7|Supplement_Client_Libelle}
        /// </summary>
        [Hide(true)]
        public string Supplement_Client_Libelle { get; set; }

        /// <summary>
        /// {8cca5161-d853-4bed-a5e6-b8fe6a1784d4|Supplement_Fournisseur_Prix}
        /// </summary>
        [Hide(true)]
        public double? Supplement_Fournisseur_Prix { get; set; }

        /// <summary>
        /// {459ee8c7-850d-462c-91c5-1f41d09f6f11|Supplement_Fournisseur_Libelle}
        /// </summary>
        [Hide(true)]
        public string Supplement_Fournisseur_Libelle { get; set; }

        /// <summary>
        /// {664c9ba8-7e97-4e9f-b3f5-865e3ddbe276|Supplement_Transporteur_Prix}
        /// </summary>
        [Hide(true)]
        public double? Supplement_Transporteur_Prix { get; set; }

        /// <summary>
        /// {b49b9e23-94ae-4f5f-987e-db02c7e4f3ea|Supplement_Transporteur_Libelle}
        /// </summary>
        [Hide(true)]
        public string Supplement_Transporteur_Libelle { get; set; }

        /// <summary>
        /// {36ee5c0b-77d3-477a-b92c-665a44ae5923|Clos|Cloturé ?}
        /// </summary>
        [Title("Cloturé ?")]
        public bool Clos { get; set; }

        /// <summary>
        /// {1187a3a4-a991-46e5-822a-0fada43b3cec|Clos_Client}
        /// </summary>
        [Hide(true)]
        public bool? Clos_Client { get; set; }

        /// <summary>
        /// {65640dcb-0b47-405b-a863-e67258a6a9c5|Clos_Fournisseur}
        /// </summary>
        [Hide(true)]
        public bool? Clos_Fournisseur { get; set; }

        /// <summary>
        /// {5f13745e-421f-46dd-8b75-135b336f5c64|Clos_Transporteur}
        /// </summary>
        [Hide(true)]
        public bool? Clos_Transporteur { get; set; }

        /// <summary>
        /// {c1e11d44-f3bc-42c5-89a7-a34902de3da6|Date_Cloture}
        /// </summary>
        [Title("Date Cloture")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        [AlignmentFormat(AlignmentFormatValue.Center)]
        public DateTime? Date_Cloture { get; set; }

        /// <summary>
        /// {26b67dbc-aa9c-4a4a-90f2-a5c52d4be600|Date_Cloture_Client}
        /// </summary>
        [Title("Date Cloture Client")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        [AlignmentFormat(AlignmentFormatValue.Center)]
        public DateTime? Date_Cloture_Client { get; set; }

        /// <summary>
        /// {44c332e6-06d8-4aa3-80be-bf2559a8296a|Date_Deduction_Client}
        /// </summary>
        [Title("Date Déduction Client")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        [AlignmentFormat(AlignmentFormatValue.Center)]
        public DateTime? Date_Deduction_Client { get; set; }

        /// <summary>
        /// {d69313b7-336a-4936-b93e-732f8dc95ba5|Date_Remboursement_Client}
        /// </summary>
        [Title("Date Remboursement Client")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        [AlignmentFormat(AlignmentFormatValue.Center)]
        public DateTime? Date_Remboursement_Client { get; set; }

        /// <summary>
        /// {733f6d6d-a220-4d54-9f53-55fd1cc3c6c6|Montant_Deduction_Client}
        /// </summary>
        [Title("Montant Déduction Client")]
        [StringFormat(StringFormatStandard.MonetaireShort)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        public double? Montant_Deduction_Client { get; set; }

        /// <summary>
        /// {6790d399-d298-4043-9803-6bdec5b20a29|Montant_Remboursement_Client}
        /// </summary>
        [Title("Montant Remboursement Client")]
        [StringFormat(StringFormatStandard.MonetaireShort)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        public double? Montant_Remboursement_Client { get; set; }

        /// <summary>
        /// {e72c6fe7-0af5-43fa-821e-f806889fa945|Commentaire}
        /// </summary>
        [Hide(true)]
        public string Commentaire { get; set; }
        #endregion
    }
}
