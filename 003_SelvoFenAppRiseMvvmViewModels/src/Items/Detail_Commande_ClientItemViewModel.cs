/*
 * Holds the view state of one line of a client order and resolves the records it points to: sales
 * contract, contract line, article and preparer. The constructor records the contract and
 * contract-line identifiers the line should start on, takes shared lookup lists from the order
 * currently open in ByPassService_WithReturn, and ends with EndConstructor. Two static factories
 * build unsaved lines, one from a contract line and one from an article. Each waits for loading to
 * finish before running more loaders. Initialize_1_FKAsync fills the contract list differently for
 * new and existing lines, then picks the contract, its lines and the article from the lists it has
 * just loaded.
 */
using SelvoFen.App.Services;

using SelvoFen.Attributes;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.App;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Strings;
using Newtonsoft.Json.Linq;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Splat;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using System.Windows;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    // ViewModel pour Detail_Commande_Client
    public partial class Detail_Commande_ClientItemViewModel : BaseDetailItemViewModel<Vue_Detail_Commande_Client_List, Detail_Commande_Client>
    {
        #region PROPERTIES_STANDARD

        /// <summary>
        /// Backing field for ajoutAuto, which Generate_NewLine_FromArticle sets to true through the
        /// constructor argument.
        /// </summary>
        bool _ajoutAuto;

        /// <summary>
        /// associé à Detail_Commande_Client
        /// </summary> 
        [Attributes.Hide(true)]
        [Reactive]
        public bool ajoutAuto { get=> _ajoutAuto; set => this.RaiseAndSetIfChanged(ref _ajoutAuto, value); }

        /// <summary>
        /// Set only by the constructor. When not null it wins over item.Contrat_Vente when
        /// Initialize_1_FKAsync picks Contrat_Vente.
        /// </summary>
        long? identifiantOfContratAtStart;
        /// <summary>
        /// Set only by the constructor. When not null it wins over item.Detail_Contrat_Vente for
        /// both the Detail_Contrat_Vente id and the Detail_Contrat object.
        /// </summary>
        long? identifiantOfDetailAtStart;

        /// <summary>
        /// A plain field, not a reactive property, so changing it raises no change notification.
        /// </summary>
        public bool DisableLoadArticlesEnfants;

        /// <summary>
        /// The constructor first sets this to false and then to its _edi argument, so it ends up
        /// null when no EDI value is passed.
        /// </summary>
        public bool? IsEDI;

        #endregion PROPERTIES_STANDARD

        #region PROPERTIES_EXTERNALS

        long? _Commande_Client;

        /// <summary>
        /// associé à Commande_Client
        /// </summary> 
        [Reactive]
        public long? Commande_Client { get => _Commande_Client; set => this.RaiseAndSetIfChanged(ref _Commande_Client, value); }

        long? _Detail_Commande_Client_EDI;
        /// <summary>
        /// associé à Detail_Commande_Client_EDI
        /// </summary> 
        [Reactive]
        public long? Detail_Commande_Client_EDI { get => _Detail_Commande_Client_EDI; set => this.RaiseAndSetIfChanged(ref _Detail_Commande_Client_EDI, value); }

        /// <summary>
        /// Chosen from List_Contrat_Vente in Initialize_1_FKAsync; stays null when no contract in
        /// the list has the wanted identifier.
        /// </summary>
        Vue_Contrat_Vente_List_Light _Contrat_Vente;
        /// <summary>
        /// associé à Contrat_Vente
        /// </summary> 
        [Reactive]
        public Vue_Contrat_Vente_List_Light Contrat_Vente { get => _Contrat_Vente; set => this.RaiseAndSetIfChanged(ref _Contrat_Vente, value); }

        /// <summary>
        /// The contract-line object matching Detail_Contrat_Vente; it is null when
        /// List_Detail_Contrat_Vente has no entry with that id.
        /// </summary>
        Vue_Detail_Contrat_Vente_List_Light _Detail_Contrat;
        /// <summary>
        /// associé à Detail_Contrat
        /// </summary> 
        [Reactive]
        public partial Vue_Detail_Contrat_Vente_List_Light Detail_Contrat { get => _Detail_Contrat; set => this.RaiseAndSetIfChanged(ref _Detail_Contrat, value); }

        /// <summary>
        /// Holds the contract-line id even when no matching Detail_Contrat object was found, so the
        /// id and the object can disagree.
        /// </summary>
        long? _Detail_Contrat_Vente;
        /// <summary>
        /// associé à Detail_Contrat_Vente
        /// </summary> 
        [Reactive]
        public long? Detail_Contrat_Vente { get => _Detail_Contrat_Vente; set => this.RaiseAndSetIfChanged(ref _Detail_Contrat_Vente, value); }

        /// <summary>
        /// If this is already set when Initialize_1_FKAsync runs, article list loading and
        /// LoadValuesOfArticleAsync are skipped.
        /// </summary>
        Vue_Article_List_Light _Article_Selected;
        /// <summary>
        /// associé à Article
        /// </summary> 
        [Reactive]
        public Vue_Article_List_Light Article_Selected { get => _Article_Selected; set => this.RaiseAndSetIfChanged(ref _Article_Selected, value); }

        /// <summary>
        /// Loaded by id in Initialize_1_FKAsync, with 0 passed when the item has no preparer.
        /// </summary>
        Vue_Utilisateur_List _Preparateur;
        /// <summary>
        /// associé à Preparateur
        /// </summary> 
        [Reactive]
        public Vue_Utilisateur_List Preparateur { get => _Preparateur; set => this.RaiseAndSetIfChanged(ref _Preparateur, value); }

        double? _Qte_initiale;
        /// <summary>
        /// associé à Qte_initiale
        /// </summary> 
        [Attributes.Hide(true)]
        [Reactive]
        public double? Qte_initiale { get => _Qte_initiale; set => this.RaiseAndSetIfChanged(ref _Qte_initiale, value); }

        /// <summary>
        /// Non-nullable, unlike Qte_initiale, so an unset prepared quantity reads as 0 rather than
        /// null.
        /// </summary>
        double _Qte_Prepare;
        /// <summary>
        /// associé à Qte_Prepare
        /// </summary> 
        [Attributes.Hide(true)]
        [Reactive]
        public double Qte_Prepare { get => _Qte_Prepare; set => this.RaiseAndSetIfChanged(ref _Qte_Prepare, value); }

        long _Detail;
        /// <summary>
        /// associé à Detail
        /// </summary> 
        [Attributes.Hide(true)]
        [Reactive]
        public long Detail { get => _Detail; set => this.RaiseAndSetIfChanged(ref _Detail, value); }

        #endregion PROPERTIES_EXTERNALS

        #region PROPERTIES_ORTHERS

        bool _CanEditPrixBase;
        /// <summary>
        /// Si l'on peux éditer le prix de base
        /// </summary> 
        [Reactive]
        public bool CanEditPrixBase { get => _CanEditPrixBase; set => this.RaiseAndSetIfChanged(ref _CanEditPrixBase, value); }

        bool _OnlyPromo;
        /// <summary>
        /// Si ce n'est que pour une promotion pour une autre ligne (si true, il n'y a pas de client, de remises et de ligne de contrat)
        /// </summary> 
        [Reactive]
        public bool OnlyPromo { get => _OnlyPromo; set => this.RaiseAndSetIfChanged(ref _OnlyPromo, value); }

        bool _Bulletin_Analyse;
        /// <summary>
        /// Si le bulletin d'analyse a déjà était téléchargé et vérifié
        /// </summary> 
        [Reactive]
        public bool Bulletin_Analyse { get => _Bulletin_Analyse; set => this.RaiseAndSetIfChanged(ref _Bulletin_Analyse, value); }


        bool _Rupture;
        /// <summary>
        /// Si la ligne est noté comme rupture
        /// </summary> 
        [Reactive]
        public bool Rupture { get => _Rupture; set => this.RaiseAndSetIfChanged(ref _Rupture, value); }

        bool _RetourEnDateOk;
        /// <summary>
        /// Si la ligne à était vérifier en dates de retour
        /// </summary> 
        [Reactive]
        public bool RetourEnDateOk { get => _RetourEnDateOk; set => this.RaiseAndSetIfChanged(ref _RetourEnDateOk, value); }


        bool _HaveContrat;
        /// <summary>
        /// Si la ligne à une ligne de contrat
        /// </summary> 
        [Reactive]
        public bool HaveContrat { get => _HaveContrat; set => this.RaiseAndSetIfChanged(ref _HaveContrat, value); }

        /// <summary>
        /// The constructor sets this to true, while the other flags in this region keep their
        /// default of false.
        /// </summary>
        bool _ProcRupture;
        /// <summary>
        /// Si la ligne est une ligne de rupture
        /// </summary> 
        [Reactive]
        public bool ProcRupture { get => _ProcRupture; set => this.RaiseAndSetIfChanged(ref _ProcRupture, value); }






        /// <summary>
        /// La commande en cour de modification (la class modal)
        /// </summary>
        public partial Commande_ClientEditItemViewModel myCommande_Client => ByPassService_WithReturn.Current.Get<Commande_ClientEditItemViewModel>(ByPassService_WithReturn_Keys.CurrentCommandSelectedi);

        /// <summary>
        /// ListSource Detail_Contrat_Vente (les lignes de contrat de ventes)
        /// </summary>
        [Reactive]
        public List<Vue_Detail_Contrat_Vente_List_Light> List_Detail_Contrat_Vente { get; set; }

        /// <summary>
        /// ListSource Contrat_Vente (les contrats de ventes)
        /// </summary>
        [Reactive]
        public List<Vue_Contrat_Vente_List_Light> List_Contrat_Vente { get; set; }

        /// <summary>
        /// ListSource Article (les articles)
        /// </summary>
        [Reactive]
        public List<Vue_Article_List_Light> List_Article { get; set; }





        /// <summary>
        /// Display text bound to the view; nothing in this class assigns it.
        /// </summary>
        string _MappedInformation_Commande_Fournisseur;
        /// <summary>
        /// Information sur l'article pour les commandes fournisseur
        /// </summary> 
        [Reactive]
        public string MappedInformation_Commande_Fournisseur { get => _MappedInformation_Commande_Fournisseur; set => this.RaiseAndSetIfChanged(ref _MappedInformation_Commande_Fournisseur, value); }

        string _MappedInformation_Commande_Client;
        /// <summary>
        /// Information sur l'article pour les commandes client
        /// </summary> 
        [Reactive]
        public string MappedInformation_Commande_Client { get => _MappedInformation_Commande_Client; set => this.RaiseAndSetIfChanged(ref _MappedInformation_Commande_Client, value); }

        string _MappedInformation_Detail_Contrat_Vente;
        /// <summary>
        /// Information sur l'article pour les contrat Meres
        /// </summary> 
        [Reactive]
        public string MappedInformation_Detail_Contrat_Vente { get => _MappedInformation_Detail_Contrat_Vente; set => this.RaiseAndSetIfChanged(ref _MappedInformation_Detail_Contrat_Vente, value); }

        string _MappedInformation_Preparateur;
        /// <summary>
        /// Information sur le préparateur (date de préparation, date péremption lot...)
        /// </summary> 
        [Reactive]
        public string MappedInformation_Preparateur { get => _MappedInformation_Preparateur; set => this.RaiseAndSetIfChanged(ref _MappedInformation_Preparateur, value); }

        #endregion PROPERTIES_ORTHERS

        #region CONSTRUCTORS

        /// <summary>
        /// Passes a null item, so Initialize_1_FKAsync treats the line as new: null Identifiant
        /// becomes 0.
        /// </summary>
        public Detail_Commande_ClientItemViewModel()
            : this(null)
        { }

        /// <summary>
        /// The optional arguments only record starting state. The contract and line identifiers are
        /// used later by Initialize_1_FKAsync, _ajoutAuto goes to ajoutAuto, and _edi goes to
        /// IsEDI.
        /// </summary>
        public Detail_Commande_ClientItemViewModel(Vue_Detail_Commande_Client_List item, long? _identifiantOfContratAtStart = null, bool _ajoutAuto = false, long? _identifiantOfDetail = null, bool? _edi = null)
            : base(item)
        {
            IsEDI = false;
            ProcRupture = true;
            // Reuses the open order's cached country and sub-category lists; both are null when no
            // order is open, because myCommande_Client is then null.
            forOptimizeListPays = myCommande_Client?.forChildrenToOptimize_ListPays;
            forOptimizeListSousCatIndep = myCommande_Client?.forChildrenToOptimize_ListSousCatIndep;
            identifiantOfDetailAtStart = _identifiantOfDetail;
            identifiantOfContratAtStart = _identifiantOfContratAtStart;
            ajoutAuto = _ajoutAuto;
            OnlyPromo = false;
            IsEDI = _edi;
            // Called last so every field above is already assigned when it runs.
            EndConstructor();
        }


        /// <summary>
        /// Builds an unsaved line from a contract and contract line. Passing the same ids as start
        /// identifiers makes them take priority during foreign-key loading. The client is applied
        /// only after loading has finished, and only when one is given.
        /// </summary>
        public async static Task<Detail_Commande_ClientItemViewModel> Generate_NewLine_FromDetailContratVente(long? contrat_venteId, long? detail_contrat_venteId, long? article, Vue_Client_List client, bool? isEdi = null)
        {
            Vue_Detail_Commande_Client_List detail_Commande_Client = new Vue_Detail_Commande_Client_List()
            {
                Contrat_Vente = contrat_venteId,
                Detail_Contrat_Vente = detail_contrat_venteId,
                Article = article,
            };
            // ajoutAuto stays false here, unlike in Generate_NewLine_FromArticle.
            Detail_Commande_ClientItemViewModel dcc = new Detail_Commande_ClientItemViewModel(detail_Commande_Client, _identifiantOfContratAtStart: contrat_venteId, _identifiantOfDetail: detail_contrat_venteId, _edi:isEdi);

            if (client != null)
            {
                // Waiting first means the contract lists are loaded before the client change is
                // applied to the child data.
                await dcc.WaitUntilEndOfLoadingAsync();
                dcc.Try_ChangeClientForChildsAsync(client);
            }
            return dcc;
        }

        /// <summary>
        /// Builds an unsaved line for one article with ajoutAuto set to true. After loading, it
        /// runs the article, VAT, CPV/promotion and comment loaders one after another, awaiting
        /// each, so each step sees the values set by the one before.
        /// </summary>
        public async static Task<Detail_Commande_ClientItemViewModel> Generate_NewLine_FromArticle(long? article)
        {
            Vue_Detail_Commande_Client_List detail_Commande_Client = new Vue_Detail_Commande_Client_List()
            {
                Article = article,
            };
            Detail_Commande_ClientItemViewModel dcc = new Detail_Commande_ClientItemViewModel(detail_Commande_Client, _ajoutAuto: true);

            await dcc.WaitUntilEndOfLoadingAsync();
            await dcc.LoadValuesOfArticleAsync();
            // The VAT step receives Taux_TVA as left by LoadValuesOfArticleAsync on the line
            // above.
            await dcc.ExecuteWhenAnyForTva(dcc?.Taux_TVA);
            await dcc.LoadCPVAndPromoAsync();
            await dcc.LoadCommentairesAsync();
            return dcc;
        }

        #endregion CONSTRUCTORS

        #region LOAD_LISTS

        /// <summary>
        /// No list loading of its own; only the base behaviour runs.
        /// </summary>
        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();
        }

        #endregion LOAD_LISTS

        #region LOAD_FK

        /// <summary>
        /// Resolves the foreign keys of the line after the base step. New lines query contracts and
        /// contract lines from the data store, while existing lines reuse the open order's cached
        /// data. The article is looked up last, because it can fall back to the chosen contract
        /// line's article.
        /// </summary>
        public override async Task Initialize_1_FKAsync(Vue_Detail_Commande_Client_List item)
        {
            await base.Initialize_1_FKAsync(item);

            // A null item, a null Identifiant and an Identifiant of 0 all count as a new line
            // here. For example, a null item gives (null ?? 0) == 0, which is true.
            if ((item?.Identifiant ?? 0) == 0)
            {
                // Queries contracts for the line's initial client, the open order id and the order
                // depot id, using 0 for either id when no order or depot is set.
                IEnumerable<Vue_Contrat_Vente_List_Light> lstVCVL = await DataAccessService.Current.ClientDataStore.GetContrat_VentesLight_ForCommande_ClientAsync(await GetInitialClient(item), myCommande_Client?.Identifiant?.Value ?? 0, myCommande_Client?.Depot?.Value?.Identifiant ?? 0);

                List_Contrat_Vente = lstVCVL.ToList();
            }
            else
            {
                // The list is copied so changes here do not touch the order's shared list; with
                // no order open the list starts empty.
                List_Contrat_Vente = new List<Vue_Contrat_Vente_List_Light>(myCommande_Client?.forChildrenToOptimize_List_Contrat_Vente ?? Enumerable.Empty<Vue_Contrat_Vente_List_Light>());
            }

            // The start identifier wins over the item value. For example, with
            // identifiantOfContratAtStart = 12 and item.Contrat_Vente = 7, only contract 12 is
            // looked for; if it is not in the list, Contrat_Vente becomes null.
            Contrat_Vente = List_Contrat_Vente.FirstOrDefault(y => y.Identifiant == (identifiantOfContratAtStart ?? item?.Contrat_Vente));

            // Same new-line test as above: new lines load contract lines normally, existing lines
            // use the optimized loader.
            if ((item?.Identifiant ?? 0) == 0)
            {
                await LoadDetailsContrat_VenteAsync(Contrat_Vente); 
            }
            else
            {
                await LoadDetailsContrat_VenteForOptimizeAsync(Contrat_Vente); 
            }
            Detail_Contrat_Vente = identifiantOfDetailAtStart ?? item?.Detail_Contrat_Vente;
            // Uses the same priority as the line above, so Detail_Contrat matches the id just
            // stored whenever the list contains it.
            Detail_Contrat = List_Detail_Contrat_Vente.FirstOrDefault(x => x.Identifiant == (identifiantOfDetailAtStart ?? item?.Detail_Contrat_Vente));

            if (Article_Selected == null)
            {
                await LoadArticlesAsync();
                // The article id comes from the item and falls back to the contract line's
                // article. For example, if item.Article is null and Detail_Contrat.Article is 5,
                // article 5 is selected; if neither is set, the selection is the first article
                // with a null Identifiant, usually none.
                Article_Selected = List_Article?.FirstOrDefault(x => x?.Identifiant == (item?.Article ?? Detail_Contrat?.Article));
                await LoadValuesOfArticleAsync();
            }
            // Runs whether or not the article branch ran, so the preparer is refreshed on every
            // foreign-key load.
            Preparateur = await DataAccessService.Current.UtilisateurDataStore.GetViewItemAsync(item?.Preparateur ?? 0);
        }

        #endregion LOAD_FK

        #region LOAD_NN

        /// <summary>
        /// Adds nothing beyond the base many-to-many loading.
        /// </summary>
        public override async Task Initialize_2_NNAsync(Vue_Detail_Commande_Client_List item)
        {
            await base.Initialize_2_NNAsync(item);
        }



        #endregion LOAD_NN

    }
}
