/*
 * Records one evaluation of a Fournisseur. Integer scores are grouped by theme (Matiere,
 * Evaluation_Produit, Milieu, Main_Oeuvre, Methode, Materiel, Risque_Commercial, Transport), and
 * each theme has a free-text comment. The record also holds a final note, a complaint count, and
 * causes, comments and appreciation texts stored once per language. Only Envoye, Famille and
 * Note_Finale lack Hide(true); every other property carries it.
 */
using System;
using System.Linq;
using SelvoFen.Strings;
using SelvoFen.Attributes;
using SelvoFen.Strings.Enums;
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
    public class Fournisseur_Evaluation : EntityWithCreationInformations
    {
        /// <summary>
        /// A long with no null state, so if never set it holds 0.
        /// </summary>
        [Hide(true)]
        public long Fournisseur { get; set; }

        [Title("Envoyé")]
        public bool Envoye { get; set; }

        [Title("Articles")]
        public string Famille { get; set; }

        /// <summary>
        /// Etat is text, while Etat_Entreprise below is a number; the two are separate fields.
        /// </summary>
        [Hide(true)]
        public string Etat { get; set; }

        [Hide(true)]
        public long Etat_Entreprise { get; set; }

        /// <summary>
        /// Not nullable, so an unset date holds DateTime.MinValue rather than null.
        /// </summary>
        [Hide(true)]
        public DateTime Date_Evaluation { get; set; }

        /// <summary>
        /// Every score here and in the Evaluation_Produit, Milieu, Main_Oeuvre, Methode, Materiel,
        /// Risque_Commercial and Transport groups is int?. A null score is therefore distinct from
        /// a score of 0.
        /// </summary>
        [Hide(true)]
        public int? Matiere_Allergenes { get; set; }

        [Hide(true)]
        public int? Matiere_Contaminants_Chimiques { get; set; }

        [Hide(true)]
        public int? Matiere_Contaminants_MicroBio { get; set; }

        [Hide(true)]
        public int? Matiere_OGM { get; set; }

        [Hide(true)]
        public int? Matiere_Ionisation { get; set; }

        [Hide(true)]
        public int? Matiere_Fraude { get; set; }

        [Hide(true)]
        public string Matiere_Commentaire { get; set; }

        [Hide(true)]
        public int? Evaluation_Produit_NB_Reclas { get; set; }

        [Hide(true)]
        public int? Evaluation_Produit_Gravite_Reclas { get; set; }

        [Hide(true)]
        public string Evaluation_Produit_Commentaire { get; set; }

        [Hide(true)]
        public int? Milieu_Etude { get; set; }

        [Hide(true)]
        public string Milieu_Commentaire { get; set; }

        [Hide(true)]
        public int? Main_Oeuvre_Origine { get; set; }

        [Hide(true)]
        public int? Main_Oeuvre_Legislation { get; set; }

        [Hide(true)]
        public string Main_Oeuvre_Commentaire { get; set; }

        [Hide(true)]
        public int? Methode_Certification { get; set; }

        [Hide(true)]
        public string Methode_Commentaire { get; set; }

        [Hide(true)]
        public int? Materiel_Corps_Etrangers { get; set; }

        [Hide(true)]
        public string Materiel_Commentaire { get; set; }

        [Hide(true)]
        public int? Risque_Commercial_Financier { get; set; }

        [Hide(true)]
        public int? Risque_Commercial_Reactivite { get; set; }

        [Hide(true)]
        public int? Risque_Commercial_Taux_Reponse { get; set; }

        [Hide(true)]
        public int? Risque_Commercial_Disponibilite { get; set; }

        [Hide(true)]
        public string Risque_Commercial_Commentaire { get; set; }

        [Hide(true)]
        public int? Transport_Confirmation_Production { get; set; }

        [Hide(true)]
        public string Transport_Commentaire { get; set; }

        /// <summary>
        /// The caption comes from ResourceKeys rather than a literal string, and the Footer
        /// attribute asks for an average of this column. As a double?, a row may have no final note
        /// at all.
        /// </summary>
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Footer(FooterType.Average)]
        [Title(ResourceKeys.Model_Fournisseur_Evaluation_Note_Finale)]
        public double? Note_Finale { get; set; }

        /// <summary>
        /// Unlike the scores, the complaint count is a plain int and defaults to 0.
        /// </summary>
        [Hide(true)]
        public int Reclamations_Nombre { get; set; }

        /// <summary>
        /// These causes, the comments and each appreciation text below come as three string columns
        /// suffixed _Fr, _En and _Es.
        /// </summary>
        [Hide(true)]
        public string Reclamations_Causes_Fr { get; set; }

        [Hide(true)]
        public string Reclamations_Causes_En { get; set; }

        [Hide(true)]
        public string Reclamations_Causes_Es { get; set; }

        [Hide(true)]
        public string Reclamations_Commentaires_Fr { get; set; }

        [Hide(true)]
        public string Reclamations_Commentaires_En { get; set; }

        [Hide(true)]
        public string Reclamations_Commentaires_Es { get; set; }

        [Hide(true)]
        public string Appreciations_Qualite_Produit_Fr { get; set; }

        [Hide(true)]
        public string Appreciations_Qualite_Produit_En { get; set; }

        [Hide(true)]
        public string Appreciations_Qualite_Produit_Es { get; set; }

        [Hide(true)]
        public string Appreciations_Entente_Commerciale_Fr { get; set; }

        [Hide(true)]
        public string Appreciations_Entente_Commerciale_En { get; set; }

        [Hide(true)]
        public string Appreciations_Entente_Commerciale_Es { get; set; }

        [Hide(true)]
        public string Appreciations_Qualite_Documents_Fr { get; set; }

        [Hide(true)]
        public string Appreciations_Qualite_Documents_En { get; set; }

        [Hide(true)]
        public string Appreciations_Qualite_Documents_Es { get; set; }

        [Hide(true)]
        public string Relation_Logistique_Fr { get; set; }

        [Hide(true)]
        public string Relation_Logistique_En { get; set; }

        [Hide(true)]
        public string Relation_Logistique_Es { get; set; }

        /// <summary>
        /// A plain bool that defaults to false.
        /// </summary>
        [Hide(true)]
        public bool NewFournisseur { get; set; }

    }
}
