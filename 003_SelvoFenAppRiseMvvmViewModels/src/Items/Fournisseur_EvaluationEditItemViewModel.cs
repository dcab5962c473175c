/*
 * Edits one Fournisseur_Evaluation as a set of ReactiveUI VerificationFields. The Initialize
 * overrides (0, 1, 3 and 5) each call their base version first, then load lookup lists, map stored
 * scores back to options, wire reactions and set verification rules. Each scored criterion is a
 * pair: a *_Selected option tuple taken from List_Risques, List_Risques2 or List_AP, and an Int32?
 * score that a subscription fills from the tuple's Item1. Any score change reruns CalculNote, and
 * the total in Note_Finale picks Etat_Entreprise, which is copied onto the supplier after saving
 * when it differs. Choosing another Fournisseur reloads its articles, complaint data, Famille and
 * Etat, and two commands translate the French text fields into English or Spanish.
 */
using DynamicData;
using FluentFTP;
using FontAwesome.Sharp;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Helpers;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows;
using static SelvoFen.App.Rise.Mvvm.Verifications;
using Double = System.Double;
using String = System.String;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Item view model whose entity key is Identifiant, taken through the selector passed to the
    /// base constructor below.
    /// </summary>
    public class Fournisseur_EvaluationEditItemViewModel : ObservableEditItemViewModel<Fournisseur_Evaluation>
    {
        /// <summary>
        /// Both parameters default to null and go straight to the base, together with the x =&gt;
        /// x?.Identifiant key selector and the two title resource keys, one for creating and one
        /// for updating.
        /// </summary>
        public Fournisseur_EvaluationEditItemViewModel(Fournisseur_Evaluation item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Fournisseur_Evaluation_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Fournisseur_Evaluation_Edit_Title_Update, null, identifierFromAnotherModule)
        {
            // Every VerificationField is created here, before EndConstructor. The rest of the
            // class reads .Value on these fields without null checks (Date_Evaluation.Value.Year
            // in Initialize_0_LoadListsAsync, for one), so a field left out of this list would
            // throw a NullReferenceException the first time it is read.
            Identifiant = new();
            Fournisseur = new();
            Famille = new();
            Envoye = new();
            Etat = new();
            Etat_Entreprise = new();
            Date_Evaluation = new();
            Matiere_Allergenes_Selected = new();
            Matiere_Allergenes = new();
            Matiere_Contaminants_Chimiques_Selected = new();
            Matiere_Contaminants_Chimiques = new();
            Matiere_Contaminants_MicroBio_Selected = new();
            Matiere_Contaminants_MicroBio = new();
            Matiere_OGM_Selected = new();
            Matiere_OGM = new();
            Matiere_Ionisation_Selected = new();
            Matiere_Ionisation = new();
            Matiere_Fraude_Selected = new();
            Matiere_Fraude = new();
            Matiere_Commentaire = new();
            Evaluation_Produit_NB_Reclas_Selected = new();
            Evaluation_Produit_NB_Reclas = new();
            Evaluation_Produit_Gravite_Reclas_Selected = new();
            Evaluation_Produit_Gravite_Reclas = new();
            Evaluation_Produit_Commentaire = new();
            Milieu_Etude_Selected = new();
            Milieu_Etude = new();
            Milieu_Commentaire = new();
            Materiel_Corps_Etrangers_Selected = new();
            Materiel_Corps_Etrangers = new();
            Materiel_Commentaire = new();
            Main_Oeuvre_Origine_Selected = new();
            Main_Oeuvre_Origine = new();
            Main_Oeuvre_Legislation_Selected = new();
            Main_Oeuvre_Legislation = new();
            Main_Oeuvre_Commentaire = new();
            Methode_Certification_Selected = new();
            Methode_Certification = new();
            Methode_Commentaire = new();
            Risque_Commercial_Financier_Selected = new();
            Risque_Commercial_Financier = new();
            Risque_Commercial_Reactivite_Selected = new();
            Risque_Commercial_Reactivite = new();
            Risque_Commercial_Taux_Reponse_Selected = new();
            Risque_Commercial_Taux_Reponse = new();
            Risque_Commercial_Disponibilite_Selected = new();
            Risque_Commercial_Disponibilite = new();
            Risque_Commercial_Commentaire = new();
            Transport_Confirmation_Production_Selected = new();
            Transport_Confirmation_Production = new();
            Transport_Commentaire = new();
            Note_Finale = new();
            Reclamations_Nombre = new();
            Reclamations_Causes_Fr = new();
            Reclamations_Causes_En = new();
            Reclamations_Causes_Es = new();
            Reclamations_Commentaires_Fr = new();
            Reclamations_Commentaires_En = new();
            Reclamations_Commentaires_Es = new();
            Appreciations_Qualite_Produit_Fr = new();
            Appreciations_Qualite_Produit_En = new();
            Appreciations_Qualite_Produit_Es = new();
            Appreciations_Entente_Commerciale_Fr = new();
            Appreciations_Entente_Commerciale_En = new();
            Appreciations_Entente_Commerciale_Es = new();
            Appreciations_Qualite_Documents_Fr = new();
            Appreciations_Qualite_Documents_En = new();
            Appreciations_Qualite_Documents_Es = new();
            Relation_Logistique_Fr = new();
            Relation_Logistique_En = new();
            Relation_Logistique_Es = new();
            NewFournisseur = new();
            EndConstructor();
        }


        #region Verification Proeprties
        #region Identifiant
        private VerificationField<Int64> _Identifiant;
        [Reactive]
        public VerificationField<Int64> Identifiant
        {
            get { return _Identifiant; }
            set { this.RaiseAndSetIfChanged(ref _Identifiant, value); }
        }
        #endregion

        #region Fournisseur
        /// <summary>
        /// Holds the row picked from List_Fournisseur. Initialize_1_FKAsync sets it from the
        /// entity's Fournisseur key, and a later change reloads articles, complaints, Famille and
        /// Etat. It must be non-null to pass verification, and after a save its Etat_Entreprise is
        /// compared with the evaluated state.
        /// </summary>
        private VerificationField<Vue_Fournisseur_List> _Fournisseur;
        [Reactive]
        public VerificationField<Vue_Fournisseur_List> Fournisseur
        {
            get { return _Fournisseur; }
            set { this.RaiseAndSetIfChanged(ref _Fournisseur, value); }
        }
        #endregion

        #region Famille
        /// <summary>
        /// Filled whenever the supplier changes, from GetFamillesofFournisseurAsync for that
        /// supplier. A null result is stored as an empty string.
        /// </summary>
        private VerificationField<string> _Famille;
        [Reactive]
        public VerificationField<string> Famille
        {
            get { return _Famille; }
            set { this.RaiseAndSetIfChanged(ref _Famille, value); }
        }
        #endregion

        #region Envoye
        private VerificationField<bool> _Envoye;
        [Reactive]
        public VerificationField<bool> Envoye
        {
            get { return _Envoye; }
            set { this.RaiseAndSetIfChanged(ref _Envoye, value); }
        }
        #endregion

        #region Etat
        /// <summary>
        /// Filled whenever the supplier changes, from GetTypesTransportofFournisseurAsync. As with
        /// Famille, a null result is stored as an empty string.
        /// </summary>
        private VerificationField<string> _Etat;
        [Reactive]
        public VerificationField<string> Etat
        {
            get { return _Etat; }
            set { this.RaiseAndSetIfChanged(ref _Etat, value); }
        }
        #endregion

        #region Etat_Entreprise
        /// <summary>
        /// Derived from Note_Finale by the Initialize_3 subscription and chosen from
        /// List_Etat_Entreprise by Identifiant. It becomes null when the list has no entry with the
        /// computed id.
        /// </summary>
        private VerificationField<Vue_Etat_Entreprise_List> _Etat_Entreprise;
        [Reactive]
        public VerificationField<Vue_Etat_Entreprise_List> Etat_Entreprise
        {
            get { return _Etat_Entreprise; }
            set { this.RaiseAndSetIfChanged(ref _Etat_Entreprise, value); }
        }
        #endregion

        #region Date_Evaluation
        /// <summary>
        /// Its year picks the scale. A year of 2022 or earlier gives List_Risques2 the scores 125
        /// and 25 and an existing-supplier threshold of 301. A later year gives 250, 50 and 318.
        /// </summary>
        private VerificationField<DateTime> _Date_Evaluation;
        [Reactive]
        public VerificationField<DateTime> Date_Evaluation
        {
            get { return _Date_Evaluation; }
            set { this.RaiseAndSetIfChanged(ref _Date_Evaluation, value); }
        }
        #endregion

        #region Matiere_Allergenes
        /// <summary>
        /// Every criterion below repeats this pattern. The _Selected field holds the option tuple
        /// chosen from a list (Item1 is the score, Item2 the label), and the plain Int32? field
        /// holds only the score. Initialize_3_WhenAnyAsync copies tuple to score on every pick, and
        /// Initialize_1_FKAsync maps score back to tuple once.
        /// </summary>
        private VerificationField<Tuple<int?, string>> _Matiere_Allergenes_Selected;
        [Reactive]
        public VerificationField<Tuple<int?, string>> Matiere_Allergenes_Selected
        {
            get { return _Matiere_Allergenes_Selected; }
            set { this.RaiseAndSetIfChanged(ref _Matiere_Allergenes_Selected, value); }
        }


        /// <summary>
        /// Score read by CalculNote. While it is null, the lifted addition there leaves Note_Finale
        /// null.
        /// </summary>
        private VerificationField<Int32?> _Matiere_Allergenes;
        [Reactive]
        public VerificationField<Int32?> Matiere_Allergenes
        {
            get { return _Matiere_Allergenes; }
            set { this.RaiseAndSetIfChanged(ref _Matiere_Allergenes, value); }
        }
        #endregion
        #region Matiere_Contaminants_Chimiques
        /// <summary>
        /// Option from List_Risques, matched on Item1 when loading. Its Item1 is copied into
        /// Matiere_Contaminants_Chimiques.
        /// </summary>
        private VerificationField<Tuple<int?, string>> _Matiere_Contaminants_Chimiques_Selected;
        [Reactive]
        public VerificationField<Tuple<int?, string>> Matiere_Contaminants_Chimiques_Selected
        {
            get { return _Matiere_Contaminants_Chimiques_Selected; }
            set { this.RaiseAndSetIfChanged(ref _Matiere_Contaminants_Chimiques_Selected, value); }
        }


        private VerificationField<Int32?> _Matiere_Contaminants_Chimiques;
        [Reactive]
        public VerificationField<Int32?> Matiere_Contaminants_Chimiques
        {
            get { return _Matiere_Contaminants_Chimiques; }
            set { this.RaiseAndSetIfChanged(ref _Matiere_Contaminants_Chimiques, value); }
        }
        #endregion
        #region Matiere_Contaminants_MicroBio
        private VerificationField<Tuple<int?, string>> _Matiere_Contaminants_MicroBio_Selected;
        [Reactive]
        public VerificationField<Tuple<int?, string>> Matiere_Contaminants_MicroBio_Selected
        {
            get { return _Matiere_Contaminants_MicroBio_Selected; }
            set { this.RaiseAndSetIfChanged(ref _Matiere_Contaminants_MicroBio_Selected, value); }
        }


        private VerificationField<Int32?> _Matiere_Contaminants_MicroBio;
        [Reactive]
        public VerificationField<Int32?> Matiere_Contaminants_MicroBio
        {
            get { return _Matiere_Contaminants_MicroBio; }
            set { this.RaiseAndSetIfChanged(ref _Matiere_Contaminants_MicroBio, value); }
        }
        #endregion
        #region Matiere_OGM
        private VerificationField<Tuple<int?, string>> _Matiere_OGM_Selected;
        [Reactive]
        public VerificationField<Tuple<int?, string>> Matiere_OGM_Selected
        {
            get { return _Matiere_OGM_Selected; }
            set { this.RaiseAndSetIfChanged(ref _Matiere_OGM_Selected, value); }
        }


        private VerificationField<Int32?> _Matiere_OGM;
        [Reactive]
        public VerificationField<Int32?> Matiere_OGM
        {
            get { return _Matiere_OGM; }
            set { this.RaiseAndSetIfChanged(ref _Matiere_OGM, value); }
        }
        #endregion
        #region Matiere_Ionisation
        private VerificationField<Tuple<int?, string>> _Matiere_Ionisation_Selected;
        [Reactive]
        public VerificationField<Tuple<int?, string>> Matiere_Ionisation_Selected
        {
            get { return _Matiere_Ionisation_Selected; }
            set { this.RaiseAndSetIfChanged(ref _Matiere_Ionisation_Selected, value); }
        }


        private VerificationField<Int32?> _Matiere_Ionisation;
        [Reactive]
        public VerificationField<Int32?> Matiere_Ionisation
        {
            get { return _Matiere_Ionisation; }
            set { this.RaiseAndSetIfChanged(ref _Matiere_Ionisation, value); }
        }
        #endregion
        #region Matiere_Fraude
        private VerificationField<Tuple<int?, string>> _Matiere_Fraude_Selected;
        [Reactive]
        public VerificationField<Tuple<int?, string>> Matiere_Fraude_Selected
        {
            get { return _Matiere_Fraude_Selected; }
            set { this.RaiseAndSetIfChanged(ref _Matiere_Fraude_Selected, value); }
        }


        private VerificationField<Int32?> _Matiere_Fraude;
        [Reactive]
        public VerificationField<Int32?> Matiere_Fraude
        {
            get { return _Matiere_Fraude; }
            set { this.RaiseAndSetIfChanged(ref _Matiere_Fraude, value); }
        }
        #endregion
        #region Matiere_Commentaire
        private VerificationField<string> _Matiere_Commentaire;
        [Reactive]
        public VerificationField<string> Matiere_Commentaire
        {
            get { return _Matiere_Commentaire; }
            set { this.RaiseAndSetIfChanged(ref _Matiere_Commentaire, value); }
        }
        #endregion
        #region Evaluation_Produit_NB_Reclas
        /// <summary>
        /// Chosen from List_Risques2, whose Fort and Moyen scores depend on the evaluation year.
        /// CalculNote counts the score only when NewFournisseur.Value is false.
        /// </summary>
        private VerificationField<Tuple<int?, string>> _Evaluation_Produit_NB_Reclas_Selected;
        [Reactive]
        public VerificationField<Tuple<int?, string>> Evaluation_Produit_NB_Reclas_Selected
        {
            get { return _Evaluation_Produit_NB_Reclas_Selected; }
            set { this.RaiseAndSetIfChanged(ref _Evaluation_Produit_NB_Reclas_Selected, value); }
        }


        private VerificationField<Int32?> _Evaluation_Produit_NB_Reclas;
        [Reactive]
        public VerificationField<Int32?> Evaluation_Produit_NB_Reclas
        {
            get { return _Evaluation_Produit_NB_Reclas; }
            set { this.RaiseAndSetIfChanged(ref _Evaluation_Produit_NB_Reclas, value); }
        }
        #endregion
        #region Evaluation_Produit_Gravite_Reclas
        /// <summary>
        /// Also chosen from List_Risques2. Like the complaint count, it is dropped from the total
        /// for a new supplier.
        /// </summary>
        private VerificationField<Tuple<int?, string>> _Evaluation_Produit_Gravite_Reclas_Selected;
        [Reactive]
        public VerificationField<Tuple<int?, string>> Evaluation_Produit_Gravite_Reclas_Selected
        {
            get { return _Evaluation_Produit_Gravite_Reclas_Selected; }
            set { this.RaiseAndSetIfChanged(ref _Evaluation_Produit_Gravite_Reclas_Selected, value); }
        }


        private VerificationField<Int32?> _Evaluation_Produit_Gravite_Reclas;
        [Reactive]
        public VerificationField<Int32?> Evaluation_Produit_Gravite_Reclas
        {
            get { return _Evaluation_Produit_Gravite_Reclas; }
            set { this.RaiseAndSetIfChanged(ref _Evaluation_Produit_Gravite_Reclas, value); }
        }
        #endregion
        #region Evaluation_Produit_Commentaire
        private VerificationField<string> _Evaluation_Produit_Commentaire;
        [Reactive]
        public VerificationField<string> Evaluation_Produit_Commentaire
        {
            get { return _Evaluation_Produit_Commentaire; }
            set { this.RaiseAndSetIfChanged(ref _Evaluation_Produit_Commentaire, value); }
        }
        #endregion
        #region Milieu_Etude
        /// <summary>
        /// Chosen from List_AP, one of only two criteria that use that list;
        /// Methode_Certification_Selected is the other.
        /// </summary>
        private VerificationField<Tuple<int?, string>> _Milieu_Etude_Selected;
        [Reactive]
        public VerificationField<Tuple<int?, string>> Milieu_Etude_Selected
        {
            get { return _Milieu_Etude_Selected; }
            set { this.RaiseAndSetIfChanged(ref _Milieu_Etude_Selected, value); }
        }


        private VerificationField<Int32?> _Milieu_Etude;
        [Reactive]
        public VerificationField<Int32?> Milieu_Etude
        {
            get { return _Milieu_Etude; }
            set { this.RaiseAndSetIfChanged(ref _Milieu_Etude, value); }
        }
        #endregion
        #region Milieu_Commentaire
        private VerificationField<string> _Milieu_Commentaire;
        [Reactive]
        public VerificationField<string> Milieu_Commentaire
        {
            get { return _Milieu_Commentaire; }
            set { this.RaiseAndSetIfChanged(ref _Milieu_Commentaire, value); }
        }
        #endregion
        #region Materiel_Corps_Etrangers
        private VerificationField<Tuple<int?, string>> _Materiel_Corps_Etrangers_Selected;
        [Reactive]
        public VerificationField<Tuple<int?, string>> Materiel_Corps_Etrangers_Selected
        {
            get { return _Materiel_Corps_Etrangers_Selected; }
            set { this.RaiseAndSetIfChanged(ref _Materiel_Corps_Etrangers_Selected, value); }
        }


        private VerificationField<Int32?> _Materiel_Corps_Etrangers;
        [Reactive]
        public VerificationField<Int32?> Materiel_Corps_Etrangers
        {
            get { return _Materiel_Corps_Etrangers; }
            set { this.RaiseAndSetIfChanged(ref _Materiel_Corps_Etrangers, value); }
        }
        #endregion
        #region Materiel_Commentaire
        private VerificationField<string> _Materiel_Commentaire;
        [Reactive]
        public VerificationField<string> Materiel_Commentaire
        {
            get { return _Materiel_Commentaire; }
            set { this.RaiseAndSetIfChanged(ref _Materiel_Commentaire, value); }
        }
        #endregion
        #region Main_Oeuvre_Origine
        private VerificationField<Tuple<int?, string>> _Main_Oeuvre_Origine_Selected;
        [Reactive]
        public VerificationField<Tuple<int?, string>> Main_Oeuvre_Origine_Selected
        {
            get { return _Main_Oeuvre_Origine_Selected; }
            set { this.RaiseAndSetIfChanged(ref _Main_Oeuvre_Origine_Selected, value); }
        }


        private VerificationField<Int32?> _Main_Oeuvre_Origine;
        [Reactive]
        public VerificationField<Int32?> Main_Oeuvre_Origine
        {
            get { return _Main_Oeuvre_Origine; }
            set { this.RaiseAndSetIfChanged(ref _Main_Oeuvre_Origine, value); }
        }
        #endregion
        #region Main_Oeuvre_Legislation
        private VerificationField<Tuple<int?, string>> _Main_Oeuvre_Legislation_Selected;
        [Reactive]
        public VerificationField<Tuple<int?, string>> Main_Oeuvre_Legislation_Selected
        {
            get { return _Main_Oeuvre_Legislation_Selected; }
            set { this.RaiseAndSetIfChanged(ref _Main_Oeuvre_Legislation_Selected, value); }
        }


        private VerificationField<Int32?> _Main_Oeuvre_Legislation;
        [Reactive]
        public VerificationField<Int32?> Main_Oeuvre_Legislation
        {
            get { return _Main_Oeuvre_Legislation; }
            set { this.RaiseAndSetIfChanged(ref _Main_Oeuvre_Legislation, value); }
        }
        #endregion
        #region Main_Oeuvre_Commentaire
        private VerificationField<string> _Main_Oeuvre_Commentaire;
        [Reactive]
        public VerificationField<string> Main_Oeuvre_Commentaire
        {
            get { return _Main_Oeuvre_Commentaire; }
            set { this.RaiseAndSetIfChanged(ref _Main_Oeuvre_Commentaire, value); }
        }
        #endregion
        #region Methode_Certification
        /// <summary>
        /// Chosen from List_AP. Its score counts in the total for new and existing suppliers alike.
        /// </summary>
        private VerificationField<Tuple<int?, string>> _Methode_Certification_Selected;
        [Reactive]
        public VerificationField<Tuple<int?, string>> Methode_Certification_Selected
        {
            get { return _Methode_Certification_Selected; }
            set { this.RaiseAndSetIfChanged(ref _Methode_Certification_Selected, value); }
        }


        private VerificationField<Int32?> _Methode_Certification;
        [Reactive]
        public VerificationField<Int32?> Methode_Certification
        {
            get { return _Methode_Certification; }
            set { this.RaiseAndSetIfChanged(ref _Methode_Certification, value); }
        }
        #endregion
        #region Methode_Commentaire
        private VerificationField<string> _Methode_Commentaire;
        [Reactive]
        public VerificationField<string> Methode_Commentaire
        {
            get { return _Methode_Commentaire; }
            set { this.RaiseAndSetIfChanged(ref _Methode_Commentaire, value); }
        }
        #endregion
        #region Risque_Commercial_Financier
        /// <summary>
        /// First of the four Risque_Commercial criteria. All four are chosen from List_Risques2 and
        /// all are dropped from the total when NewFournisseur.Value is true.
        /// </summary>
        private VerificationField<Tuple<int?, string>> _Risque_Commercial_Financier_Selected;
        [Reactive]
        public VerificationField<Tuple<int?, string>> Risque_Commercial_Financier_Selected
        {
            get { return _Risque_Commercial_Financier_Selected; }
            set { this.RaiseAndSetIfChanged(ref _Risque_Commercial_Financier_Selected, value); }
        }


        private VerificationField<Int32?> _Risque_Commercial_Financier;
        [Reactive]
        public VerificationField<Int32?> Risque_Commercial_Financier
        {
            get { return _Risque_Commercial_Financier; }
            set { this.RaiseAndSetIfChanged(ref _Risque_Commercial_Financier, value); }
        }
        #endregion
        #region Risque_Commercial_Reactivite
        private VerificationField<Tuple<int?, string>> _Risque_Commercial_Reactivite_Selected;
        [Reactive]
        public VerificationField<Tuple<int?, string>> Risque_Commercial_Reactivite_Selected
        {
            get { return _Risque_Commercial_Reactivite_Selected; }
            set { this.RaiseAndSetIfChanged(ref _Risque_Commercial_Reactivite_Selected, value); }
        }


        private VerificationField<Int32?> _Risque_Commercial_Reactivite;
        [Reactive]
        public VerificationField<Int32?> Risque_Commercial_Reactivite
        {
            get { return _Risque_Commercial_Reactivite; }
            set { this.RaiseAndSetIfChanged(ref _Risque_Commercial_Reactivite, value); }
        }
        #endregion
        #region Risque_Commercial_Taux_Reponse
        private VerificationField<Tuple<int?, string>> _Risque_Commercial_Taux_Reponse_Selected;
        [Reactive]
        public VerificationField<Tuple<int?, string>> Risque_Commercial_Taux_Reponse_Selected
        {
            get { return _Risque_Commercial_Taux_Reponse_Selected; }
            set { this.RaiseAndSetIfChanged(ref _Risque_Commercial_Taux_Reponse_Selected, value); }
        }


        private VerificationField<Int32?> _Risque_Commercial_Taux_Reponse;
        [Reactive]
        public VerificationField<Int32?> Risque_Commercial_Taux_Reponse
        {
            get { return _Risque_Commercial_Taux_Reponse; }
            set { this.RaiseAndSetIfChanged(ref _Risque_Commercial_Taux_Reponse, value); }
        }
        #endregion
        #region Risque_Commercial_Disponibilite
        private VerificationField<Tuple<int?, string>> _Risque_Commercial_Disponibilite_Selected;
        [Reactive]
        public VerificationField<Tuple<int?, string>> Risque_Commercial_Disponibilite_Selected
        {
            get { return _Risque_Commercial_Disponibilite_Selected; }
            set { this.RaiseAndSetIfChanged(ref _Risque_Commercial_Disponibilite_Selected, value); }
        }


        private VerificationField<Int32?> _Risque_Commercial_Disponibilite;
        [Reactive]
        public VerificationField<Int32?> Risque_Commercial_Disponibilite
        {
            get { return _Risque_Commercial_Disponibilite; }
            set { this.RaiseAndSetIfChanged(ref _Risque_Commercial_Disponibilite, value); }
        }
        #endregion
        #region Risque_Commercial_Commentaire
        private VerificationField<string> _Risque_Commercial_Commentaire;
        [Reactive]
        public VerificationField<string> Risque_Commercial_Commentaire
        {
            get { return _Risque_Commercial_Commentaire; }
            set { this.RaiseAndSetIfChanged(ref _Risque_Commercial_Commentaire, value); }
        }
        #endregion
        #region Transport_Confirmation_Production
        /// <summary>
        /// Chosen from List_Risques2 and, like the Risque_Commercial scores, counted only for an
        /// existing supplier.
        /// </summary>
        private VerificationField<Tuple<int?, string>> _Transport_Confirmation_Production_Selected;
        [Reactive]
        public VerificationField<Tuple<int?, string>> Transport_Confirmation_Production_Selected
        {
            get { return _Transport_Confirmation_Production_Selected; }
            set { this.RaiseAndSetIfChanged(ref _Transport_Confirmation_Production_Selected, value); }
        }


        private VerificationField<Int32?> _Transport_Confirmation_Production;
        [Reactive]
        public VerificationField<Int32?> Transport_Confirmation_Production
        {
            get { return _Transport_Confirmation_Production; }
            set { this.RaiseAndSetIfChanged(ref _Transport_Confirmation_Production, value); }
        }
        #endregion
        #region Transport_Commentaire
        private VerificationField<string> _Transport_Commentaire;
        [Reactive]
        public VerificationField<string> Transport_Commentaire
        {
            get { return _Transport_Commentaire; }
            set { this.RaiseAndSetIfChanged(ref _Transport_Commentaire, value); }
        }
        #endregion
        #region Note_Finale
        /// <summary>
        /// Total written by CalculNote. It stays null while any criterion counted for the current
        /// NewFournisseur setting is unrated. Each non-null change recomputes Etat_Entreprise.
        /// </summary>
        private VerificationField<Double?> _Note_Finale;
        [Reactive]
        public VerificationField<Double?> Note_Finale
        {
            get { return _Note_Finale; }
            set { this.RaiseAndSetIfChanged(ref _Note_Finale, value); }
        }
        #endregion
        #region Reclamations_Nombre
        /// <summary>
        /// Set on supplier change from GetCountItems_of_FournisseurN_1Async, using id 0 when no
        /// supplier is chosen.
        /// </summary>
        private VerificationField<int> _Reclamations_Nombre;
        [Reactive]
        public VerificationField<int> Reclamations_Nombre
        {
            get { return _Reclamations_Nombre; }
            set { this.RaiseAndSetIfChanged(ref _Reclamations_Nombre, value); }
        }
        #endregion
        #region Reclamations_Causes_Fr
        /// <summary>
        /// Newline-joined complaint causes of the chosen supplier, rebuilt on each supplier change.
        /// It is the French source that both translation commands read.
        /// </summary>
        private VerificationField<string> _Reclamations_Causes_Fr;
        [Reactive]
        public VerificationField<string> Reclamations_Causes_Fr
        {
            get { return _Reclamations_Causes_Fr; }
            set { this.RaiseAndSetIfChanged(ref _Reclamations_Causes_Fr, value); }
        }
        #endregion
        #region Reclamations_Causes_En
        /// <summary>
        /// Overwritten by GenererTraductionEnAsync with the English translation of
        /// Reclamations_Causes_Fr.
        /// </summary>
        private VerificationField<string> _Reclamations_Causes_En;
        [Reactive]
        public VerificationField<string> Reclamations_Causes_En
        {
            get { return _Reclamations_Causes_En; }
            set { this.RaiseAndSetIfChanged(ref _Reclamations_Causes_En, value); }
        }
        #endregion
        #region Reclamations_Causes_Es
        /// <summary>
        /// Overwritten by GenererTraductionEsAsync with the Spanish translation of
        /// Reclamations_Causes_Fr.
        /// </summary>
        private VerificationField<string> _Reclamations_Causes_Es;
        [Reactive]
        public VerificationField<string> Reclamations_Causes_Es
        {
            get { return _Reclamations_Causes_Es; }
            set { this.RaiseAndSetIfChanged(ref _Reclamations_Causes_Es, value); }
        }
        #endregion
        #region Reclamations_Commentaires_Fr
        /// <summary>
        /// French source text for the Reclamations_Commentaires_En and _Es fields. It is only read
        /// here, never written.
        /// </summary>
        private VerificationField<string> _Reclamations_Commentaires_Fr;
        [Reactive]
        public VerificationField<string> Reclamations_Commentaires_Fr
        {
            get { return _Reclamations_Commentaires_Fr; }
            set { this.RaiseAndSetIfChanged(ref _Reclamations_Commentaires_Fr, value); }
        }
        #endregion
        #region Reclamations_Commentaires_En
        private VerificationField<string> _Reclamations_Commentaires_En;
        [Reactive]
        public VerificationField<string> Reclamations_Commentaires_En
        {
            get { return _Reclamations_Commentaires_En; }
            set { this.RaiseAndSetIfChanged(ref _Reclamations_Commentaires_En, value); }
        }
        #endregion
        #region Reclamations_Commentaires_Es
        private VerificationField<string> _Reclamations_Commentaires_Es;
        [Reactive]
        public VerificationField<string> Reclamations_Commentaires_Es
        {
            get { return _Reclamations_Commentaires_Es; }
            set { this.RaiseAndSetIfChanged(ref _Reclamations_Commentaires_Es, value); }
        }
        #endregion
        #region Appreciations_Qualite_Produit_Fr
        /// <summary>
        /// French source for the _En and _Es appreciation fields below. The same Fr-to-En/Es
        /// relation holds for Entente_Commerciale, Qualite_Documents and Relation_Logistique.
        /// </summary>
        private VerificationField<string> _Appreciations_Qualite_Produit_Fr;
        [Reactive]
        public VerificationField<string> Appreciations_Qualite_Produit_Fr
        {
            get { return _Appreciations_Qualite_Produit_Fr; }
            set { this.RaiseAndSetIfChanged(ref _Appreciations_Qualite_Produit_Fr, value); }
        }
        #endregion
        #region Appreciations_Qualite_Produit_En
        private VerificationField<string> _Appreciations_Qualite_Produit_En;
        [Reactive]
        public VerificationField<string> Appreciations_Qualite_Produit_En
        {
            get { return _Appreciations_Qualite_Produit_En; }
            set { this.RaiseAndSetIfChanged(ref _Appreciations_Qualite_Produit_En, value); }
        }
        #endregion
        #region Appreciations_Qualite_Produit_Es
        private VerificationField<string> _Appreciations_Qualite_Produit_Es;
        [Reactive]
        public VerificationField<string> Appreciations_Qualite_Produit_Es
        {
            get { return _Appreciations_Qualite_Produit_Es; }
            set { this.RaiseAndSetIfChanged(ref _Appreciations_Qualite_Produit_Es, value); }
        }
        #endregion
        #region Appreciations_Entente_Commerciale_Fr
        private VerificationField<string> _Appreciations_Entente_Commerciale_Fr;
        [Reactive]
        public VerificationField<string> Appreciations_Entente_Commerciale_Fr
        {
            get { return _Appreciations_Entente_Commerciale_Fr; }
            set { this.RaiseAndSetIfChanged(ref _Appreciations_Entente_Commerciale_Fr, value); }
        }
        #endregion
        #region Appreciations_Entente_Commerciale_En
        private VerificationField<string> _Appreciations_Entente_Commerciale_En;
        [Reactive]
        public VerificationField<string> Appreciations_Entente_Commerciale_En
        {
            get { return _Appreciations_Entente_Commerciale_En; }
            set { this.RaiseAndSetIfChanged(ref _Appreciations_Entente_Commerciale_En, value); }
        }
        #endregion
        #region Appreciations_Entente_Commerciale_Es
        private VerificationField<string> _Appreciations_Entente_Commerciale_Es;
        [Reactive]
        public VerificationField<string> Appreciations_Entente_Commerciale_Es
        {
            get { return _Appreciations_Entente_Commerciale_Es; }
            set { this.RaiseAndSetIfChanged(ref _Appreciations_Entente_Commerciale_Es, value); }
        }
        #endregion
        #region Appreciations_Qualite_Documents_Fr
        private VerificationField<string> _Appreciations_Qualite_Documents_Fr;
        [Reactive]
        public VerificationField<string> Appreciations_Qualite_Documents_Fr
        {
            get { return _Appreciations_Qualite_Documents_Fr; }
            set { this.RaiseAndSetIfChanged(ref _Appreciations_Qualite_Documents_Fr, value); }
        }
        #endregion
        #region Appreciations_Qualite_Documents_En
        private VerificationField<string> _Appreciations_Qualite_Documents_En;
        [Reactive]
        public VerificationField<string> Appreciations_Qualite_Documents_En
        {
            get { return _Appreciations_Qualite_Documents_En; }
            set { this.RaiseAndSetIfChanged(ref _Appreciations_Qualite_Documents_En, value); }
        }
        #endregion
        #region Appreciations_Qualite_Documents_Es
        private VerificationField<string> _Appreciations_Qualite_Documents_Es;
        [Reactive]
        public VerificationField<string> Appreciations_Qualite_Documents_Es
        {
            get { return _Appreciations_Qualite_Documents_Es; }
            set { this.RaiseAndSetIfChanged(ref _Appreciations_Qualite_Documents_Es, value); }
        }
        #endregion
        #region Relation_Logistique_Fr
        private VerificationField<string> _Relation_Logistique_Fr;
        [Reactive]
        public VerificationField<string> Relation_Logistique_Fr
        {
            get { return _Relation_Logistique_Fr; }
            set { this.RaiseAndSetIfChanged(ref _Relation_Logistique_Fr, value); }
        }
        #endregion
        #region Relation_Logistique_En
        private VerificationField<string> _Relation_Logistique_En;
        [Reactive]
        public VerificationField<string> Relation_Logistique_En
        {
            get { return _Relation_Logistique_En; }
            set { this.RaiseAndSetIfChanged(ref _Relation_Logistique_En, value); }
        }
        #endregion
        #region Relation_Logistique_Es
        private VerificationField<string> _Relation_Logistique_Es;
        [Reactive]
        public VerificationField<string> Relation_Logistique_Es
        {
            get { return _Relation_Logistique_Es; }
            set { this.RaiseAndSetIfChanged(ref _Relation_Logistique_Es, value); }
        }
        #endregion
        #region NewFournisseur
        /// <summary>
        /// When Value is true, CalculNote drops seven criteria, and the Etat_Entreprise rule
        /// switches to the 194 threshold with states 6 and 5. Its change also reruns CalculNote
        /// through the last score group.
        /// </summary>
        private VerificationField<bool> _NewFournisseur;
        [Reactive]
        public VerificationField<bool> NewFournisseur
        {
            get { return _NewFournisseur; }
            set { this.RaiseAndSetIfChanged(ref _NewFournisseur, value); }
        }
        #endregion
        #endregion

        #region Lists

        #region List_Risques
        /// <summary>
        /// Option list for nine criteria: the six Matiere scores, both Main_Oeuvre scores and
        /// Materiel_Corps_Etrangers. Initialize_1_FKAsync matches stored scores against its Item1
        /// values.
        /// </summary>
        private List<Tuple<int?, string>> _list_Risques;
        [Reactive]
        public List<Tuple<int?, string>> List_Risques
        {
            get { return _list_Risques; }
            set { this.RaiseAndSetIfChanged(ref _list_Risques, value); }
        }
        #endregion

        #region List_AP
        /// <summary>
        /// Option list for Milieu_Etude and Methode_Certification only.
        /// </summary>
        private List<Tuple<int?, string>> _list_AP;
        [Reactive]
        public List<Tuple<int?, string>> List_AP
        {
            get { return _list_AP; }
            set { this.RaiseAndSetIfChanged(ref _list_AP, value); }
        }
        #endregion

        #region List_Risques2
        /// <summary>
        /// Option list for seven criteria: the two Evaluation_Produit complaint scores, the four
        /// Risque_Commercial scores and Transport_Confirmation_Production. These are exactly the
        /// seven that CalculNote drops for a new supplier. The list is rebuilt from Date_Evaluation
        /// in Initialize_0 and on every date change.
        /// </summary>
        private List<Tuple<int?, string>> _list_Risques2;
        [Reactive]
        public List<Tuple<int?, string>> List_Risques2
        {
            get { return _list_Risques2; }
            set { this.RaiseAndSetIfChanged(ref _list_Risques2, value); }
        }
        #endregion

        #region List_Fournisseur
        /// <summary>
        /// Loaded by a task queued in Initialize_0_LoadListsAsync. Initialize_1_FKAsync searches it
        /// by Identifiant to set Fournisseur.Value.
        /// </summary>
        private List<Vue_Fournisseur_List> _list_Fournisseur;
        [Reactive]
        public List<Vue_Fournisseur_List> List_Fournisseur
        {
            get { return _list_Fournisseur; }
            set { this.RaiseAndSetIfChanged(ref _list_Fournisseur, value); }
        }
        #endregion

        #region List_Article
        /// <summary>
        /// Articles whose Fournisseur equals the chosen supplier's id. It is reloaded in full from
        /// the data store and filtered again each time the supplier changes.
        /// </summary>
        private List<Vue_Article_List_Light> _list_Article;
        [Reactive]
        public List<Vue_Article_List_Light> List_Article
        {
            get { return _list_Article; }
            set { this.RaiseAndSetIfChanged(ref _list_Article, value); }
        }
        #endregion

        #region List_Etat_Entreprise
        /// <summary>
        /// Lookup for Etat_Entreprise, searched by Identifiant both when loading and when
        /// Note_Finale changes.
        /// </summary>
        private List<Vue_Etat_Entreprise_List> _list_Etat_Entreprise;
        [Reactive]
        public List<Vue_Etat_Entreprise_List> List_Etat_Entreprise
        {
            get { return _list_Etat_Entreprise; }
            set { this.RaiseAndSetIfChanged(ref _list_Etat_Entreprise, value); }
        }
        #endregion



        #region MappedInformation_Amelioration_Continue

        /// <summary>
        /// Text listing the Amelioration_Continue items linked to this evaluation, or an empty
        /// string when there are none.
        /// </summary>
        private string _MappedInformation_Amelioration_Continue;
        [Reactive]
        public string MappedInformation_Amelioration_Continue
        {
            get { return _MappedInformation_Amelioration_Continue; }
            set { this.RaiseAndSetIfChanged(ref _MappedInformation_Amelioration_Continue, value); }
        }
        #endregion

        #endregion





        #region Commands

        #region GenererTraductionEnCommand

        /// <summary>
        /// Created by InitializeGenererTraductionEnCommand, which InitializeMoreCommands calls. The
        /// private setter keeps it from being replaced outside this class.
        /// </summary>
        public ReactiveCommand<object, Unit> GenererTraductionEnCommand { get; private set; }
        /// <summary> Handles the <see cref="GenererTraductionEnCommand"/> action. </summary>
        /// <param name="sender"> The command sender. </param>
        private async void GenererTraductionEnCommandAsync(object sender)
        {
            await GenererTraductionEnAsync();
        }


        private void InitializeGenererTraductionEnCommand()
        {
            this.GenererTraductionEnCommand = Command.Create<object>(this.GenererTraductionEnCommandAsync, this);
        }
        #endregion

        #region GenererTraductionEsCommand

        /// <summary>
        /// Spanish counterpart of GenererTraductionEnCommand, created the same way.
        /// </summary>
        public ReactiveCommand<object, Unit> GenererTraductionEsCommand { get; private set; }
        /// <summary> Handles the <see cref="GenererTraductionEsCommand"/> action. </summary>
        /// <param name="sender"> The command sender. </param>
        private async void GenererTraductionEsCommandAsync(object sender)
        {
            await GenererTraductionEsAsync();
        }


        private void InitializeGenererTraductionEsCommand()
        {
            this.GenererTraductionEsCommand = Command.Create<object>(this.GenererTraductionEsCommandAsync, this);
        }
        #endregion

        #endregion

        #region BoolProperties

        #region IsExpanded
        /// <summary>
        /// Driven by the NewFournisseur subscription in Initialize_3_WhenAnyAsync, which sets it to
        /// the inverse of NewFournisseur.Value.
        /// </summary>
        private bool _IsExpanded;
        [Reactive]
        public bool IsExpanded
        {
            get { return _IsExpanded; }
            set { this.RaiseAndSetIfChanged(ref _IsExpanded, value); }
        }
        #endregion

        #endregion











        /// <summary>
        /// The base commands are initialised first, then the two translation commands.
        /// </summary>
        protected override void InitializeMoreCommands()
        {
            base.InitializeMoreCommands();
            InitializeGenererTraductionEnCommand();
            InitializeGenererTraductionEsCommand();
        }




        // Initialize_0_LoadLists
        public override async Task Initialize_0_LoadListsAsync()
        {
            // Base lists are loaded first. The fixed List_Risques2 built below does not depend on
            // any loaded list.
            await base.Initialize_0_LoadListsAsync();
            #region Note

            // Each loader is passed to AddLoadListTask as a lambda rather than awaited here, so
            // this method does not itself wait for the three lists.
            AddLoadListTask(async () =>
            {
                List_Fournisseur = (await DataAccessService.Current.FournisseurDataStore.GetViewItemsAsync()).ToList();
            });

            AddLoadListTask(async () =>
            {
                // Keeps only articles whose Fournisseur equals AssociatedItem?.Fournisseur. With
                // no AssociatedItem, the comparison is made against null.
                List_Article = (await DataAccessService.Current.ArticleDataStore.GetLightItemsAsync()).Where(a => a.Fournisseur == AssociatedItem?.Fournisseur).ToList();
            });
            AddLoadListTask(async () =>
            {
                List_Etat_Entreprise = (await DataAccessService.Current.Etat_EntrepriseDataStore.GetViewItemsAsync()).ToList();
            });



            // The first entry (null, empty label) is the "not rated" option. A null score matches
            // it in Initialize_1_FKAsync, and choosing it puts null into the score, which keeps
            // Note_Finale null.
            List_Risques2 = new List<Tuple<int?, string>>() { new Tuple<int?, string>(null, String.Empty) };
            // Example: with a 2023 date the list is (null,""), (250,"Fort"), (50,"Moyen"),
            // (1,"Faible"). With a 2022 date, Fort is 125 and Moyen is 25. The year is read from
            // Date_Evaluation.Value as it stands when this runs.
            List_Risques2.Add(new Tuple<int?, string>((Date_Evaluation.Value.Year <= 2022 ? 125 : 250), "Fort"));
            List_Risques2.Add(new Tuple<int?, string>((Date_Evaluation.Value.Year <= 2022 ? 25 : 50), "Moyen"));
            List_Risques2.Add(new Tuple<int?, string>(1, "Faible"));

            #endregion
        }

        // Initialize_1_FK
        public override async Task Initialize_1_FKAsync(Fournisseur_Evaluation item)
        {
            // Base foreign-key mapping runs first. The lookups below search List_Fournisseur and
            // List_Etat_Entreprise, so those lists must already be loaded.
            await base.Initialize_1_FKAsync(item);
            #region Note

            // When no row has this key, FirstOrDefault returns null. A null item makes the
            // comparison item?.Fournisseur evaluate to null.
            Fournisseur.Value = List_Fournisseur.FirstOrDefault(x => x.Identifiant == item?.Fournisseur);
            Etat_Entreprise.Value = List_Etat_Entreprise.FirstOrDefault(x => x.Identifiant == item?.Etat_Entreprise);
            // A missing item queries with id 0.
            var amc = await DataAccessService.Current.Amelioration_ContinueDataStore.GetItemsOfEvaluation_FournisseurAsync(item?.Identifiant ?? 0);
            // The Any check is required: Aggregate without a seed throws InvalidOperationException
            // on an empty sequence.
            if (amc.Any())
            {
                // Example: ids 12, 15 and 20 give "12 Amélioration Continue N°15 Amélioration
                // Continue N°20". The first id has no prefix because it becomes the initial
                // accumulator.
                MappedInformation_Amelioration_Continue = amc?.Select(ac => ac.Identifiant.ToString()).Aggregate((concat, str) => concat + " Amélioration Continue N°" + str);
            }
            else
            {
                MappedInformation_Amelioration_Continue = String.Empty;
            }
            #endregion
            #region Note

            // Each stored score is turned back into its option by matching Item1. A score with no
            // matching option gives null. Example: in 2023, a stored 125 is not among (null, 250,
            // 50, 1) in List_Risques2, so that selection comes back null.
            Matiere_Allergenes_Selected.Value = List_Risques.FirstOrDefault(r => r.Item1 == Matiere_Allergenes.Value);
            Matiere_Contaminants_Chimiques_Selected.Value = List_Risques.FirstOrDefault(r => r.Item1 == Matiere_Contaminants_Chimiques.Value);
            Matiere_Contaminants_MicroBio_Selected.Value = List_Risques.FirstOrDefault(r => r.Item1 == Matiere_Contaminants_MicroBio.Value);
            Matiere_OGM_Selected.Value = List_Risques.FirstOrDefault(r => r.Item1 == Matiere_OGM.Value);
            Matiere_Ionisation_Selected.Value = List_Risques.FirstOrDefault(r => r.Item1 == Matiere_Ionisation.Value);
            Matiere_Fraude_Selected.Value = List_Risques.FirstOrDefault(r => r.Item1 == Matiere_Fraude.Value);
            // These seven use List_Risques2, whose scores depend on the year, unlike List_Risques
            // and List_AP.
            Evaluation_Produit_NB_Reclas_Selected.Value = List_Risques2.FirstOrDefault(r => r.Item1 == Evaluation_Produit_NB_Reclas.Value);
            Evaluation_Produit_Gravite_Reclas_Selected.Value = List_Risques2.FirstOrDefault(r => r.Item1 == Evaluation_Produit_Gravite_Reclas.Value);
            // Milieu_Etude and Methode_Certification are the only two criteria looked up in
            // List_AP.
            Milieu_Etude_Selected.Value = List_AP.FirstOrDefault(r => r.Item1 == Milieu_Etude.Value);
            Main_Oeuvre_Origine_Selected.Value = List_Risques.FirstOrDefault(r => r.Item1 == Main_Oeuvre_Origine.Value);
            Main_Oeuvre_Legislation_Selected.Value = List_Risques.FirstOrDefault(r => r.Item1 == Main_Oeuvre_Legislation.Value);
            Methode_Certification_Selected.Value = List_AP.FirstOrDefault(r => r.Item1 == Methode_Certification.Value);
            Risque_Commercial_Financier_Selected.Value = List_Risques2.FirstOrDefault(r => r.Item1 == Risque_Commercial_Financier.Value);
            Risque_Commercial_Reactivite_Selected.Value = List_Risques2.FirstOrDefault(r => r.Item1 == Risque_Commercial_Reactivite.Value);
            Risque_Commercial_Taux_Reponse_Selected.Value = List_Risques2.FirstOrDefault(r => r.Item1 == Risque_Commercial_Taux_Reponse.Value);
            Risque_Commercial_Disponibilite_Selected.Value = List_Risques2.FirstOrDefault(r => r.Item1 == Risque_Commercial_Disponibilite.Value);
            Materiel_Corps_Etrangers_Selected.Value = List_Risques.FirstOrDefault(r => r.Item1 == Materiel_Corps_Etrangers.Value);
            Transport_Confirmation_Production_Selected.Value = List_Risques2.FirstOrDefault(r => r.Item1 == Transport_Confirmation_Production.Value);
            #endregion
        }

        // Initialize_3_WhenAny
        public override async Task Initialize_3_WhenAnyAsync(Fournisseur_Evaluation item)
        {
            // Base subscriptions are registered before the ones below.
            await base.Initialize_3_WhenAnyAsync(item);
            // When Changing Values of lists
            this.WhenAnyValue(x => x.Fournisseur.Value)
                .Skip(1)
                .Subscribe(async fournisseur =>
                {

                    // Skip(1) above drops the value current at subscription, so these lookups run
                    // only when the supplier changes afterwards, not when an evaluation is loaded.
                    // A null supplier uses id 0 in each query, and the article filter compares
                    // with null.
                    List_Article = (await DataAccessService.Current.ArticleDataStore.GetLightItemsAsync()).Where(a => a.Fournisseur == fournisseur?.Identifiant).ToList();

                    // Replaces the complaint count with the chosen supplier's count.
                    Reclamations_Nombre.Value = await DataAccessService.Current.ReclamationDataStore.GetCountItems_of_FournisseurN_1Async(fournisseur?.Identifiant ?? 0);
                    // Fetched for the same id as the count above, before the French causes text is
                    // rebuilt.
                    var causes_reclamations = await DataAccessService.Current.ReclamationDataStore.GetCausesReclamations_of_FournisseurN_1Async(fournisseur?.Identifiant ?? 0);
                    // The causes text is cleared, then the new supplier's causes are appended, one
                    // a line.
                    Reclamations_Causes_Fr.Value = string.Empty;
                    foreach (var cause_reclamation in causes_reclamations.ToList())
                    {
                        // Example: causes "A", "B", "C" give "A", then "A" newline "B", then "A"
                        // newline "B" newline "C". The check on an empty Value prevents a leading
                        // newline.
                        Reclamations_Causes_Fr.Value += (Reclamations_Causes_Fr.Value != string.Empty ? Environment.NewLine : string.Empty) + cause_reclamation;
                    }

                    // Both lookups fall back to an empty string, so Famille and Etat are never
                    // left null by a supplier change.
                    Famille.Value = await DataAccessService.Current.ArticleDataStore.GetFamillesofFournisseurAsync(fournisseur?.Identifiant ?? 0) ?? string.Empty;
                    Etat.Value = await DataAccessService.Current.ArticleDataStore.GetTypesTransportofFournisseurAsync(fournisseur?.Identifiant ?? 0) ?? string.Empty;
                });

            this.WhenAnyValue(x => x.Note_Finale.Value)
                .Subscribe(async x =>
                {
                    // For a new supplier, a score of at least 194 gives state 6, otherwise 5. For
                    // an existing supplier, a score below 301 (318 after 2022) gives state 3,
                    // otherwise 2. A null score, while a criterion is unrated, leaves the state as
                    // it is.
                    if (x == null) return;
                    // Example: an existing supplier dated 2023 with a score of 310 gets state 3
                    // (310 < 318), but dated 2022 gets state 2 (310 >= 301). A new supplier with
                    // 200 gets 6. This subscription has no Skip, so the score present at
                    // subscription also sets the state.
                    Etat_Entreprise.Value = NewFournisseur.Value ? List_Etat_Entreprise.FirstOrDefault(ee => ee.Identifiant == (x >= 194 ? 6 : 5)) : List_Etat_Entreprise.FirstOrDefault(ee => ee.Identifiant == (x < (Date_Evaluation.Value.Year <= 2022 ? 301 : 318) ? 3 : 2));

                });

            #region Note

            // None of these copies uses Skip. Each fires once at subscription with the current
            // tuple, then on every pick, and writes Item1 into the score. A null selection, or the
            // empty option, writes null.
            this.WhenAnyValue(x => x.Matiere_Allergenes_Selected.Value)
                .Subscribe(async x =>
                {
                    Matiere_Allergenes.Value = x?.Item1;
                });
            this.WhenAnyValue(x => x.Matiere_Contaminants_Chimiques_Selected.Value)
                .Subscribe(async x =>
                {
                    Matiere_Contaminants_Chimiques.Value = x?.Item1;
                });
            this.WhenAnyValue(x => x.Matiere_Contaminants_MicroBio_Selected.Value)
                .Subscribe(async x =>
                {
                    Matiere_Contaminants_MicroBio.Value = x?.Item1;
                });
            this.WhenAnyValue(x => x.Matiere_OGM_Selected.Value)
                .Subscribe(async x =>
                {
                    Matiere_OGM.Value = x?.Item1;
                });
            this.WhenAnyValue(x => x.Matiere_Ionisation_Selected.Value)
                .Subscribe(async x =>
                {
                    Matiere_Ionisation.Value = x?.Item1;
                });
            this.WhenAnyValue(x => x.Matiere_Fraude_Selected.Value)
                .Subscribe(async x =>
                {
                    Matiere_Fraude.Value = x?.Item1;
                });
            // These copies take scores from List_Risques2 options, so a pick made under one year's
            // scale carries that scale's number into the total.
            this.WhenAnyValue(x => x.Evaluation_Produit_NB_Reclas_Selected.Value)
                .Subscribe(async x =>
                {
                    Evaluation_Produit_NB_Reclas.Value = x?.Item1;
                });
            this.WhenAnyValue(x => x.Evaluation_Produit_Gravite_Reclas_Selected.Value)
                .Subscribe(async x =>
                {
                    Evaluation_Produit_Gravite_Reclas.Value = x?.Item1;
                });
            this.WhenAnyValue(x => x.Milieu_Etude_Selected.Value)
                .Subscribe(async x =>
                {
                    Milieu_Etude.Value = x?.Item1;
                });
            this.WhenAnyValue(x => x.Main_Oeuvre_Origine_Selected.Value)
                .Subscribe(async x =>
                {
                    Main_Oeuvre_Origine.Value = x?.Item1;
                });
            this.WhenAnyValue(x => x.Main_Oeuvre_Legislation_Selected.Value)
                .Subscribe(async x =>
                {
                    Main_Oeuvre_Legislation.Value = x?.Item1;
                });
            this.WhenAnyValue(x => x.Methode_Certification_Selected.Value)
                .Subscribe(async x =>
                {
                    Methode_Certification.Value = x?.Item1;
                });
            this.WhenAnyValue(x => x.Risque_Commercial_Financier_Selected.Value)
                .Subscribe(async x =>
                {
                    Risque_Commercial_Financier.Value = x?.Item1;
                });
            this.WhenAnyValue(x => x.Risque_Commercial_Reactivite_Selected.Value)
                .Subscribe(async x =>
                {
                    Risque_Commercial_Reactivite.Value = x?.Item1;
                });
            this.WhenAnyValue(x => x.Risque_Commercial_Taux_Reponse_Selected.Value)
                .Subscribe(async x =>
                {
                    Risque_Commercial_Taux_Reponse.Value = x?.Item1;
                });
            this.WhenAnyValue(x => x.Risque_Commercial_Disponibilite_Selected.Value)
                .Subscribe(async x =>
                {
                    Risque_Commercial_Disponibilite.Value = x?.Item1;
                });
            this.WhenAnyValue(x => x.Materiel_Corps_Etrangers_Selected.Value)
                .Subscribe(async x =>
                {
                    Materiel_Corps_Etrangers.Value = x?.Item1;
                });
            this.WhenAnyValue(x => x.Transport_Confirmation_Production_Selected.Value)
                .Subscribe(async x =>
                {
                    Transport_Confirmation_Production.Value = x?.Item1;
                });
            // First of four score groups. Any change in any member reruns CalculNote over every
            // criterion, which then sets Note_Finale and Etat_Entreprise through the subscription
            // above. Skip(1) stops the combined initial value from recomputing the total at
            // subscription.
            this.WhenAnyValue(
                x => x.Matiere_Allergenes.Value,
                x => x.Matiere_Contaminants_Chimiques.Value,
                x => x.Matiere_Contaminants_MicroBio.Value,
                x => x.Matiere_OGM.Value,
                x => x.Matiere_Ionisation.Value,
                x => x.Matiere_Fraude.Value,
                x => x.Evaluation_Produit_NB_Reclas.Value)
                .Skip(1)
                .Subscribe(async x => CalculNote());
            // Second group: the complaint gravity, Milieu, Main_Oeuvre, Methode and the first two
            // Risque_Commercial scores.
            this.WhenAnyValue(
                x => x.Evaluation_Produit_Gravite_Reclas.Value,
                x => x.Milieu_Etude.Value,
                x => x.Main_Oeuvre_Origine.Value,
                x => x.Main_Oeuvre_Legislation.Value,
                x => x.Methode_Certification.Value,
                x => x.Risque_Commercial_Financier.Value,
                x => x.Risque_Commercial_Reactivite.Value)
                .Skip(1)
                .Subscribe(async x => CalculNote());
            // Third group: the remaining Risque_Commercial scores and Materiel_Corps_Etrangers.
            this.WhenAnyValue(
                x => x.Risque_Commercial_Taux_Reponse.Value,
                x => x.Risque_Commercial_Disponibilite.Value,
                x => x.Materiel_Corps_Etrangers.Value)
                .Skip(1)
                .Subscribe(async x => CalculNote());
            // Every criterion that CalculNote reads has to appear in one of these groups, or
            // changing it will not update the total. NewFournisseur is in this one.
            this.WhenAnyValue(
                x => x.Transport_Confirmation_Production.Value,
                x => x.NewFournisseur.Value)
                .Skip(1)
                .Subscribe(async x => CalculNote());

            #endregion

            // This watches the NewFournisseur field object, not its Value. It fires at
            // subscription and whenever the VerificationField instance itself is reassigned.
            this.WhenAnyValue(x => x.NewFournisseur)
                .Subscribe(async x =>
                {
                    // A new supplier collapses the section and an existing one expands it.
                    IsExpanded = !x.Value;
                });






            // There is no Skip, so List_Risques2 is rebuilt once at subscription and then after
            // each date change. It is replaced with a new list instance rather than edited in
            // place.
            this.WhenAnyValue(x => x.Date_Evaluation.Value)
                .Subscribe(async x =>
                {
                    // Same construction as in Initialize_0_LoadListsAsync. Example: changing the
                    // date from 2022 to 2023 turns Fort 125 into 250 and Moyen 25 into 50, while
                    // Faible stays 1.
                    List_Risques2 = new List<Tuple<int?, string>>() { new Tuple<int?, string>(null, String.Empty) };
                    List_Risques2.Add(new Tuple<int?, string>((Date_Evaluation.Value.Year <= 2022 ? 125 : 250), "Fort"));
                    List_Risques2.Add(new Tuple<int?, string>((Date_Evaluation.Value.Year <= 2022 ? 25 : 50), "Moyen"));
                    List_Risques2.Add(new Tuple<int?, string>(1, "Faible"));
                });
        }

        // Initialize_5_VerificationRules
        public override async Task Initialize_5_VerificationRules(Fournisseur_Evaluation item)
        {
            // Task.Delay(0) completes immediately. The method only has to return a Task.
            await Task.Delay(0);
            #region Date_Evaluation
            // The evaluation date must be filled in; its year drives the scoring scale and the
            // state thresholds.
            this.Date_Evaluation.ResetVerificationRule(x => DateTimePicker.NotEmpty(x));
            #endregion
            #region Fournisseur
            // A supplier must be chosen. ActionsToDoInBackgroundAfterSaveAsync reads
            // Fournisseur.Value.
            this.Fournisseur.ResetVerificationRule(x => Verifications.Object.NotNull(x));
            #endregion
        }

        #region Save
        /// <summary>
        /// IsEditing selects between update and insert. The base's toAddOrUpdate entity goes to the
        /// Fournisseur_Evaluation data store as is, and the store's (bool, Int64) result is
        /// returned unchanged.
        /// </summary>
        public override async Task<Tuple<bool, Int64>> SaveAsync()
        {
            if (IsEditing)
            {
                return await DataAccessService.Current.Fournisseur_EvaluationDataStore.UpdateEntityAsync(toAddOrUpdate);
            }
            else
            {
                return await DataAccessService.Current.Fournisseur_EvaluationDataStore.AddEntityAsync(toAddOrUpdate);
            }

        }
        #endregion
        #region ActionsToDoInBackgroundAfterSave
        public override async Task ActionsToDoInBackgroundAfterSaveAsync(Int64 identifier, Boolean isAfterAdd)
        {
            await Task.Delay(0);
            // The supplier is written only when its stored state differs from the evaluation's.
            // Example: a supplier at 2 evaluated into state 3 gets Etat_Entreprise 3 and one
            // UpdateEntityAsync call; equal states cause no write.
            if (Fournisseur.Value.Etat_Entreprise != Etat_Entreprise.Value.Identifiant)
            {
                // The Vue_Fournisseur_List row held by Fournisseur.Value is modified and then sent
                // to FournisseurDataStore.UpdateEntityAsync.
                Vue_Fournisseur_List fournisseur = Fournisseur.Value;
                fournisseur.Etat_Entreprise = Etat_Entreprise.Value.Identifiant;
                await DataAccessService.Current.FournisseurDataStore.UpdateEntityAsync(fournisseur);
            }
        }





        #endregion

        #region Commands Methods
        #region GenererTraductionEnAsync
        /// <summary>
        /// Génére la traduction anglaise de l'évaluation
        /// </summary>
        public async Task GenererTraductionEnAsync()
        {
            // The six translations run one after another. If one throws, the English fields before
            // it keep their new text and the ones after it are left unchanged. Each French value,
            // null or empty included, is passed to the translator as is.
            Reclamations_Causes_En.Value = await Helpers.Translator.TranslateAsync(Reclamations_Causes_Fr.Value, "en");
            Reclamations_Commentaires_En.Value = await Helpers.Translator.TranslateAsync(Reclamations_Commentaires_Fr.Value, "en");
            Appreciations_Qualite_Produit_En.Value = await Helpers.Translator.TranslateAsync(Appreciations_Qualite_Produit_Fr.Value, "en");
            Appreciations_Entente_Commerciale_En.Value = await Helpers.Translator.TranslateAsync(Appreciations_Entente_Commerciale_Fr.Value, "en");
            Appreciations_Qualite_Documents_En.Value = await Helpers.Translator.TranslateAsync(Appreciations_Qualite_Documents_Fr.Value, "en");
            Relation_Logistique_En.Value = await Helpers.Translator.TranslateAsync(Relation_Logistique_Fr.Value, "en");
        }
        #endregion
        #region GenererTraductionEsAsync
        /// <summary>
        /// Génére la traduction espagnole de l'évaluation
        /// </summary>
        public async Task GenererTraductionEsAsync()
        {
            // Same sequence as the English version with the "es" target, writing the _Es fields.
            Reclamations_Causes_Es.Value = await Helpers.Translator.TranslateAsync(Reclamations_Causes_Fr.Value, "es");
            Reclamations_Commentaires_Es.Value = await Helpers.Translator.TranslateAsync(Reclamations_Commentaires_Fr.Value, "es");
            Appreciations_Qualite_Produit_Es.Value = await Helpers.Translator.TranslateAsync(Appreciations_Qualite_Produit_Fr.Value, "es");
            Appreciations_Entente_Commerciale_Es.Value = await Helpers.Translator.TranslateAsync(Appreciations_Entente_Commerciale_Fr.Value, "es");
            Appreciations_Qualite_Documents_Es.Value = await Helpers.Translator.TranslateAsync(Appreciations_Qualite_Documents_Fr.Value, "es");
            Relation_Logistique_Es.Value = await Helpers.Translator.TranslateAsync(Relation_Logistique_Fr.Value, "es");
        }
        #endregion

        #endregion

        #region Others Methods

        #region CalculNote
        public void CalculNote()
        {

            // Lifted int? addition: any null term makes the whole sum null, so Note_Finale stays
            // null until every counted criterion is rated. For a new supplier, the seven
            // List_Risques2 criteria become 0 and may stay unrated. Example: an existing supplier
            // in 2023 with NB_Reclas at Moyen (50) and the other six List_Risques2 criteria at
            // Faible (1 each) adds 56 to the other eleven scores.
            Note_Finale.Value = Matiere_Allergenes.Value + Matiere_Contaminants_Chimiques.Value + Matiere_Contaminants_MicroBio.Value + Matiere_OGM.Value + Matiere_Ionisation.Value + Matiere_Fraude.Value + (!NewFournisseur.Value ? Evaluation_Produit_NB_Reclas.Value : 0) + (!NewFournisseur.Value ? Evaluation_Produit_Gravite_Reclas.Value : 0) + Milieu_Etude.Value + Main_Oeuvre_Origine.Value + Main_Oeuvre_Legislation.Value + Methode_Certification.Value + (!NewFournisseur.Value ? Risque_Commercial_Financier.Value : 0) + (!NewFournisseur.Value ? Risque_Commercial_Reactivite.Value : 0) + (!NewFournisseur.Value ? Risque_Commercial_Taux_Reponse.Value : 0) + (!NewFournisseur.Value ? Risque_Commercial_Disponibilite.Value : 0) + (!NewFournisseur.Value ? Transport_Confirmation_Production.Value : 0) + Materiel_Corps_Etrangers.Value;
        }

        #endregion

        #endregion
    }
}
