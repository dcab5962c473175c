/*
 * Edit-form view model for an article: each editable column sits in a verification field, lookup
 * lists are loaded, and the entity's values are copied into the fields. Reactive rules then filter
 * dependent lists, derive packaging quantities and weights, generate EAN codes and check digits,
 * and validate input. Initialize_4 reads the lists that Initialize_0 loads, maps the entity's
 * foreign keys onto list entries, loads three link collections and sets up the subscriptions;
 * Initialize_5 then attaches the validation rules. Each link collection keeps a loaded base list
 * beside the edited binding list, and AfterSaveItemAsync writes only their differences once the
 * article has an identifier. Setting a 12-digit EAN13, by hand or through EAN13Generation, looks
 * up articles sharing it and assigns free EAN14 leading digits for case and pallet codes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using EnumsNET;
using SelvoFen.App.Rise.Mvvm.Extensions;
using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;
using Microsoft.Win32;
using SelvoFen.Strings;
using SelvoFen.Strings.Enums;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System.Reactive.Subjects;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base
{
    public partial class BaseBase_ArticleEditItemViewModel<T> : ObservableEditItemViewModel<T> where T : Base_Article, new()
    {
        /// <summary>
        /// When true, Initialize_5 sets only the four label rules and skips the code, account,
        /// lookup, weight and quantity rules; it is set once from the constructor argument.
        /// </summary>
        protected bool isNotMarchandise;

        #region Data

        /// <summary>
        /// Check digit of the 12-character Code_EAN13 as text, recomputed by a subscription in
        /// Initialize_4; empty when the code is not 12 characters long, and "-1" when it holds a
        /// non-digit.
        /// </summary>
        [Reactive] public string? Code_EAN13_Key { get; set; }
        /// <summary>
        /// Check digits for the 13-character case and pallet EAN14 bodies, kept the same way as
        /// Code_EAN13_Key: empty unless the body has 13 characters, "-1" if it contains a
        /// non-digit.
        /// </summary>
        [Reactive] public string? Code_EAN14_Colis_Key { get; set; }
        [Reactive] public string? Code_EAN14_Palette_Key { get; set; }

        /// <summary>
        /// Each editable column lives in a VerificationField: the subscriptions in Initialize_4
        /// watch its Value and Initialize_5 attaches its rule.
        /// </summary>
        [Reactive] public Verifications.VerificationField<long> Identifiant { get; set; }
        [Reactive] public Verifications.VerificationField<string?> Code_Article { get; set; }
        [Reactive] public Verifications.VerificationField<string?> Code_Article_Temp { get; set; }
        [Reactive] public Verifications.VerificationField<string?> Libelle_Long { get; set; }
        [Reactive] public Verifications.VerificationField<string?> Libelle_Facture { get; set; }
        [Reactive] public Verifications.VerificationField<string?> Libelle_Long_En { get; set; }
        [Reactive] public Verifications.VerificationField<string?> Libelle_Facture_En { get; set; }
        [Reactive] public Verifications.VerificationField<string?> Reference_Fournisseur { get; set; }
        /// <summary>
        /// Holds the 12-digit EAN13 body without its check digit, which is derived separately into
        /// Code_EAN13_Key.
        /// </summary>
        [Reactive] public Verifications.VerificationField<string?> Code_EAN13 { get; set; }
        [Reactive] public Verifications.VerificationField<string?> Nomenclature_CEE { get; set; }
        /// <summary>
        /// Unit, case and pallet weights are linked: the net case and pallet weights derive from
        /// the unit weight, and each tare is gross minus net.
        /// </summary>
        [Reactive] public Verifications.VerificationField<double?> Poid_Net_UVC { get; set; }
        [Reactive] public Verifications.VerificationField<double?> Tare_UVC { get; set; }
        [Reactive] public Verifications.VerificationField<double?> Poid_Net_Egoutte_UVC { get; set; }
        [Reactive] public Verifications.VerificationField<double?> Poid_Brut_UVC { get; set; }
        /// <summary>
        /// Edits to DLUO recompute DLUO_Mini_Fournisseur as two thirds of it.
        /// </summary>
        [Reactive] public Verifications.VerificationField<int?> DLUO { get; set; }
        [Reactive] public Verifications.VerificationField<int?> DLUO_Date_Courte { get; set; }
        [Reactive] public Verifications.VerificationField<int?> DLUO_Mini_Fournisseur { get; set; }
        [Reactive] public Verifications.VerificationField<double?> Longueur_UVC { get; set; }
        [Reactive] public Verifications.VerificationField<double?> Largeur_UVC { get; set; }
        [Reactive] public Verifications.VerificationField<double?> Hauteur_UVC { get; set; }
        /// <summary>
        /// PCB_Palette is derived from PCB_Couche, PCB_Couche_Palette and PCB_Palette_Supplement,
        /// and PCB_UVC_Palette from PCB_Colis times PCB_Palette; edits to these cascade into the
        /// case and pallet weights.
        /// </summary>
        [Reactive] public Verifications.VerificationField<int?> PCB_Colis { get; set; }
        [Reactive] public Verifications.VerificationField<int?> PCB_Couche { get; set; }
        [Reactive] public Verifications.VerificationField<int?> PCB_Palette { get; set; }
        [Reactive] public Verifications.VerificationField<bool?> Droit_Douane { get; set; }
        [Reactive] public Verifications.VerificationField<string?> Code_EAN14_Colis { get; set; }
        [Reactive] public Verifications.VerificationField<string?> Code_EAN14_Palette { get; set; }
        [Reactive] public Verifications.VerificationField<double?> Poid_Net_Colis { get; set; }
        [Reactive] public Verifications.VerificationField<double?> Tare_Colis { get; set; }
        [Reactive] public Verifications.VerificationField<double?> Poid_Net_Egoutte_Colis { get; set; }
        [Reactive] public Verifications.VerificationField<double?> Poid_Brut_Colis { get; set; }
        [Reactive] public Verifications.VerificationField<double?> Longueur_Colis { get; set; }
        [Reactive] public Verifications.VerificationField<double?> Largeur_Colis { get; set; }
        [Reactive] public Verifications.VerificationField<double?> Hauteur_Colis { get; set; }
        [Reactive] public Verifications.VerificationField<double?> Poid_Net_Palette { get; set; }
        [Reactive] public Verifications.VerificationField<double?> Tare_Palette { get; set; }
        [Reactive] public Verifications.VerificationField<double?> Poid_Net_Egoutte_Palette { get; set; }
        [Reactive] public Verifications.VerificationField<double?> Poid_Brut_Palette { get; set; }
        [Reactive] public Verifications.VerificationField<double?> Longueur_Palette { get; set; }
        [Reactive] public Verifications.VerificationField<double?> Largeur_Palette { get; set; }
        [Reactive] public Verifications.VerificationField<double?> Hauteur_Palette { get; set; }
        [Reactive] public Verifications.VerificationField<double?> Marge { get; set; }
        [Reactive] public Verifications.VerificationField<string?> Commentaire { get; set; }
        [Reactive] public Verifications.VerificationField<int?> PCB_Couche_Palette { get; set; }
        [Reactive] public Verifications.VerificationField<int?> PCB_UVC_Palette { get; set; }
        [Reactive] public Verifications.VerificationField<int?> PCB_Palette_Supplement { get; set; }
        [Reactive] public Verifications.VerificationField<int?> UVC_Palette_Camion { get; set; }
        [Reactive] public Verifications.VerificationField<int?> UVC_Palette_Camion_Appro { get; set; }
        /// <summary>
        /// The Bio and MSC toggles append or strip their fixed reference text here, separated by "
        /// // "; the rule in Initialize_5 requires a value only while one of them is ticked.
        /// </summary>
        [Reactive] public Verifications.VerificationField<string?> Reference_Organisme_Certificateur { get; set; }
        [Reactive] public Verifications.VerificationField<bool> Gestion_Litre { get; set; }
        [Reactive] public Verifications.VerificationField<double?> Nb_Litre_UVC { get; set; }
        [Reactive] public Verifications.VerificationField<bool> Bio { get; set; }
        [Reactive] public Verifications.VerificationField<bool> MSC { get; set; }
        [Reactive] public Verifications.VerificationField<bool> Livraison_Container { get; set; }

        [Reactive] public Verifications.VerificationField<string?> Compte_Comptable_Achat { get; set; }
        [Reactive] public Verifications.VerificationField<string?> Compte_Comptable_Vente { get; set; }
        [Reactive] public Verifications.VerificationField<string?> Numero_Agrement { get; set; }

        [Reactive] public Verifications.VerificationField<bool> Halal { get; set; }
        [Reactive] public Verifications.VerificationField<bool> Casher { get; set; }
        [Reactive] public Verifications.VerificationField<bool> RSPO { get; set; }
        [Reactive] public Verifications.VerificationField<string?> MappedInformation_Sous_Categorie_Dynamique { get; set; }
        [Reactive] public Verifications.VerificationField<string?> MappedInformation_Origine_Dynamique { get; set; }
        [Reactive] public Verifications.VerificationField<string?> MappedInformation_Origine_MP_Dynamique { get; set; }

        [Reactive] public Verifications.VerificationField<Vue_Particularite_Conditionnement_List?> Particularite_Conditionnement { get; set; }
        [Reactive] public Verifications.VerificationField<Vue_Conditionnement_List?> Conditionnement { get; set; }
        [Reactive] public Verifications.VerificationField<Vue_Type_Conditionnement_List?> Type_Conditionnement { get; set; }
        [Reactive] public Verifications.VerificationField<Vue_Fournisseur_List?> Fournisseur { get; set; }
        [Reactive] public Verifications.VerificationField<Vue_Famille_List?> Famille { get; set; }
        [Reactive] public Verifications.VerificationField<Vue_Categorie_List?> Categorie { get; set; }
        [Reactive] public Verifications.VerificationField<Vue_Sous_Sous_Categorie_List?> Sous_Sous_Categorie { get; set; }
        [Reactive] public Verifications.VerificationField<Vue_Unite_Vente_List?> Unite_Vente { get; set; }
        [Reactive] public Verifications.VerificationField<Vue_Type_Palette_List?> Type_Palette { get; set; }
        [Reactive] public Verifications.VerificationField<Vue_Marque_List?> Marque { get; set; }
        [Reactive] public Verifications.VerificationField<Vue_Gamme_List?> Gamme { get; set; }
        [Reactive] public Verifications.VerificationField<Vue_Adresse_Entreprise_List?> Adresse { get; set; }
        [Reactive] public Verifications.VerificationField<Vue_Taux_TVA_List?> Taux_TVA { get; set; }
        [Reactive] public Verifications.VerificationField<Vue_Incoterm_List?> Incoterm { get; set; }
        /// <summary>
        /// Each link collection has three parts: the edited binding list bound to the form, the
        /// _Base list loaded from the link table in Initialize_4, and computed Added and Removed
        /// lists that AfterSaveItemAsync writes.
        /// </summary>
        [Reactive] public Verifications.VerificationField<BindingList<Vue_Sous_Categorie_Independante_List>?> Article_Sous_Categorie_Independantes { get; set; }
        public List<Vue_Sous_Categorie_Independante_List> Article_Sous_Categorie_Independantes_Base { get; set; }
        /// <summary>
        /// Entries of the base list that the edited list no longer contains, matched with Contains
        /// and so with the view type's Equals; a null list on either side counts as empty. Base
        /// {A,B} and edited {B,C} give Removed {A}.
        /// </summary>
        public List<Vue_Sous_Categorie_Independante_List> Article_Sous_Categorie_Independantes_Removed => (Article_Sous_Categorie_Independantes_Base ?? new List<Vue_Sous_Categorie_Independante_List>()).Where(x => !(Article_Sous_Categorie_Independantes?.Value ?? new BindingList<Vue_Sous_Categorie_Independante_List>()).Contains(x)).ToList();
        /// <summary>
        /// The mirror of Removed: edited entries absent from the base list, so the same example
        /// gives Added {C}. Both lists are recomputed on every read.
        /// </summary>
        public List<Vue_Sous_Categorie_Independante_List> Article_Sous_Categorie_Independantes_Added => (Article_Sous_Categorie_Independantes?.Value ?? new BindingList<Vue_Sous_Categorie_Independante_List>()).Where(x => !(Article_Sous_Categorie_Independantes_Base ?? new List<Vue_Sous_Categorie_Independante_List>()).Contains(x)).ToList();
        [Reactive] public Verifications.VerificationField<BindingList<Vue_Pays_List>?> Article_Pays { get; set; }
        public List<Vue_Pays_List> Article_Pays_Base { get; set; }
        /// <summary>
        /// Same diff as for the independent sub-categories, applied to the country links.
        /// </summary>
        public List<Vue_Pays_List> Article_Pays_Removed => (Article_Pays_Base ?? new List<Vue_Pays_List>()).Where(x => !(Article_Pays?.Value ?? new BindingList<Vue_Pays_List>()).Contains(x)).ToList();
        public List<Vue_Pays_List> Article_Pays_Added => (Article_Pays?.Value ?? new BindingList<Vue_Pays_List>()).Where(x => !(Article_Pays_Base ?? new List<Vue_Pays_List>()).Contains(x)).ToList();
        [Reactive] public Verifications.VerificationField<BindingList<Vue_Sous_Categorie_List>?> Article_Sous_Categories { get; set; }
        public List<Vue_Sous_Categorie_List> Article_Sous_Categories_Base { get; set; }
        /// <summary>
        /// Same diff again, for the sub-category links.
        /// </summary>
        public List<Vue_Sous_Categorie_List> Article_Sous_Categories_Removed => (Article_Sous_Categories_Base ?? new List<Vue_Sous_Categorie_List>()).Where(x => !(Article_Sous_Categories?.Value ?? new BindingList<Vue_Sous_Categorie_List>()).Contains(x)).ToList();
        public List<Vue_Sous_Categorie_List> Article_Sous_Categories_Added => (Article_Sous_Categories?.Value ?? new BindingList<Vue_Sous_Categorie_List>()).Where(x => !(Article_Sous_Categories_Base ?? new List<Vue_Sous_Categorie_List>()).Contains(x)).ToList();

        /// <summary>
        /// Full lookup lists filled by Initialize_0; each _Filtered list starts as the full list
        /// and is narrowed by a selection subscription in Initialize_4, so a combo box offers only
        /// entries matching the parent choice. List_Adresse starts with only the item's current
        /// address and is replaced by the supplier's addresses once the supplier subscription runs.
        /// </summary>
        [Reactive] public List<Vue_Adresse_Entreprise_List> List_Adresse { get; set; }
        [Reactive] public List<Vue_Particularite_Conditionnement_List> List_Particularite_Conditionnement { get; set; }
        [Reactive] public List<Vue_Particularite_Conditionnement_List> List_Particularite_Conditionnement_Filtered { get; set; }
        [Reactive] public List<Vue_Type_Conditionnement_List> List_Type_Conditionnement { get; set; }
        [Reactive] public List<Vue_Conditionnement_List> List_Conditionnement { get; set; }
        [Reactive] public List<Vue_Conditionnement_List> List_Conditionnement_Filtered { get; set; }
        [Reactive] public List<Vue_Sous_Conditionnement_List> List_Sous_Conditionnement { get; set; }
        [Reactive] public List<Vue_Sous_Conditionnement_List> List_Sous_Conditionnement_Filtered { get; set; }
        [Reactive] public List<Vue_Fournisseur_List> List_Fournisseur { get; set; }
        [Reactive] public List<Vue_Famille_List> List_Famille { get; set; }
        [Reactive] public List<Vue_Categorie_List> List_Categorie { get; set; }
        [Reactive] public List<Vue_Categorie_List> List_Categorie_Filtered { get; set; }
        [Reactive] public List<Vue_Sous_Categorie_List> List_Sous_Categorie { get; set; }
        [Reactive] public List<Vue_Sous_Categorie_List> List_Sous_Categorie_Filtered { get; set; }
        [Reactive] public List<Vue_Sous_Sous_Categorie_List> List_Sous_Sous_Categorie { get; set; }
        /// <summary>
        /// A BindingList rather than a List because ReloadSousSousCat passes it to Transfer as the
        /// target instead of assigning a new list.
        /// </summary>
        [Reactive] public BindingList<Vue_Sous_Sous_Categorie_List> List_Sous_Sous_Categorie_Filtered { get; set; }
        [Reactive] public List<Vue_Unite_Vente_List> List_Unite_Vente { get; set; }
        [Reactive] public List<Vue_Type_Palette_List> List_Type_Palette { get; set; }
        [Reactive] public List<Vue_Marque_List> List_Marque { get; set; }
        [Reactive] public List<Vue_Pays_List> List_Pays { get; set; }
        [Reactive] public List<Vue_Gamme_List> List_Gamme { get; set; }
        [Reactive] public List<Vue_Taux_TVA_List> List_Taux_TVA { get; set; }
        [Reactive] public List<Vue_Client_List> List_Article_Clients { get; set; }
        [Reactive] public List<Vue_Sous_Categorie_Independante_List> List_Sous_Categorie_Independantes { get; set; }
        [Reactive] public List<Vue_Incoterm_List> List_Incoterm { get; set; }

        #endregion

        /// <summary>
        /// Passes the base class the identifier reader, the add and edit title resources and the
        /// update caption, built as Code_Article, " - " and Libelle_Facture of the item. Only empty
        /// fields with defaults are created here; nothing is loaded or subscribed until the
        /// Initialize methods run.
        /// </summary>
        public BaseBase_ArticleEditItemViewModel(T item, bool _isNotMarchandise = false) : base(item, GetIdentifierOfItem: x => ((T)x)?.Identifiant, resourceTitleForAdd: ResourceKeys.Add, resourceTitleForUpdate: ResourceKeys.Edit, funcToGetStringForUpdateInformation: x => ((T) x)?.Code_Article + " - " + ((T) x)?.Libelle_Facture)
        {
            isNotMarchandise = _isNotMarchandise;

            #region Data

            // The fields are created up front so the later subscriptions and rules can dereference
            // .Value; those given an argument start with that value.
            Identifiant = new Verifications.VerificationField<long>();
            Code_Article = new Verifications.VerificationField<string>();
            Code_Article_Temp = new Verifications.VerificationField<string>();
            Libelle_Long = new Verifications.VerificationField<string>();
            Libelle_Facture = new Verifications.VerificationField<string>();
            Libelle_Long_En = new Verifications.VerificationField<string>();
            Libelle_Facture_En = new Verifications.VerificationField<string>();
            Reference_Fournisseur = new Verifications.VerificationField<string>();
            Code_EAN13 = new Verifications.VerificationField<string>();
            Nomenclature_CEE = new Verifications.VerificationField<string>();
            Poid_Net_UVC = new Verifications.VerificationField<double?>();
            Tare_UVC = new Verifications.VerificationField<double?>();
            Poid_Net_Egoutte_UVC = new Verifications.VerificationField<double?>();
            Poid_Brut_UVC = new Verifications.VerificationField<double?>();
            DLUO = new Verifications.VerificationField<int?>();
            // DLUO_Date_Courte defaults to 90, while DLUO_Mini_Fournisseur gets no default and is
            // computed from DLUO once the user edits it.
            DLUO_Date_Courte = new Verifications.VerificationField<int?>(90);
            DLUO_Mini_Fournisseur = new Verifications.VerificationField<int?>();
            Longueur_UVC = new Verifications.VerificationField<double?>();
            Largeur_UVC = new Verifications.VerificationField<double?>();
            Hauteur_UVC = new Verifications.VerificationField<double?>();
            // PCB_Colis starts at 1, the minimum its rule in Initialize_5 accepts.
            PCB_Colis = new Verifications.VerificationField<int?>(1);
            PCB_Couche = new Verifications.VerificationField<int?>();
            PCB_Palette = new Verifications.VerificationField<int?>();
            Droit_Douane = new Verifications.VerificationField<bool?>(false);
            Code_EAN14_Colis = new Verifications.VerificationField<string>();
            Code_EAN14_Palette = new Verifications.VerificationField<string>();
            Poid_Net_Colis = new Verifications.VerificationField<double?>();
            Tare_Colis = new Verifications.VerificationField<double?>();
            Poid_Net_Egoutte_Colis = new Verifications.VerificationField<double?>();
            Poid_Brut_Colis = new Verifications.VerificationField<double?>();
            Longueur_Colis = new Verifications.VerificationField<double?>();
            Largeur_Colis = new Verifications.VerificationField<double?>();
            Hauteur_Colis = new Verifications.VerificationField<double?>();
            Poid_Net_Palette = new Verifications.VerificationField<double?>();
            Tare_Palette = new Verifications.VerificationField<double?>();
            Poid_Net_Egoutte_Palette = new Verifications.VerificationField<double?>();
            Poid_Brut_Palette = new Verifications.VerificationField<double?>();
            Longueur_Palette = new Verifications.VerificationField<double?>();
            Largeur_Palette = new Verifications.VerificationField<double?>();
            Hauteur_Palette = new Verifications.VerificationField<double?>();
            Marge = new Verifications.VerificationField<double?>();
            Commentaire = new Verifications.VerificationField<string>();
            PCB_Couche_Palette = new Verifications.VerificationField<int?>();
            // PCB_UVC_Palette also starts at 1, its rule's minimum; the first edit of PCB_Colis or
            // PCB_Palette overwrites it with their product.
            PCB_UVC_Palette = new Verifications.VerificationField<int?>(1);
            PCB_Palette_Supplement = new Verifications.VerificationField<int?>();
            UVC_Palette_Camion = new Verifications.VerificationField<int?>();
            UVC_Palette_Camion_Appro = new Verifications.VerificationField<int?>();
            Reference_Organisme_Certificateur = new Verifications.VerificationField<string>();
            Gestion_Litre = new Verifications.VerificationField<bool>(false);
            Nb_Litre_UVC = new Verifications.VerificationField<double?>();
            Bio = new Verifications.VerificationField<bool>(false);
            MSC = new Verifications.VerificationField<bool>(false);
            Halal = new Verifications.VerificationField<bool>(false);
            Casher = new Verifications.VerificationField<bool>(false);
            RSPO = new Verifications.VerificationField<bool>(false);

            Particularite_Conditionnement = new Verifications.VerificationField<Vue_Particularite_Conditionnement_List?>();
            Conditionnement = new Verifications.VerificationField<Vue_Conditionnement_List?>();
            Type_Conditionnement = new Verifications.VerificationField<Vue_Type_Conditionnement_List?>();
            Fournisseur = new Verifications.VerificationField<Vue_Fournisseur_List?>();
            Famille = new Verifications.VerificationField<Vue_Famille_List?>();
            Categorie = new Verifications.VerificationField<Vue_Categorie_List?>();
            Sous_Sous_Categorie = new Verifications.VerificationField<Vue_Sous_Sous_Categorie_List?>();
            Unite_Vente = new Verifications.VerificationField<Vue_Unite_Vente_List?>();
            Type_Palette = new Verifications.VerificationField<Vue_Type_Palette_List?>();
            Marque = new Verifications.VerificationField<Vue_Marque_List?>();
            Gamme = new Verifications.VerificationField<Vue_Gamme_List?>();
            Adresse = new Verifications.VerificationField<Vue_Adresse_Entreprise_List?>();
            Taux_TVA = new Verifications.VerificationField<Vue_Taux_TVA_List?>();
            Incoterm = new Verifications.VerificationField<Vue_Incoterm_List?>();

            // The two account fields start with fixed default strings; their rules allow at most 8
            // characters and reject blanks.
            Compte_Comptable_Achat = new Verifications.VerificationField<string?>("6070000");
            Compte_Comptable_Vente = new Verifications.VerificationField<string?>("7070000");
            Numero_Agrement = new Verifications.VerificationField<string?>();
            Livraison_Container = new Verifications.VerificationField<bool>(false);

            MappedInformation_Sous_Categorie_Dynamique = new Verifications.VerificationField<string?>();
            MappedInformation_Origine_Dynamique = new Verifications.VerificationField<string?>();
            MappedInformation_Origine_MP_Dynamique = new Verifications.VerificationField<string?>();
            // The edited link lists start with a null Value and the base lists empty; Initialize_4
            // replaces both from the link tables.
            Article_Sous_Categorie_Independantes = new Verifications.VerificationField<BindingList<Vue_Sous_Categorie_Independante_List>?>();
            Article_Sous_Categorie_Independantes_Base = new List<Vue_Sous_Categorie_Independante_List>();
            Article_Pays = new Verifications.VerificationField<BindingList<Vue_Pays_List>?>();
            Article_Pays_Base = new List<Vue_Pays_List>();
            Article_Sous_Categories = new Verifications.VerificationField<BindingList<Vue_Sous_Categorie_List>?>();
            Article_Sous_Categories_Base = new List<Vue_Sous_Categorie_List>();

            #endregion
        }

        /// <summary>
        /// Queues one loader per lookup list through AddLoadListTask after the base class's own
        /// loaders; Initialize_4 reads these lists, so they must be filled before it runs.
        /// </summary>
        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();
            // Each loader assigns a whole new list, so the [Reactive] setter raises a single
            // change for the bound combo box.
            AddLoadListTask(async () => { List_Type_Conditionnement = (await DataAccessService.Current.Type_ConditionnementDataStore.GetViewItemsAsync()).ToList(); }); 
            AddLoadListTask(async () => { List_Fournisseur = (await DataAccessService.Current.FournisseurDataStore.GetViewItemsAsync()).ToList(); }); 
            AddLoadListTask(async () => { List_Famille = (await DataAccessService.Current.FamilleDataStore.GetViewItemsAsync()).ToList(); }); 
            AddLoadListTask(async () => { List_Unite_Vente = (await DataAccessService.Current.Unite_VenteDataStore.GetViewItemsAsync()).ToList(); }); 
            AddLoadListTask(async () => { List_Type_Palette = (await DataAccessService.Current.Type_PaletteDataStore.GetViewItemsAsync()).ToList(); }); 
            AddLoadListTask(async () => { List_Marque = (await DataAccessService.Current.MarqueDataStore.GetViewItemsAsync()).ToList(); }); 
            AddLoadListTask(async () => { List_Gamme = (await DataAccessService.Current.GammeDataStore.GetViewItemsAsync()).ToList(); }); 
            AddLoadListTask(async () => { List_Taux_TVA = (await DataAccessService.Current.Taux_TVADataStore.GetViewItemsAsync()).ToList(); });
            AddLoadListTask(async () => { List_Incoterm = (await DataAccessService.Current.IncotermDataStore.GetViewItemsAsync()).ToList(); });
            AddLoadListTask(async () => { List_Article_Clients = (await DataAccessService.Current.ClientDataStore.GetViewItemsAsync()).ToList(); });
            AddLoadListTask(async () => { List_Sous_Categorie_Independantes = (await DataAccessService.Current.Sous_Categorie_IndependanteDataStore.GetViewItemsAsync()).AsList(); });
            AddLoadListTask(async () => { List_Pays = (await DataAccessService.Current.PaysDataStore.GetViewItemsAsync()).ToList(); });

            // Lists with a _Filtered twin set it to the full list right after loading, so the key
            // lookups in Initialize_4 search every entry before any parent filter applies.
            AddLoadListTask(async () =>
            {
                List_Particularite_Conditionnement = (await DataAccessService.Current.Particularite_ConditionnementDataStore.GetViewItemsAsync()).ToList();
                List_Particularite_Conditionnement_Filtered = List_Particularite_Conditionnement;
            });

            AddLoadListTask(async () =>
            {
                List_Conditionnement = (await DataAccessService.Current.ConditionnementDataStore.GetViewItemsAsync()).ToList();
                List_Conditionnement_Filtered = List_Conditionnement;
            });

            AddLoadListTask(async () =>
            {
                List_Sous_Conditionnement = (await DataAccessService.Current.Sous_ConditionnementDataStore.GetViewItemsAsync()).ToList();
                List_Sous_Conditionnement_Filtered = List_Sous_Conditionnement;
            });

            AddLoadListTask(async () =>
            {
                List_Categorie = (await DataAccessService.Current.CategorieDataStore.GetViewItemsAsync()).ToList();
                List_Categorie_Filtered = List_Categorie;
            });
            AddLoadListTask(async () =>
            {
                List_Sous_Categorie = (await DataAccessService.Current.Sous_CategorieDataStore.GetViewItemsAsync()).ToList();
                List_Sous_Categorie_Filtered = List_Sous_Categorie;
            });

            AddLoadListTask(async () =>
            {
                List_Sous_Sous_Categorie = (await DataAccessService.Current.Sous_Sous_CategorieDataStore.GetViewItemsAsync()).ToList();
                // The sub-sub-category twin is made a BindingList because ReloadSousSousCat later
                // fills it in place.
                List_Sous_Sous_Categorie_Filtered = List_Sous_Sous_Categorie.AsBindingList();
            });

            // Only the item's current address is fetched, when the entity is set and has one, so
            // the combo box can show it before the supplier subscription loads the supplier's
            // address list; a new item gets an empty list.
            AddLoadListTask(async () =>
            {
                List_Adresse = new List<Vue_Adresse_Entreprise_List>();
                if (AssociatedItem is not null && ((Base_Article)AssociatedItem)!.Adresse is not null)
                {
                    Vue_Adresse_Entreprise_List? adressse = await DataAccessService.Current.Adresse_EntrepriseDataStore.GetViewItemAsync(((Base_Article)AssociatedItem)!.Adresse, false);
                    if (adressse is not null)
                        List_Adresse.Add(adressse);
                }
            });
        }

        /// <summary>
        /// Copies the entity's codes and foreign keys into the fields, loads the three link
        /// collections, then wires the subscriptions that filter lists, derive values and generate
        /// codes, before calling LoadFieldValuesAndInitialiseFieldsValues.
        /// </summary>
        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(T item)
        {
            #region EAN13

            // Spaces are removed only to measure the length: when the stripped code has 13
            // characters, the first 12 characters of the stored value are kept, dropping the check
            // digit that Code_EAN13_Key recomputes; any other length is kept as stored.
            Code_EAN13.Value = ((item as Base_Article)?.Code_EAN13 ?? string.Empty).Replace(" ", string.Empty);
            Code_EAN13.Value = Code_EAN13.Value?.Length == 13 ? (item as Base_Article)?.Code_EAN13?.Substring(0, 12) : (item as Base_Article)?.Code_EAN13;


            // Case and pallet EAN14 codes follow the same pattern with 14 and 13: a 14-character
            // code keeps its first 13 characters, and the check digit is held apart in the _Key
            // properties.
            Code_EAN14_Colis.Value = ((item as Base_Article)?.Code_EAN14_Colis ?? string.Empty).Replace(" ", string.Empty);
            Code_EAN14_Colis.Value = Code_EAN14_Colis.Value?.Length == 14 ? (item as Base_Article)?.Code_EAN14_Colis?.Substring(0, 13) : (item as Base_Article)?.Code_EAN14_Colis;

            Code_EAN14_Palette.Value = ((item as Base_Article)?.Code_EAN14_Palette ?? string.Empty).Replace(" ", string.Empty);
            Code_EAN14_Palette.Value = Code_EAN14_Palette.Value?.Length == 14 ? (item as Base_Article)?.Code_EAN14_Palette?.Substring(0, 13) : (item as Base_Article)?.Code_EAN14_Palette;

            #endregion

            #region ComboBox

            // Each foreign key becomes the matching list entry; a null list or an identifier not
            // in the list leaves the field null. Conditionnement, Categorie, Sous_Sous_Categorie
            // and Particularite_Conditionnement search the _Filtered lists, which still hold every
            // entry because the filter subscriptions below are not yet set up.
            Fournisseur.Value = List_Fournisseur?.FirstOrDefault(x => x.Identifiant == (item as Base_Article)?.Fournisseur);
            Type_Conditionnement.Value = List_Type_Conditionnement?.FirstOrDefault(x => x.Identifiant == (item as Base_Article)?.Type_Conditionnement);
            Conditionnement.Value = List_Conditionnement_Filtered?.FirstOrDefault(x => x.Identifiant == (item as Base_Article)?.Conditionnement);
            Famille.Value = List_Famille?.FirstOrDefault(x => x.Identifiant == (item as Base_Article)?.Famille);
            Categorie.Value = List_Categorie_Filtered?.FirstOrDefault(x => x.Identifiant == (item as Base_Article)?.Categorie);
            Sous_Sous_Categorie.Value = List_Sous_Sous_Categorie_Filtered?.FirstOrDefault(x => x.Identifiant == (item as Base_Article)?.Sous_Sous_Categorie);
            Unite_Vente.Value = List_Unite_Vente?.FirstOrDefault(x => x.Identifiant == (item as Base_Article)?.Unite_Vente);
            Type_Palette.Value = List_Type_Palette?.FirstOrDefault(x => x.Identifiant == (item as Base_Article)?.Type_Palette);
            Marque.Value = List_Marque?.FirstOrDefault(x => x.Identifiant == (item as Base_Article)?.Marque);
            Gamme.Value = List_Gamme?.FirstOrDefault(x => x.Identifiant == (item as Base_Article)?.Gamme);
            // Adresse is looked up in the one-entry list built in Initialize_0.
            Adresse.Value = List_Adresse?.FirstOrDefault(x => x.Identifiant == (item as Base_Article)?.Adresse);
            Particularite_Conditionnement.Value = List_Particularite_Conditionnement_Filtered?.FirstOrDefault(x => x.Identifiant == (item as Base_Article)?.Particularite_Conditionnement);
            Taux_TVA.Value = List_Taux_TVA?.FirstOrDefault(x => x.Identifiant == (item as Base_Article)?.Taux_TVA);
            Incoterm.Value = List_Incoterm?.FirstOrDefault(x => x.Identifiant == (item as Base_Article)?.Incoterm);

            // Without Skip(1) this runs at once for the loaded supplier and replaces List_Adresse
            // with that supplier's addresses; a cleared supplier empties the list. The handler is
            // async, so the list arrives only after the awaited store call returns.
            this.WhenAnyValue(x => x.Fournisseur.Value).Subscribe(async x =>
            {
                if (x is not null)
                    List_Adresse = (await DataAccessService.Current.EntrepriseDataStore.GetAdresse_EntreprisesAsync(x.Identifiant)).ToList();
                else
                    List_Adresse = new List<Vue_Adresse_Entreprise_List>();

                // With exactly one address it is selected automatically; with several, Adresse
                // keeps its current value for the user to change.
                if (((List<Vue_Adresse_Entreprise_List>?)List_Adresse)?.Count() == 1)
                    Adresse.Value = ((List<Vue_Adresse_Entreprise_List>?)List_Adresse)?.First();
            });

            #endregion

            #region Sous-Catégories Indépendantes

            // Reads the independent sub-category links for this item, using identifier 0 when the
            // item is null; each link is resolved against List_Sous_Categorie_Independantes, and
            // FirstOrDefault adds null for an identifier missing from that list.
            List<Sous_Categorie_Independante_Base_Article> dbData = (await DataAccessService.Current.Sous_Categorie_Independante_Base_ArticleDataStore.GetItemsRightAsync(item?.Identifiant ?? 0)).ToList();
            List<Vue_Sous_Categorie_Independante_List> SCI = new List<Vue_Sous_Categorie_Independante_List>();
            foreach (Sous_Categorie_Independante_Base_Article gr in dbData)
                SCI.Add((List_Sous_Categorie_Independantes).FirstOrDefault(x => x.Identifiant == gr.Sous_Categorie_Independante));

            // The resolved list becomes both the edited value and the base that Added and Removed
            // compare against, so both diffs start empty.
            Article_Sous_Categorie_Independantes.Value = SCI.AsBindingList();
            Article_Sous_Categorie_Independantes_Base = SCI;

            #endregion

            #region Désigns Commerciales / Pays

            // Country links are loaded and split into edited and base lists the same way.
            List<Pays_Base_Article> dbDataDC = (await DataAccessService.Current.Pays_Base_ArticleDataStore.GetItemsRightAsync(item?.Identifiant ?? 0)).ToList();
            List<Vue_Pays_List> DC = new List<Vue_Pays_List>();
            foreach (Pays_Base_Article gr in dbDataDC)
                DC.Add((List_Pays).FirstOrDefault(x => x.Identifiant == gr.Pays));

            Article_Pays.Value = DC.AsBindingList();
            Article_Pays_Base = DC;

            #endregion

            #region Sous-Categorie

            // Sub-category links are loaded the same way, resolved against the full
            // List_Sous_Categorie rather than the filtered one.
            List<Sous_Categorie_Base_Article> dbDataArticle_Cat = (await DataAccessService.Current.Sous_Categorie_Base_ArticleDataStore.GetItemsRightAsync(item?.Identifiant ?? 0)).ToList();
            List<Vue_Sous_Categorie_List> Article_Cat = new List<Vue_Sous_Categorie_List>();
            foreach (Sous_Categorie_Base_Article gr in dbDataArticle_Cat)
                Article_Cat.Add((List_Sous_Categorie).FirstOrDefault(x => x.Identifiant == gr.Sous_Categorie));

            Article_Sous_Categories.Value = Article_Cat.AsBindingList();
            Article_Sous_Categories_Base = Article_Cat;

            #endregion

            // Narrows the sub-category choices to the selected category; it runs at once for the
            // loaded category and again on each change, and with no category the comparison is
            // against a null identifier.
            this.WhenAnyValue(x => x.Categorie.Value).Subscribe(x =>
            {
                List_Sous_Categorie_Filtered = List_Sous_Categorie.Where(cat => cat.Categorie == x?.Identifiant).ToList();
            });

            // ListChanged covers additions and removals inside the current binding list. It is
            // attached to this instance only, so a list assigned later is covered by the
            // WhenAnyValue below, which also runs once now to build the initial filter.
            Article_Sous_Categories.Value.ListChanged += (s, e) => { ReloadSousSousCat(); };

            this.WhenAnyValue(x => x.Article_Sous_Categories.Value).Subscribe(x => { ReloadSousSousCat(); });

            // The packaging type narrows both the particularity list and the packaging list.
            this.WhenAnyValue(x => x.Type_Conditionnement.Value).Subscribe(x =>
            {
                List_Particularite_Conditionnement_Filtered = List_Particularite_Conditionnement.Where(cat => cat.Type_Conditionnement == x?.Identifiant).ToList();
                List_Conditionnement_Filtered = List_Conditionnement.Where(cat => cat.Type_Conditionnement == x?.Identifiant).ToList();
            });

            // The selected packaging narrows the sub-packaging list; like the other filters, this
            // also runs once at subscription.
            this.WhenAnyValue(x => x.Conditionnement.Value).Subscribe(x =>
            {
                List_Sous_Conditionnement_Filtered = List_Sous_Conditionnement.Where(cat => cat.Conditionnement == x?.Identifiant).ToList();
            });

            // The family narrows List_Categorie_Filtered; the selected Categorie itself is left as
            // it is.
            this.WhenAnyValue(x => x.Famille.Value).Subscribe(x => { List_Categorie_Filtered = List_Categorie.Where(cat => cat.Famille == x?.Identifiant).ToList(); });

            // Units per pallet are units per case times PCB_Palette, with nulls counting as 0: 6
            // and 40 give 240. Skip(1) ignores the emission made at subscription, so only a later
            // edit overwrites the loaded value.
            this.WhenAnyValue(x => x.PCB_Colis.Value, x => x.PCB_Palette.Value).Skip(1).Subscribe(x => { PCB_UVC_Palette.Value = x.Item1.GetValueOrDefault() * x.Item2.GetValueOrDefault(); });
            // PCB_Palette is PCB_Couche_Palette times PCB_Couche plus PCB_Palette_Supplement, with
            // an empty PCB_Couche counted as 1 and the other two as 0: 5, 8 and 2 give 42. The
            // result feeds the subscription above, so one edit here also updates PCB_UVC_Palette.
            this.WhenAnyValue(x => x.PCB_Couche.Value, x => x.PCB_Couche_Palette.Value, x => x.PCB_Palette_Supplement.Value).Skip(1).Subscribe(x => { PCB_Palette.Value = x.Item2.GetValueOrDefault() * x.Item1.GetValueOrDefault(1) + x.Item3.GetValueOrDefault(); });
            // The net case weight is the unit net weight times PCB_Colis, and the net pallet
            // weight is the unit net weight times PCB_UVC_Palette: 0.5 with 6 and 240 gives 3 and
            // 120. A change to PCB_Palette therefore reaches these weights through
            // PCB_UVC_Palette.
            this.WhenAnyValue(x => x.Poid_Net_UVC.Value, x => x.PCB_Colis.Value, x => x.PCB_UVC_Palette.Value).Skip(1).Subscribe(x => { Poid_Net_Colis.Value = x.Item1.GetValueOrDefault() * x.Item2.GetValueOrDefault(); Poid_Net_Palette.Value = x.Item1.GetValueOrDefault() * x.Item3.GetValueOrDefault(); });
            // The drained weights are derived the same way from Poid_Net_Egoutte_UVC.
            this.WhenAnyValue(x => x.Poid_Net_Egoutte_UVC.Value, x => x.PCB_Colis.Value, x => x.PCB_UVC_Palette.Value).Skip(1).Subscribe(x => { Poid_Net_Egoutte_Colis.Value = x.Item1.GetValueOrDefault() * x.Item2.GetValueOrDefault(); Poid_Net_Egoutte_Palette.Value = x.Item1.GetValueOrDefault() * x.Item3.GetValueOrDefault(); });
            // Tare is gross minus net with nulls as 0, for example 3.5 minus 3 gives 0.5. These
            // three have no Skip(1), so they fire once at subscription with the current values and
            // again after every change of net or gross, including the computed net weights above.
            this.WhenAnyValue(x => x.Poid_Net_UVC.Value, x => x.Poid_Brut_UVC.Value).Subscribe(x => { Tare_UVC.Value = x.Item2.GetValueOrDefault() - x.Item1.GetValueOrDefault(); });
            this.WhenAnyValue(x => x.Poid_Net_Colis.Value, x => x.Poid_Brut_Colis.Value).Subscribe(x => { Tare_Colis.Value = x.Item2.GetValueOrDefault() - x.Item1.GetValueOrDefault(); });
            this.WhenAnyValue(x => x.Poid_Net_Palette.Value, x => x.Poid_Brut_Palette.Value).Subscribe(x => { Tare_Palette.Value = x.Item2.GetValueOrDefault() - x.Item1.GetValueOrDefault(); });
            // DLUO_Mini_Fournisseur is DLUO times 2 divided by 3, rounded to a whole number: 365
            // gives 243.33, so 243, and an empty DLUO gives 0. Thirds never end in .5, so the
            // rounding mode of Math.Round never matters.
            this.WhenAnyValue(x => x.DLUO.Value).Skip(1).Subscribe(x =>
            {
                double sup = (double)(((double)(x.GetValueOrDefault()) * 2) / 3);
                DLUO_Mini_Fournisseur.Value = Convert.ToInt32(Math.Round(sup, 0));
            });

            // Ticking Bio appends its fixed reference after " // " when the field already has
            // text, or sets it alone otherwise. Unticking removes the separated form first and
            // then any bare occurrence. Skip(1) keeps the loaded Bio state from adding the text
            // again.
            this.WhenAnyValue(x => x.Bio.Value).Skip(1).Subscribe(x =>
            {
                if (x == true)
                {
                    if ((Reference_Organisme_Certificateur.Value ?? string.Empty) != string.Empty)
                        Reference_Organisme_Certificateur.Value += " // FR-BIO-01";
                    else
                        Reference_Organisme_Certificateur.Value = "FR-BIO-01";
                }
                else
                    Reference_Organisme_Certificateur.Value = Reference_Organisme_Certificateur.Value?.Replace(" // FR-BIO-01", "")?.Replace("FR-BIO-01", "");
            });
            // MSC manages its own fixed reference in the same field with the same append and strip
            // steps, so both references can be present at once.
            this.WhenAnyValue(x => x.MSC.Value).Skip(1).Subscribe(x =>
            {
                if (x == true)
                {
                    if ((Reference_Organisme_Certificateur.Value ?? string.Empty) != string.Empty)
                        Reference_Organisme_Certificateur.Value += " // MSC-C-57586";
                    else
                        Reference_Organisme_Certificateur.Value = "MSC-C-57586";
                }
                else
                    Reference_Organisme_Certificateur.Value = Reference_Organisme_Certificateur.Value?.Replace(" // MSC-C-57586", "")?.Replace("MSC-C-57586", "");
            });
            // Whenever a 12-character EAN13 is set after loading, this fetches the articles the
            // store returns for that code and proposes EAN14 case and pallet codes by prefixing
            // the lowest unused leading digit. IsLoading is raised for the lookup and cleared in
            // finally.
            this.WhenAnyValue(x => x.Code_EAN13.Value).Skip(1).Subscribe((async x =>
            {
                if (x?.Length == 12)
                {
                    this.IsLoading = true;
                    try
                    {
                        List<Vue_Article_List> articles = (await DataAccessService.Current.ArticleDataStore.GetItemsWithCode_EAN13Async(x))?.ToList() ?? new List<Vue_Article_List>();

                        // The counters stay 0 when no free digit is found, which the check below
                        // uses to detect a full range.
                        int cpt_EAN14_Colis = 0;
                        int cpt_EAN14_Palettes = 0;
                        List<int> EAN14_Colis_last_number = new List<int>();
                        List<int> EAN14_Palette_last_number = new List<int>();
                        foreach (Vue_Article_List art in articles)
                        {
                            // Only non-empty, all-digit codes contribute their first digit; other
                            // codes are ignored.
                            if (art.Code_EAN14_Colis != null && art.Code_EAN14_Colis.Length > 0 && art.Code_EAN14_Colis.All(char.IsDigit))
                                try
                                {
                                    EAN14_Colis_last_number.Add(int.Parse(art.Code_EAN14_Colis.Substring(0, 1)));
                                }
                                catch (Exception ex)
                                {
                                }

                            if (art.Code_EAN14_Palette != null && art.Code_EAN14_Palette.Length > 0 && art.Code_EAN14_Palette.All(char.IsDigit))
                                try
                                {
                                    EAN14_Palette_last_number.Add(int.Parse(art.Code_EAN14_Palette.Substring(0, 1)));
                                }
                                catch (Exception ex)
                                {
                                }
                        }

                        // Case codes take leading digits 1 to 4 and pallet codes 5 to 8, choosing
                        // the lowest one not yet used: existing case codes starting with 1 and 2
                        // give 3, and a pallet code starting with 5 gives 6.
                        for (int i = 1; i <= 4; i++)
                            if (!EAN14_Colis_last_number.Any(y => y == i))
                            {
                                cpt_EAN14_Colis = i;
                                break;
                            }

                        for (int i = 5; i <= 8; i++)
                            if (!EAN14_Palette_last_number.Any(y => y == i))
                            {
                                cpt_EAN14_Palettes = i;
                                break;
                            }

                        // If either range is exhausted, no code is assigned, and the user is
                        // instead shown the articles that share this EAN13.
                        if (cpt_EAN14_Colis == 0 || cpt_EAN14_Palettes == 0)
                        {
                            string msg = "Le compteur EAN14 est plein. Merci de nettoyer la base ou de créer un nouvel EAN13." + Environment.NewLine + "Les codes articles concernés sont :";
                            foreach (Vue_Article_List art in articles)
                                msg += Environment.NewLine + art.Code_Article + " - " + art.Libelle_Long;
                            await Task.Run(() => { MessageBoxService.Current.ShowMessageBoxInformation(msg, true); });
                        }
                        else
                        {
                            // Adding the int digit to the string concatenates them: 3 and the
                            // 12-character body give a 13-character EAN14 body, whose check digit
                            // the _Key subscriptions then compute.
                            Code_EAN14_Colis.Value = cpt_EAN14_Colis + x;
                            Code_EAN14_Palette.Value = cpt_EAN14_Palettes + x;
                        }
                    }
                    catch (Exception e)
                    {
                    }
                    finally
                    {
                        this.IsLoading = false;
                    }
                }
            }));

            // Each key is recomputed on every code change, including once at subscription; a body
            // of the wrong length gives an empty key without calling the checksum.
            this.WhenAnyValue(x => x.Code_EAN13.Value).Subscribe(x => { Code_EAN13_Key = (x?.Length == 12 ? _checksum_ean13(x).ToString() : string.Empty); });
            this.WhenAnyValue(x => x.Code_EAN14_Colis.Value).Subscribe(x => { Code_EAN14_Colis_Key = (x?.Length == 13 ? _checksum_ean14(x).ToString() : string.Empty); });
            this.WhenAnyValue(x => x.Code_EAN14_Palette.Value).Subscribe(x => { Code_EAN14_Palette_Key = (x?.Length == 13 ? _checksum_ean14(x).ToString() : string.Empty); });

            // The supplier and sales unit hooks run on the user's changes only: Skip(1) drops the
            // value loaded from the entity.
            this.WhenAnyValue(x => x.Fournisseur.Value).Skip(1).Subscribe(x => { FournisseurOnRaisePropertyChanged(Fournisseur, new PropertyChangedEventArgs(nameof(Fournisseur.Value))); });
            this.WhenAnyValue(x => x.Unite_Vente.Value).Skip(1).Subscribe(x => { UVC_Type_OnRaisePropertyChanged(Unite_Vente, new PropertyChangedEventArgs(nameof(Unite_Vente.Value))); });

            // The entity's values are in the fields now.
            await LoadFieldValuesAndInitialiseFieldsValues();
        }

        /// <summary>
        /// Sets the validation rules; the Task.Delay(0) only gives the method an await.
        /// </summary>
        public override async Task Initialize_5_VerificationRules(T item)
        {
            await Task.Delay(0);

            // When the connected user's Identifiant is 19, none of the rules below is set.
            if (ShellViewModel.Current.ConnectedUser.Identifiant != 19)
            {
                // Labels in both languages must be non-blank and at most 255 characters.
                Libelle_Long.ResetVerificationRule(x => { return Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 255); });
                Libelle_Facture.ResetVerificationRule(x => { return Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 255); });
                Libelle_Long_En.ResetVerificationRule(x => { return Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 255); });
                Libelle_Facture_En.ResetVerificationRule(x => { return Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 255); });

                // With isNotMarchandise set, only the label rules above apply.
                if (!this.isNotMarchandise)
                {
                    // The EAN13 body must be exactly 12 non-blank characters, and the full code,
                    // body plus Code_EAN13_Key, is also checked by NotExistEAN13 with the item's
                    // identifier, or 0.
                    Code_EAN13.ResetVerificationRule(x => { return Verifications.And(Verifications.AndExactSize(Verifications.String.NotEmptyOrWhitespace(x), x, 12), () => Verifications.String.NotExistEAN13(x + Code_EAN13_Key, (long?)item?.Identifiant ?? 0)); });
                    Reference_Fournisseur.ResetVerificationRule(x => { return Verifications.String.MaxSize(x, 45); });
                    // Nomenclature_CEE combines a non-blank, exactly-8-character test with
                    // alternatives of exactly 9 and exactly 10 characters.
                    Nomenclature_CEE.ResetVerificationRule(x => { return Verifications.OrExactSize(Verifications.OrExactSize(Verifications.AndExactSize(Verifications.String.NotEmptyOrWhitespace(x), x, 8), x, 9), x, 10); });

                    // The EAN14 bodies must be 13 non-blank characters; their check digits are
                    // held in the _Key properties.
                    Code_EAN14_Colis.ResetVerificationRule(x => { return Verifications.AndExactSize(Verifications.String.NotEmptyOrWhitespace(x), x, 13); });
                    Code_EAN14_Palette.ResetVerificationRule(x => { return Verifications.AndExactSize(Verifications.String.NotEmptyOrWhitespace(x), x, 13); });
                    Code_Article_Temp.ResetVerificationRule(x => { return Verifications.String.MaxSize(x, 45); });
                    // Account codes must be non-blank and at most 8 characters.
                    Compte_Comptable_Achat.ResetVerificationRule(x => { return Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 8); });
                    Compte_Comptable_Vente.ResetVerificationRule(x => { return Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 8); });
                    // The certifier reference is required, up to 45 characters, only while Bio or
                    // MSC is ticked; AddTestAssocie links it to both toggles, since the rule reads
                    // their values.
                    Reference_Organisme_Certificateur.ResetVerificationRule(x => { return (Bio?.Value ?? false) || (MSC?.Value ?? false) ? Verifications.AndNotEmptyOrWhitespace(Verifications.String.MaxSize(x, 45), x) : new Tuple<bool, string>(Verifications.OK, string.Empty); });
                    Bio.AddTestAssocie(Reference_Organisme_Certificateur);
                    MSC.AddTestAssocie(Reference_Organisme_Certificateur);

                    // Nb_Litre_UVC must be filled only when Gestion_Litre is on, and is linked to
                    // that toggle the same way.
                    Nb_Litre_UVC.ResetVerificationRule(x => { return (Gestion_Litre?.Value ?? false) ? Verifications.Double.NotEmpty(x) : new Tuple<bool, string>(Verifications.OK, string.Empty); });
                    Gestion_Litre.AddTestAssocie(Nb_Litre_UVC);

                    // These lookups must each have a selection.
                    Taux_TVA.ResetVerificationRule(x => { return Verifications.Object.NotNull(x); });
                    Unite_Vente.ResetVerificationRule(x => { return Verifications.Object.NotNull(x); });
                    Type_Conditionnement.ResetVerificationRule(x => { return Verifications.Object.NotNull(x); });
                    Conditionnement.ResetVerificationRule(x => { return Verifications.Object.NotNull(x); });
                    Fournisseur.ResetVerificationRule(x => { return Verifications.Object.NotNull(x); });
                    Famille.ResetVerificationRule(x => { return Verifications.Object.NotNull(x); });
                    Type_Palette.ResetVerificationRule(x => { return Verifications.Object.NotNull(x); });
                    Adresse.ResetVerificationRule(x => { return Verifications.Object.NotNull(x); });

                    // The gross pallet weight must be at least the gross case weight times
                    // PCB_Palette, rounded to 2 decimals: 3.25 times 42 is 136.5, so 136.4 fails.
                    // An empty value also fails, since a lifted comparison with null is false. The
                    // rule is linked to both inputs.
                    Poid_Brut_Palette.ResetVerificationRule(x => { return x >= Math.Round((Poid_Brut_Colis.Value.GetValueOrDefault() * PCB_Palette.Value.GetValueOrDefault()), 2) ? new Tuple<bool, string>(Verifications.OK, string.Empty) : new Tuple<bool, string>(Verifications.KO, "Le poids Brut de la palette doit être superieur à " + Math.Round((Poid_Brut_Colis.Value.GetValueOrDefault() * PCB_Palette.Value.GetValueOrDefault()), 2).ToString()); });
                    Poid_Brut_Colis.AddTestAssocie(Poid_Brut_Palette);
                    PCB_Palette.AddTestAssocie(Poid_Brut_Palette);
                    // The supply truck count may not exceed UVC_Palette_Camion and is linked to
                    // it.
                    UVC_Palette_Camion_Appro.ResetVerificationRule(x => { return Verifications.Int.InferiorOrEqual(x, UVC_Palette_Camion.Value); });
                    UVC_Palette_Camion.AddTestAssocie(UVC_Palette_Camion_Appro);

                    // Both per-case and per-pallet unit counts must be at least 1.
                    PCB_Colis.ResetVerificationRule(x => { return Verifications.Int.SuperiorOrEqual(x, 1); });
                    PCB_UVC_Palette.ResetVerificationRule(x => { return Verifications.Int.SuperiorOrEqual(x, 1); });
                }
            }
        }

        public async Task SaveBaseAsync()
        {
            await Task.Delay(0);
        }

        /// <summary>
        /// Writes the three link collections for the saved article id, passing each collection's
        /// Added and Removed lists, its link store, and a factory that builds the link row from id
        /// and the entry's identifier. Call it after the article is saved, since the rows carry
        /// that id.
        /// </summary>
        public async Task AfterSaveItemAsync(long id)
        {
            await SaveCollectionMappedNNWithoutIdentifier_Entity<Vue_Sous_Categorie_Independante_List, Sous_Categorie_Independante_Base_Article>(Article_Sous_Categorie_Independantes_Added, Article_Sous_Categorie_Independantes_Removed, DataAccessService.Current.Sous_Categorie_Independante_Base_ArticleDataStore, false, id,
                x => new Sous_Categorie_Independante_Base_Article() { Base_Article = id, Sous_Categorie_Independante = x.Identifiant });

            await SaveCollectionMappedNNWithoutIdentifier_Entity<Vue_Pays_List, Pays_Base_Article>(Article_Pays_Added, Article_Pays_Removed, DataAccessService.Current.Pays_Base_ArticleDataStore, false, id,
                x => new Pays_Base_Article() { Base_Article = id, Pays = x.Identifiant });

            await SaveCollectionMappedNNWithoutIdentifier_Entity<Vue_Sous_Categorie_List, Sous_Categorie_Base_Article>(Article_Sous_Categories_Added, Article_Sous_Categories_Removed, DataAccessService.Current.Sous_Categorie_Base_ArticleDataStore, false, id,
                x => new Sous_Categorie_Base_Article() { Base_Article = id, Sous_Categorie = x.Identifiant });
        }

        /// <summary>
        /// Rebuilds the sub-sub-category choices: with at least one selected sub-category, only
        /// entries whose Sous_Categorie is among the selected identifiers; with none, all entries.
        /// The result goes to Transfer with List_Sous_Sous_Categorie_Filtered as target and a
        /// delegate ordering that list by Libelle.
        /// </summary>
        private void ReloadSousSousCat()
        {
            ((Article_Sous_Categories?.Value?.Count).GetValueOrDefault() != 0 ? List_Sous_Sous_Categorie.Where(sous_sous_cat => Article_Sous_Categories.Value.Select(sousCat => sousCat.Identifiant).Contains(sous_sous_cat.Sous_Categorie)).ToList() : List_Sous_Sous_Categorie.ToList())
                .Transfer(List_Sous_Sous_Categorie_Filtered,
                () => List_Sous_Sous_Categorie_Filtered.OrderBy(x => x.Libelle).ToList());
        }

        /// <summary>
        /// Proposes the next EAN13 body in the numbering series by scanning all articles with a
        /// 13-character code, taking the highest counter found after the fixed prefix, adding 1 and
        /// zero-padding it. Once Initialize_4 has run, setting Code_EAN13.Value also triggers the
        /// EAN14 subscription.
        /// </summary>
        public async Task EAN13Generation(bool isnotmarchandise = false)
        {
            try
            {
                List<Vue_Article_List> articlesList = (await DataAccessService.Current.ArticleDataStore.GetViewItemsAsync())?.ToList() ?? new List<Vue_Article_List>() ;

                int cpt = 0;

                // Merchandise codes match the 6 characters at positions 1 to 6 and read a 5-digit
                // counter from position 7. With isnotmarchandise, the match covers 7 characters
                // from position 1 and the counter is 4 digits from position 8. Either way, the
                // counter ends at position 11, before the check digit.
                foreach (Vue_Article_List article in articlesList.Where(y => y?.Code_EAN13?.Length == 13))
                {
                    if (article.Code_EAN13.Substring(1, isnotmarchandise ? 7:6).Contains(isnotmarchandise ? "5749809" : "574980"))
                    {
                        // A non-numeric counter makes Convert.ToInt32 throw, which ends the
                        // generation in the catch without changing Code_EAN13.
                        int num = Convert.ToInt32(article.Code_EAN13.Substring(isnotmarchandise? 8:7, isnotmarchandise ? 4 : 5));
                        if (cpt < num)
                            cpt = num;
                    }
                }

                // With no matching article the counter is 0, so the first generated code uses 1.
                cpt = cpt + 1;
                string numtostring = cpt.ToString();
                // Pads to 5 digits for merchandise and to 4 otherwise, with the extra 1 in the
                // switch accounting for the longer prefix: merchandise 42 becomes 00042, and
                // non-merchandise 7 becomes 0007. A counter already at full width falls through to
                // default unchanged.
                switch (numtostring.Length + (isnotmarchandise ? 1 : 0))
                {
                    case 1:
                        numtostring = "0000" + numtostring;
                        break;
                    case 2:
                        numtostring = "000" + numtostring;
                        break;
                    case 3:
                        numtostring = "00" + numtostring;
                        break;
                    case 4:
                        numtostring = "0" + numtostring;
                        break;
                    default:
                        break;
                }

                // The prefix is 7 or 8 characters, so the padded counter brings the body to 12
                // characters.
                Code_EAN13.Value = (isnotmarchandise ? "35749809" : "3574980") + numtostring;

                // Compares each stored code with the new body plus Code_EAN13_Key, which the
                // Code_EAN13 subscription refreshed when the value was set; a match only shows a
                // message, and the generated value stays in the field.
                if (articlesList.Any(a => ((Base_Article)a).Code_EAN13 == Code_EAN13.Value + Code_EAN13_Key))
                    MessageBoxService.Current.ShowMessageBoxInformation("Le code EAN13 généré est en doublon dans la base de donnée, merci de relancer la génération", true);

            }
            catch (Exception e)
            {
            }
            finally
            {
                // Clears IsLoading on every exit path.
                this.IsLoading = false;
            }
        }



        /// <summary>
        /// Returns the EAN13 check digit for a 12-digit body, or -1 for a wrong length or any
        /// non-digit.
        /// </summary>
        protected int _checksum_ean13(string data)
        {
            // Check input data
            if (data.Length != 12)
                return -1;

            int sum;
            int checksum;

            // Ensure we've a valid ean13 string
            for (int i = 0; i < data.Length; i++)
            {
                if (data[i] < '0' || data[i] > '9')
                    return -1;
            }

            sum = 0;
            // Digits at odd indexes 1, 3 and so on up to 11 are weighted 3, and those at even
            // indexes are weighted 1; subtracting 48 turns the character code into its digit. For
            // 123456789012, the odd digits 2+4+6+8+0+2 give 22, times 3 is 66, and adding the even
            // digits 1+3+5+7+9+1 = 26 gives 92.
            for (int i = 1; i <= data.Length - 1; i += 2)
                sum = sum + data[i] - 48;
            sum *= 3;
            for (int i = 0; i <= data.Length - 1; i += 2)
                sum = sum + data[i] - 48;
            // The check digit tops the sum up to the next multiple of 10: 92 gives 8, and a sum
            // already ending in 0 gives 0.
            checksum = sum % 10;
            if (checksum != 0)
                return 10 - checksum;
            else
                return 0;
        }

        /// <summary>
        /// Returns the EAN14 check digit for a 13-digit body, or -1 for a wrong length or any
        /// non-digit; unlike the EAN13 version, it is static.
        /// </summary>
        private static int _checksum_ean14(string data)
        {
            // Check input data
            if (data.Length != 13)
                return -1;

            int sum;
            int checksum;

            // Ensure we've a valid ean14 string
            for (int i = 0; i < data.Length; i++)
            {
                if (data[i] < '0' || data[i] > '9')
                    return -1;
            }

            sum = 0;
            // Here weight 3 goes to the even indexes 0, 2 and so on up to 12, and weight 1 to the
            // odd ones, so the rightmost body digit is still weighted 3. For 1123456789012, the
            // even digits sum to 23, times 3 is 69, plus the odd digits' 26 gives 95 and a check
            // digit of 5.
            for (int i = 0; i <= data.Length - 1; i += 2)
                sum = sum + data[i] - 48;
            sum *= 3;
            for (int i = 1; i <= data.Length - 1; i += 2)
                sum = sum + data[i] - 48;
            checksum = sum % 10;
            if (checksum != 0)
                return 10 - checksum;
            else
                return 0;
        }
    }
}
