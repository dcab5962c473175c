/*
 * Holds the editable fields of one content line (quantities, unit prices, VAT details, totals,
 * sales unit, article) as reactive properties, and keeps the totals in step with them.
 * Initialization runs in stages. The FK stage loads the sales unit, and the WhenAny stage wires
 * three subscriptions. Changing the VAT rate loads its details and sets TVA_Valeur. That change
 * fires RecalculTotal, which sets Prix_Total_HT. That in turn fires RecalculTVAOnly, so one rate
 * change flows through to every total.
 */
using DynamicData;

using ReactiveUI;
using ReactiveUI.Fody.Helpers;

using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Helpers;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;


namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base
{
    /// <summary>
    /// TList must be a list-view row that also is a T and has a parameterless constructor; T must
    /// derive from Entities.Avoir_Contenu.
    /// </summary>
    public class BaseAvoir_ContenuItemViewModel<TList, T> : ObservableItemViewModel<TList, T>
        where TList : IVue_Avoir_Contenu_List, T, new()
        where T : Entities.Avoir_Contenu
    {



        [Reactive]
        public long Identifiant { get; set; }
        [Reactive]
        public string Libelle { get; set; }
        [Reactive]
        public string Libelle_Complementaire { get; set; }
        [Reactive]
        public double? Quantite { get; set; }
        [Reactive]
        public double? Prix_Unitaire { get; set; }
        [Reactive]
        public double? Quantite_Facture { get; set; }
        [Reactive]
        public double? Prix_Unitaire_Facture { get; set; }
        [Reactive]
        public double? Quantite_Corrige { get; set; }
        [Reactive]
        public double? Prix_Unitaire_Corrige { get; set; }
        [Reactive]
        public long? Taux_TVA { get; set; }
        [Reactive]
        public double? TVA_Valeur { get; set; }
        [Reactive]
        public string TVA_Libelle { get; set; }
        [Reactive]
        public int? TVA_Code { get; set; }
        [Reactive]
        public string TVA_Compte_Comptable_Vente { get; set; }
        [Reactive]
        public string TVA_Compte_Comptable_Achat { get; set; }
        [Reactive]
        public bool? TVA_Neutralise { get; set; }
        [Reactive]
        public double? Prix_Total_HT { get; set; }
        [Reactive]
        public double? Montant_Total_TVA { get; set; }
        [Reactive]
        public double? Prix_Total_TTC { get; set; }
        [Reactive]
        public string Compte_Comptable_Vente { get; set; }
        [Reactive]
        public string Compte_Comptable_Achat { get; set; }
        [Reactive]
        public Vue_Unite_Vente_List Unite_Vente { get; set; }
        [Reactive]
        public long? Article { get; set; }



        public BaseAvoir_ContenuItemViewModel(TList item)
            : base(item)
        {
        }

        #region INIT

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync().ConfigureAwait(true);
        }


        public override async Task Initialize_1_FKAsync(TList item)
        {
            await base.Initialize_1_FKAsync(item);

            // A null item or an item with no Unite_Vente value is looked up with identifier 0.
            Unite_Vente = await DataAccessService.Current.Unite_VenteDataStore.GetViewItemAsync(item?.Unite_Vente ?? 0).ConfigureAwait(true);
        }


        public override async Task Initialize_2_NNAsync(TList item)
        {
            await base.Initialize_2_NNAsync(item);
        }

        public override async Task Initialize_3_WhenAnyAsync(TList item)
        {

            await base.Initialize_3_WhenAnyAsync(item);



            //RECALCUL
            this.WhenAnyValue(
                x => x.Quantite,
                x => x.Quantite_Corrige,
                x => x.Quantite_Facture,
                x => x.Prix_Unitaire,
                x => x.Prix_Unitaire_Corrige,
                x => x.Prix_Unitaire_Facture,
                x => x.TVA_Valeur)
                .Skip(1)
                .Subscribe(
                x =>
                {

                    // Skip(1) drops the emission WhenAnyValue makes on subscribing, so values
                    // loaded at initialization stay as stored until a tracked property actually
                    // changes.
                    RecalculTotal();
                });

            this.WhenAnyValue(
                x => x.Prix_Total_HT)
                .Skip(1)
                .Subscribe(
                x =>
                {

                    // This also fires after every RecalculTotal, because that method sets
                    // Prix_Total_HT; the repeat yields the same VAT and TTC figures. A directly
                    // edited HT also updates VAT and TTC through this path.
                    RecalculTVAOnly();
                });

            this.WhenAnyValue(
                x => x.Taux_TVA)
                .Skip(1)
                .Subscribe(
                async x =>
                {

                    // Setting TVA_Valeur inside ExecuteWhenAnyForTva re-enters the first
                    // subscription, so the totals are recomputed with the new percentage.
                    await ExecuteWhenAnyForTva(x);
                });

        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(TList item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);
        }

        #endregion

        public virtual async Task ExecuteWhenAnyForTva(long? x)
        {
            // A null rate is looked up as identifier 0; if no rate comes back, every TVA_ field
            // below is set to null.
            var tva = await DataAccessService.Current.Taux_TVADataStore.GetViewItemAsync(x ?? 0).ConfigureAwait(true);
            // A neutralised rate keeps its own label, code and accounts, but the percentage comes
            // from the article's rate. With no article or no article rate, the percentage is left
            // empty.
            if (tva?.Neutralise == true)
            {
                // Article is passed as is, null included.
                var art = await DataAccessService.Current.ArticleDataStore.GetViewItemAsync(Article).ConfigureAwait(true);
                var tvaArt = art == null ? null : await DataAccessService.Current.Taux_TVADataStore.GetViewItemAsync(art.Taux_TVA).ConfigureAwait(true);
                TVA_Valeur = tvaArt?.Valeur;
            }
            else
            {
                TVA_Valeur = tva?.Valeur;
            }
            TVA_Libelle = tva?.Libelle;
            TVA_Code = tva?.Code;
            TVA_Compte_Comptable_Achat = tva?.Compte_Comptable_Achat;
            TVA_Compte_Comptable_Vente = tva?.Compte_Comptable_Vente;
            TVA_Neutralise = tva?.Neutralise;
        }

        /// <summary>
        /// Transforme certaines proprietes de ArticleItemViewModel en NULL pour pas les enregistrer dans la cloud blabla
        /// </summary>
        /// <param name="except"></param>
        public void UnSetArticleValues(List<string> except = null)
        {
            //non renseignés a base d'article
            var exceptList = new List<string>() { nameof(Identifiant), nameof(Entities.Avoir_Contenu) };
            // A null except adds nothing, so only Identifiant and the entity-type name are
            // excluded.
            exceptList.AddRange(except ?? new List<string>());
            // The combined list is handed to ManipulationProperties.SetPropertiesToNull as the
            // property names to exclude.
            ManipulationProperties.SetPropertiesToNull(this, exceptList);
        }

        public void RecalculTotal()
        {
            // Missing values count as 0. Here the invoiced unit price is rounded to 3 decimals,
            // but to 5 decimals in valeur2. Example: QF 10, QC 4, PUF 2.5, PUC 2, Q 0 gives
            // valeur1 = 6 × 2.5 = 15.
            var valeur1 = (Quantite_Facture.GetValueOrDefault() - Quantite_Corrige.GetValueOrDefault()) * Math.Round(Prix_Unitaire_Facture.GetValueOrDefault(), 3);
            // valeur2 prices the corrected quantity at the unit-price difference. From the same
            // example: (2.5 − 2) × 4 = 2.
            var valeur2 = (Math.Round(Prix_Unitaire_Facture.GetValueOrDefault(), 5) - Math.Round(Prix_Unitaire_Corrige.GetValueOrDefault(), 5)) * Quantite_Corrige.GetValueOrDefault();
            var valeur3 = Quantite.GetValueOrDefault() * Math.Round(Prix_Unitaire.GetValueOrDefault(), 5);
            // HT is rounded to 2 decimals. In the example, 15 + 2 + 0 gives 17.
            Prix_Total_HT = Math.Round(valeur1 + valeur2 + valeur3, 2);
            // TVA_Valeur is a percentage. With 20, the example's 17 HT gives 3.4 of VAT.
            Montant_Total_TVA = Math.Round((Prix_Total_HT.GetValueOrDefault() * TVA_Valeur.GetValueOrDefault() / 100), 2);
            // TTC adds the two already-rounded amounts without rounding again; in the example 17 +
            // 3.4 = 20.4.
            Prix_Total_TTC = Prix_Total_HT.GetValueOrDefault() + Montant_Total_TVA.GetValueOrDefault();
        }

        public void RecalculTVAOnly()
        {            
            // These are the same two steps that end RecalculTotal, reusing the current
            // Prix_Total_HT rather than rebuilding it from quantities and prices.
            Montant_Total_TVA = Math.Round((Prix_Total_HT.GetValueOrDefault() * TVA_Valeur.GetValueOrDefault() / 100), 2);
            Prix_Total_TTC = Prix_Total_HT.GetValueOrDefault() + Montant_Total_TVA.GetValueOrDefault();
        }

    }
}
