/*
 * Adds to a sales contract line the state and helpers used by the tariff calculator: article
 * values copied onto the line, prices and coefficients, a cost table and a packaging result. Most
 * values sit in VerificationField wrappers and are read and written through their Value; the rest
 * are plain nullable properties. A line can be built for a contract entity without an editor,
 * totals are recomputed through CalculTotal, and a new line is saved through the contract-line
 * data store. CopyCalculFrom carries a line's article, purchase price and calculation values onto
 * another line, for example a line built by the calculator from an existing one.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Members of a contract line that Contrat_VenteEditItemViewModel.Commands (the tariff calculator:
    /// article selection, BIO/IGP coefficients, cost table per transport) reads and writes.
    /// </summary>
    public partial class Detail_Contrat_VenteItemViewModel
    {
        /// <summary>
        /// Name of the parent's collection the line was built for (e.g. "Contrat_Vente_Contenu").
        /// </summary>
        public string NomCollectionParent { get; set; }

        /// <summary>
        /// Line built for a contract entity by the tariff calculator.
        /// </summary>
        public Detail_Contrat_VenteItemViewModel(Contrat_Vente contratVente, string nomCollectionParent, bool _fromTarifGenerator) : this((Contrat_VenteEditItemViewModel)null, _fromTarifGenerator)
        {
            // The chained constructor has already run with a null editor, so the collection name
            // is set on a line that is otherwise fully built.
            NomCollectionParent = nomCollectionParent;
            // With a null contract the line keeps whatever contract the chained constructor gave
            // it; otherwise it takes the entity's identifier as it stands, which is 0 for a
            // contract not yet stored.
            if (contratVente != null)
                Contrat_Vente = contratVente.Identifiant;
        }

        /// <summary>
        /// Adds the truck tranches of every line (AjouterCamionTrancheAsync(true) keeps to the last one).
        /// </summary>
        public Task AjouterCamionTrancheAsync()
        {
            // Not async: the caller receives the overload's own task, and it completes when the
            // overload does.
            return AjouterCamionTrancheAsync(false);
        }

        #region Article values copied on the line
        /// <summary>
        /// [Reactive] raises change notification only when a whole wrapper is replaced; writing
        /// Value goes through the wrapper, not through this property's setter, and CopyCalculFrom
        /// copies fields that way.
        /// </summary>
        [Reactive] public Verifications.VerificationField<bool> Actif { get; set; } = new Verifications.VerificationField<bool>();
        /// <summary>
        /// Retour and Recuperation are object-typed, so CopyCalculFrom hands the target the same
        /// object reference the source holds rather than a separate value.
        /// </summary>
        [Reactive] public Verifications.VerificationField<object> Retour { get; set; } = new Verifications.VerificationField<object>();
        [Reactive] public Verifications.VerificationField<object> Recuperation { get; set; } = new Verifications.VerificationField<object>();
        [Reactive] public Verifications.VerificationField<bool> Recuperation_Manual { get; set; } = new Verifications.VerificationField<bool>();
        [Reactive] public Verifications.VerificationField<string> Packing { get; set; } = new Verifications.VerificationField<string>();
        [Reactive] public Verifications.VerificationField<int> Grammage { get; set; } = new Verifications.VerificationField<int>();
        [Reactive] public Verifications.VerificationField<string> Nettoyage { get; set; } = new Verifications.VerificationField<string>();
        [Reactive] public Verifications.VerificationField<string> Remarque { get; set; } = new Verifications.VerificationField<string>();
        [Reactive] public Verifications.VerificationField<string> Code_Variete { get; set; } = new Verifications.VerificationField<string>();
        [Reactive] public Verifications.VerificationField<bool> Espagne { get; set; } = new Verifications.VerificationField<bool>();
        [Reactive] public Verifications.VerificationField<string> Origine { get; set; } = new Verifications.VerificationField<string>();
        [Reactive] public Verifications.VerificationField<int?> Code_DLUO { get; set; } = new Verifications.VerificationField<int?>();
        [Reactive] public Verifications.VerificationField<long?> Code_Cat_Var { get; set; } = new Verifications.VerificationField<long?>();
        [Reactive] public Verifications.VerificationField<decimal?> Taille_Max { get; set; } = new Verifications.VerificationField<decimal?>();
        [Reactive] public Verifications.VerificationField<decimal?> Taille_Min { get; set; } = new Verifications.VerificationField<decimal?>();
        [Reactive] public Verifications.VerificationField<string> Calibre { get; set; } = new Verifications.VerificationField<string>();
        [Reactive] public Verifications.VerificationField<decimal?> Calibre_Max { get; set; } = new Verifications.VerificationField<decimal?>();
        [Reactive] public Verifications.VerificationField<decimal?> Calibre_Min { get; set; } = new Verifications.VerificationField<decimal?>();
        [Reactive] public Verifications.VerificationField<int> Piece_Par_Colis { get; set; } = new Verifications.VerificationField<int>();
        [Reactive] public Verifications.VerificationField<string> Libelle_2 { get; set; } = new Verifications.VerificationField<string>();
        [Reactive] public Verifications.VerificationField<string> Article_Type_Colis { get; set; } = new Verifications.VerificationField<string>();
        [Reactive] public Verifications.VerificationField<string> Article_Type_Produit { get; set; } = new Verifications.VerificationField<string>();
        [Reactive] public Verifications.VerificationField<decimal?> Poids_Net_Colis { get; set; } = new Verifications.VerificationField<decimal?>();
        [Reactive] public Verifications.VerificationField<decimal?> Palox { get; set; } = new Verifications.VerificationField<decimal?>();
        [Reactive] public Verifications.VerificationField<decimal?> Prix_Colis { get; set; } = new Verifications.VerificationField<decimal?>();
        [Reactive] public Verifications.VerificationField<int?> Colis_Par_Palox { get; set; } = new Verifications.VerificationField<int?>();
        [Reactive] public Verifications.VerificationField<int?> Piece_Par_Palox { get; set; } = new Verifications.VerificationField<int?>();
        [Reactive] public Verifications.VerificationField<decimal?> Taux_Tva { get; set; } = new Verifications.VerificationField<decimal?>();
        [Reactive] public Verifications.VerificationField<decimal?> Taux_Douane { get; set; } = new Verifications.VerificationField<decimal?>();
        [Reactive] public Verifications.VerificationField<bool> GNPFL { get; set; } = new Verifications.VerificationField<bool>();
        [Reactive] public Verifications.VerificationField<bool> IGP_Bio { get; set; } = new Verifications.VerificationField<bool>();
        [Reactive] public Verifications.VerificationField<string> Assortiment { get; set; } = new Verifications.VerificationField<string>();
        [Reactive] public Verifications.VerificationField<string> IGP { get; set; } = new Verifications.VerificationField<string>();
        [Reactive] public Verifications.VerificationField<DateTime?> Tarif_Ferme_Depuis { get; set; } = new Verifications.VerificationField<DateTime?>();
        [Reactive] public Verifications.VerificationField<DateTime?> Tarif_Ferme_Jusqua { get; set; } = new Verifications.VerificationField<DateTime?>();
        /// <summary>
        /// CopyCalculFrom leaves this field as it is on the target line.
        /// </summary>
        [Reactive] public Verifications.VerificationField<int?> ImportClientWeek { get; set; } = new Verifications.VerificationField<int?>();
        [Reactive] public Verifications.VerificationField<string> Champ_Code_DVAL { get; set; } = new Verifications.VerificationField<string>();
        [Reactive] public Verifications.VerificationField<Vue_FAF_List> Faf { get; set; } = new Verifications.VerificationField<Vue_FAF_List>();
        [Reactive] public Verifications.VerificationField<bool> By_Palox { get; set; } = new Verifications.VerificationField<bool>();
        [Reactive] public Verifications.VerificationField<bool> Valeur_Forcee { get; set; } = new Verifications.VerificationField<bool>();

        /// <summary>
        /// Filters of the article selection the line came from.
        /// </summary>
        [Reactive] public string AnFrFilter { get; set; }
        /// <summary>
        /// Plain strings rather than wrappers, so CopyCalculFrom assigns them directly instead of
        /// through Value.
        /// </summary>
        [Reactive] public string FamilleFilter { get; set; }
        [Reactive] public string CooperativeFilter { get; set; }
        #endregion

        #region Prices and coefficients
        /// <summary>
        /// Prices excluding tax per unit of sale, per pallet box (Palox) and per package, with a
        /// manual package price kept beside the computed one.
        /// </summary>
        [Reactive] public Verifications.VerificationField<decimal?> HT { get; set; } = new Verifications.VerificationField<decimal?>();
        [Reactive] public Verifications.VerificationField<decimal?> HT_Palox { get; set; } = new Verifications.VerificationField<decimal?>();
        [Reactive] public Verifications.VerificationField<decimal?> HT_Colis { get; set; } = new Verifications.VerificationField<decimal?>();
        [Reactive] public Verifications.VerificationField<decimal?> HT_Colis_Manual { get; set; } = new Verifications.VerificationField<decimal?>();
        [Reactive] public Verifications.VerificationField<decimal?> HT_AVANT_SEUIL_BONUS_HT { get; set; } = new Verifications.VerificationField<decimal?>();
        [Reactive] public Verifications.VerificationField<decimal?> POIDS_COLIS { get; set; } = new Verifications.VerificationField<decimal?>();
        [Reactive] public Verifications.VerificationField<decimal?> Poids_Colis { get; set; } = new Verifications.VerificationField<decimal?>();
        [Reactive] public Verifications.VerificationField<decimal?> Modification_Manuelle { get; set; } = new Verifications.VerificationField<decimal?>();
        [Reactive] public Verifications.VerificationField<decimal?> Reduction_Palox { get; set; } = new Verifications.VerificationField<decimal?>();
        /// <summary>
        /// Unlike the other price fields these two coefficients are non-nullable decimals, so a
        /// missing coefficient cannot be told apart from one set to its default.
        /// </summary>
        [Reactive] public Verifications.VerificationField<decimal> IGP_Coef { get; set; } = new Verifications.VerificationField<decimal>();
        [Reactive] public Verifications.VerificationField<decimal> BIO_Coef { get; set; } = new Verifications.VerificationField<decimal>();
        [Reactive] public Verifications.VerificationField<decimal?> CALCUL_HT_BIO { get; set; } = new Verifications.VerificationField<decimal?>();
        [Reactive] public Verifications.VerificationField<decimal?> CALCUL_HT_IGP { get; set; } = new Verifications.VerificationField<decimal?>();
        [Reactive] public Verifications.VerificationField<decimal?> PRIX_COLIS_CALCULABLE { get; set; } = new Verifications.VerificationField<decimal?>();
        [Reactive] public Verifications.VerificationField<decimal?> POIDS_COLIS_CALCULABLE { get; set; } = new Verifications.VerificationField<decimal?>();

        /// <summary>
        /// Cost table of the line: one row per cost name, with its unit amount and its total.
        /// </summary>
        [Reactive] public Verifications.VerificationField<List<(string name, (decimal _, decimal total) Index)>> Tableau_Cout_Supplementaire { get; set; } = new Verifications.VerificationField<List<(string name, (decimal _, decimal total) Index)>>(new List<(string name, (decimal _, decimal total) Index)>());

        /// <summary>
        /// Results and parameters of the calculation held as plain properties; assigning one raises
        /// its own change notification, unlike the wrapped fields above.
        /// </summary>
        [Reactive] public decimal? Prix_Kgs { get; set; }
        [Reactive] public decimal? Prix_Kgs_CH { get; set; }
        [Reactive] public bool As_Bio { get; set; }
        [Reactive] public bool? UsingCoefFixe { get; set; }
        [Reactive] public decimal? Coef_Reval { get; set; }
        [Reactive] public decimal? Palox_PieceUK { get; set; }
        [Reactive] public decimal? Prix_Cartons { get; set; }
        [Reactive] public decimal? Plaques_Cout { get; set; }
        [Reactive] public decimal? Pesee_Bouquet_Forfait { get; set; }
        [Reactive] public decimal? Cout_BIO_Calcule { get; set; }
        [Reactive] public decimal? Cout_IGP_Calcule { get; set; }
        [Reactive] public decimal? Prix_Colis_Calcule { get; set; }
        [Reactive] public decimal? Calcul_Nettoyage { get; set; }
        [Reactive] public decimal? Nombre_Botte_Colis_Calcule { get; set; }
        [Reactive] public decimal? Cout_Grammage_Calcule { get; set; }

        /// <summary>
        /// Packaging of the line as computed: its text (a "Bouquet" packaging adds the weighing
        /// fee), the pricking/sticking cost, the packaging cost and which of its three costs are
        /// cumulated.
        /// </summary>
        public class Conditionnement_Calcul
        {
            /// <summary>
            /// Starts as an empty string, not null, so the packaging text can be read or
            /// concatenated before anything is written to it.
            /// </summary>
            public string Temp_ConditionnementString { get; set; } = string.Empty;
            public decimal? Cout_Piquage_Stickage { get; set; }
            public decimal? Cout { get; set; }
            /// <summary>
            /// Getter-only: the three-entry array cannot be replaced, only its entries set, and
            /// each entry starts null, meaning not yet decided.
            /// </summary>
            public bool?[] Couts_Cumules { get; } = new bool?[3];

            /// <summary>
            /// rang counts from 1: Est_Cout_Cumule(1) reads Couts_Cumules[0] and Est_Cout_Cumule(3)
            /// reads Couts_Cumules[2].
            /// </summary>
            public bool? Est_Cout_Cumule(int rang)
            {
                // Any rank outside 1 to 3, such as 0, 4 or a negative one, returns null rather
                // than throwing an index error.
                return rang >= 1 && rang <= Couts_Cumules.Length ? Couts_Cumules[rang - 1] : null;
            }
        }

        /// <summary>
        /// Starts as a fresh instance, so readers find a packaging result before any calculation
        /// has run; CopyCalculFrom replaces it with the source's instance.
        /// </summary>
        [Reactive] public Conditionnement_Calcul Conditionnement_Calcule { get; set; } = new Conditionnement_Calcul();

        /// <summary>
        /// Whether the line's prices come from the validated template (set by Import_MPTemplate).
        /// </summary>
        [Reactive] public bool MPTemplate_Importe { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// A line is validated when its entity says so.
        /// </summary>
        public bool Is_Validated()
        {
            // Returns the Valide member unchanged; nothing is computed here.
            return Valide;
        }

        public void Import_MPTemplate(bool importer)
        {
            // Only records the flag; no price is reloaded or recomputed here.
            MPTemplate_Importe = importer;
        }

        /// <summary>
        /// Recomputes the line's total.
        /// </summary>
        public void Calculer()
        {
            // The whole recalculation is CalculTotal; this wrapper adds no step before or after
            // it.
            CalculTotal();
        }

        /// <summary>
        /// Saves the line as a new one through its data store.
        /// </summary>
        public Task<Tuple<bool, long>> Create()
        {
            // Stores a new entity built from the line; the tuple's first item is the success flag
            // and its second the new identifier, as Contrat_VenteItemViewModel.ValidateAsync reads
            // them, but nothing here writes that identifier back onto the line.
            return DataAccessService.Current.Detail_Contrat_VenteDataStore.AddEntityAsync(ToNewEntity());
        }

        /// <summary>
        /// With no purchase price yet, the article's purchase price is imported.
        /// </summary>
        public async Task Prix_Achat_HT_Introuvable_FromNullAsync(long? article)
        {
            // The article argument only gates the call: ImportPrix_Achat takes no argument, so it
            // works from what the line itself holds. A null article or an existing purchase price
            // means nothing is imported.
            if (article != null && Prix_Achat == null)
                await ImportPrix_Achat();
        }

        /// <summary>
        /// Takes the article's latest purchase price.
        /// </summary>
        public async Task Prix_Achat_HT_Latest_SpecifiqueAsync()
        {
            // Unlike Prix_Achat_HT_Introuvable_FromNullAsync, this imports even when the line
            // already has a purchase price or no article is passed.
            await ImportPrix_Achat();
        }

        /// <summary>
        /// Copies the calculation values of another line onto this one.
        /// </summary>
        public void CopyCalculFrom(Detail_Contrat_VenteItemViewModel source)
        {
            // A null source leaves the target line exactly as it was.
            if (source == null)
                return;
            // Article and purchase price go first, before the article values and prices that
            // depend on them.
            Article = source.Article;
            Prix_Achat = source.Prix_Achat;
            // Wrapped fields are copied through Value, so each line keeps its own wrapper objects
            // and only the values move across.
            Actif.Value = source.Actif.Value;
            Retour.Value = source.Retour.Value;
            Recuperation.Value = source.Recuperation.Value;
            Recuperation_Manual.Value = source.Recuperation_Manual.Value;
            Packing.Value = source.Packing.Value;
            Grammage.Value = source.Grammage.Value;
            Nettoyage.Value = source.Nettoyage.Value;
            Remarque.Value = source.Remarque.Value;
            Code_Variete.Value = source.Code_Variete.Value;
            Espagne.Value = source.Espagne.Value;
            Origine.Value = source.Origine.Value;
            Code_DLUO.Value = source.Code_DLUO.Value;
            Code_Cat_Var.Value = source.Code_Cat_Var.Value;
            Taille_Max.Value = source.Taille_Max.Value;
            Taille_Min.Value = source.Taille_Min.Value;
            Calibre.Value = source.Calibre.Value;
            Calibre_Max.Value = source.Calibre_Max.Value;
            Calibre_Min.Value = source.Calibre_Min.Value;
            Piece_Par_Colis.Value = source.Piece_Par_Colis.Value;
            Libelle_2.Value = source.Libelle_2.Value;
            Article_Type_Colis.Value = source.Article_Type_Colis.Value;
            Article_Type_Produit.Value = source.Article_Type_Produit.Value;
            Poids_Net_Colis.Value = source.Poids_Net_Colis.Value;
            Palox.Value = source.Palox.Value;
            Prix_Colis.Value = source.Prix_Colis.Value;
            Colis_Par_Palox.Value = source.Colis_Par_Palox.Value;
            Piece_Par_Palox.Value = source.Piece_Par_Palox.Value;
            Taux_Tva.Value = source.Taux_Tva.Value;
            Taux_Douane.Value = source.Taux_Douane.Value;
            GNPFL.Value = source.GNPFL.Value;
            IGP_Bio.Value = source.IGP_Bio.Value;
            Assortiment.Value = source.Assortiment.Value;
            IGP.Value = source.IGP.Value;
            Tarif_Ferme_Depuis.Value = source.Tarif_Ferme_Depuis.Value;
            Tarif_Ferme_Jusqua.Value = source.Tarif_Ferme_Jusqua.Value;
            Champ_Code_DVAL.Value = source.Champ_Code_DVAL.Value;
            // Faf holds a row object, so both lines end up pointing at the same Vue_FAF_List
            // instance.
            Faf.Value = source.Faf.Value;
            By_Palox.Value = source.By_Palox.Value;
            Valeur_Forcee.Value = source.Valeur_Forcee.Value;
            // The selection filters travel with the values, so the copy reads as coming from the
            // same article selection.
            AnFrFilter = source.AnFrFilter;
            FamilleFilter = source.FamilleFilter;
            CooperativeFilter = source.CooperativeFilter;
            // Prices and coefficients are copied as stored on the source; they are not
            // recalculated for the target.
            HT.Value = source.HT.Value;
            HT_Palox.Value = source.HT_Palox.Value;
            HT_Colis.Value = source.HT_Colis.Value;
            HT_Colis_Manual.Value = source.HT_Colis_Manual.Value;
            HT_AVANT_SEUIL_BONUS_HT.Value = source.HT_AVANT_SEUIL_BONUS_HT.Value;
            POIDS_COLIS.Value = source.POIDS_COLIS.Value;
            Poids_Colis.Value = source.Poids_Colis.Value;
            Modification_Manuelle.Value = source.Modification_Manuelle.Value;
            Reduction_Palox.Value = source.Reduction_Palox.Value;
            IGP_Coef.Value = source.IGP_Coef.Value;
            BIO_Coef.Value = source.BIO_Coef.Value;
            CALCUL_HT_BIO.Value = source.CALCUL_HT_BIO.Value;
            CALCUL_HT_IGP.Value = source.CALCUL_HT_IGP.Value;
            PRIX_COLIS_CALCULABLE.Value = source.PRIX_COLIS_CALCULABLE.Value;
            POIDS_COLIS_CALCULABLE.Value = source.POIDS_COLIS_CALCULABLE.Value;
            // A new list is built so that adding or removing rows on one line does not change the
            // other's table; the tuples are value types, so each row is copied too. A null source
            // table becomes an empty list.
            Tableau_Cout_Supplementaire.Value = new List<(string name, (decimal _, decimal total) Index)>(source.Tableau_Cout_Supplementaire.Value ?? new List<(string name, (decimal _, decimal total) Index)>());
            // Plain properties are assigned directly, each raising its own change notification on
            // the target.
            Prix_Kgs = source.Prix_Kgs;
            Prix_Kgs_CH = source.Prix_Kgs_CH;
            As_Bio = source.As_Bio;
            UsingCoefFixe = source.UsingCoefFixe;
            Coef_Reval = source.Coef_Reval;
            Palox_PieceUK = source.Palox_PieceUK;
            Prix_Cartons = source.Prix_Cartons;
            Plaques_Cout = source.Plaques_Cout;
            Pesee_Bouquet_Forfait = source.Pesee_Bouquet_Forfait;
            Cout_BIO_Calcule = source.Cout_BIO_Calcule;
            Cout_IGP_Calcule = source.Cout_IGP_Calcule;
            Prix_Colis_Calcule = source.Prix_Colis_Calcule;
            Calcul_Nettoyage = source.Calcul_Nettoyage;
            Nombre_Botte_Colis_Calcule = source.Nombre_Botte_Colis_Calcule;
            Cout_Grammage_Calcule = source.Cout_Grammage_Calcule;
            // Conditionnement_Calcul is a class, so after this assignment both lines share one
            // packaging object and a change made through either line shows on both.
            Conditionnement_Calcule = source.Conditionnement_Calcule;
        }
        #endregion
    }
}
