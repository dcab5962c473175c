/*
 * Fills the option lists an enterprise edit screen binds to, loads the enterprise's own article
 * lists and sets up its commands. Initialize_0_LoadListsAsync runs the base loading first, then
 * registers one lambda per list with AddLoadListTask; each lambda reads a data store through
 * DataAccessService.Current and assigns a list property. The lists fall into three groups: general
 * ones, Client_ ones and Fournisseur_ ones, plus a transport VAT list. The three LoadTVA helpers
 * build VAT rate lists that gain an extra "TVA Article" entry before sorting. Initialize_2_NNAsync
 * loads the article and excluded-article lists for AssociatedItem, and InitializeMoreCommands
 * creates the screen's commands.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using NLog;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reactive;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class EntrepriseEditItemViewModel : ObservableEditItemViewModel<Entreprise>
    {
        public override async Task Initialize_0_LoadListsAsync()
        {
            // The base lists are awaited before anything is registered here. The lambdas below are
            // only handed to AddLoadListTask, so none of them has run when this method reaches a
            // given line.
            await base.Initialize_0_LoadListsAsync();

            //Articles
            AddLoadListTask(async () =>
            {
                // Only items whose IsNotMarchandise is false are kept. The null-conditional chain
                // lets a null result from the store flow through as null instead of throwing.
                var res = (await DataAccessService.Current.ArticleDataStore.GetLightItemsAsync())?.Where(x => x.IsNotMarchandise == false) ;
                // Items with a null Code_Article_Numeric sort first under the default comparer.
                var res_ordered = res?.OrderBy(x => x?.Code_Article_Numeric);

                // A null store result ends here as an empty list, so consumers never see null. For
                // example, null becomes null after Where and OrderBy, then becomes new List.
                forChildrenToOptimize_List_Articles = res_ordered?.ToList() ?? new List<Vue_Article_List_Light>() ;
            });

            AddLoadListTask(async () =>
            {
                this.List_Etat_Entreprise = (await DataAccessService.Current.Etat_EntrepriseDataStore.GetViewItemsAsync(force: false)).ToList();
            });

            AddLoadListTask(async () =>
            {
                this.List_Statut = (await DataAccessService.Current.StatutDataStore.GetViewItemsAsync(force: false)).ToList();
            });


            AddLoadListTask(async () =>
            {
                // AssociatedItem may be null, in which case a null identifier is passed on to
                // GetGroupesOfEntreprise.
                var list = await DataAccessService.Current.GroupeDataStore.GetGroupesOfEntreprise(AssociatedItem?.Identifiant);
                // Each group is wrapped in its own GroupeItemViewModel. A BindingList is used so
                // that removals made by the remove-group command reach bound controls.
                this.List_Groupes = new System.ComponentModel.BindingList<GroupeItemViewModel>(
                    list.Select(x => new GroupeItemViewModel(x)).ToList()
                    );
            });


            #region List for client
            AddLoadListTask(async () =>
            {
                var list = await DataAccessService.Current.Delai_ReglementDataStore.GetViewItemsAsync(force: false);
                // Sorted by Libelle. Null labels sort before any text.
                this.Client_List_Delai_Reglement = list.OrderBy(x => x.Libelle).ToList();
            });

            AddLoadListTask(async () =>
            {
                this.Client_List_Mode_Reglement = (await DataAccessService.Current.Mode_ReglementDataStore.GetViewItemsAsync(force: false)).ToList();
            });

            AddLoadListTask(async () =>
            {
                this.Client_List_Type_Client = (await DataAccessService.Current.Type_ClientDataStore.GetViewItemsAsync(force: false)).ToList();
            });


            AddLoadListTask(async () =>
            {
                var res_1 = await DataAccessService.Current.SalarieDataStore.GetViewItemsAsync(force: false);
                // Only employees whose Parti is false are offered as representatives.
                this.Client_List_Salarie_Representant = res_1.Where(x => x.Parti == false).ToList();
            });

            AddLoadListTask(async () =>
            {
                var res_2 = await DataAccessService.Current.SalarieDataStore.GetViewItemsAsync(force: false);
                // The store is queried again and filtered the same way as the representative list.
                // This gives the ADV list its own List instance, separate from the representative
                // list.
                this.Client_List_Salarie_ADV = res_2.Where(x => x.Parti == false).ToList();
            });

            AddLoadListTask(async () =>
            {
                this.Client_List_Secteur = (await DataAccessService.Current.SecteurDataStore.GetViewItemsAsync(force: false)).ToList();
            });

            AddLoadListTask(async () =>
            {
                this.Client_List_Dep_Client_Force = (await DataAccessService.Current.Tarif_TransportDataStore.GetTarif_Transport_ArriveeAsync()).ToList();
            });

            AddLoadListTask(async () =>
            {
                this.List_Client_Transporteurs = (await DataAccessService.Current.TransporteurDataStore.GetViewItemsAsync(force: false)).ToList();
            });

            AddLoadListTask(async () =>
            {
                var res = await DataAccessService.Current.ClientDataStore.GetViewItemsAsync(force: false);
                // Blank or whitespace-only codes are dropped and only the code strings are kept.
                // Duplicate codes stay in the list.
                this.Client_List_Compte_Payeur = res.Where(x => string.IsNullOrWhiteSpace(x.Code) == false).Select(x => x.Code).ToList();
            });

            AddLoadListTask(async () =>
            {
                await LoadTVA_Client();
            });


            #endregion

            #region List for fournisseur

            AddLoadListTask(async () =>
            {
                var list = await DataAccessService.Current.Delai_ReglementDataStore.GetViewItemsAsync(force: false);
                // Here null labels are turned into "" before sorting. They still end up first,
                // ahead of any non-empty label.
                this.Fournisseur_List_Delai_Reglement = list.OrderBy(x => x.Libelle ?? "").ToList();
            });

            AddLoadListTask(async () =>
            {
                this.Fournisseur_List_Mode_Reglement = (await DataAccessService.Current.Mode_ReglementDataStore.GetViewItemsAsync(force: false)).ToList();
            });

            AddLoadListTask(async () =>
            {
                this.Fournisseur_List_Incoterm = (await DataAccessService.Current.IncotermDataStore.GetViewItemsAsync(force: false)).ToList();
            });






            AddLoadListTask(async () =>
            {
                this.Fournisseur_List_Secteur = (await DataAccessService.Current.SecteurDataStore.GetViewItemsAsync(force: false)).ToList();
            });


            AddLoadListTask(async () =>
            {
                this.Fournisseur_List_Devise = (await DataAccessService.Current.DeviseDataStore.GetViewItemsAsync(force: false)).ToList();
            });

            AddLoadListTask(async () =>
            {
                // The agent list is every fournisseur from the store, with no filter applied.
                this.Fournisseur_List_Agent = (await DataAccessService.Current.FournisseurDataStore.GetViewItemsAsync(force: false)).ToList();
            });



            AddLoadListTask(async () =>
            {
                var Fournisseurs = await DataAccessService.Current.FournisseurDataStore.GetViewItemsAsync(force: false);
                // Payer accounts are the non-blank fournisseur codes, built the same way as the
                // client payer list.
                this.Fournisseur_List_Compte_Payeur = Fournisseurs.Where(x => string.IsNullOrWhiteSpace(x.Code) == false).Select(x => x.Code).ToList();
            });

            AddLoadListTask(async () =>
            {
                await LoadTVA_Fournisseur();
            });

            AddLoadListTask(async () =>
            {
                await LoadTVA_Transporteur();
            });

            AddLoadListTask(async () =>
            {
                this.Prestataire_List_Secteur_Prestataire = (await DataAccessService.Current.Secteur_PrestataireDataStore.GetViewItemsAsync(force: false)).ToList();
            });


            #endregion



        }



        /// <summary>
        /// The "TVA Article" entry is added to the freshly loaded list, then the property is
        /// replaced by a sorted copy. Its Code stays at its default, so its position depends on how
        /// that default compares with the loaded codes.
        /// </summary>
        protected async Task LoadTVA_Fournisseur()
        {
            Fournisseur_List_Taux_TVA = (await DataAccessService.Current.Taux_TVADataStore.GetViewItemsAsync(force: false)).ToList();
            Fournisseur_List_Taux_TVA.Add(new Vue_Taux_TVA_List() { Libelle = "TVA Article" });
            Fournisseur_List_Taux_TVA = Fournisseur_List_Taux_TVA.OrderByDescending(x => x.Code).ToList();
        }

        /// <summary>
        /// Builds the transport VAT list in the same three steps as LoadTVA_Fournisseur, on a
        /// separate list.
        /// </summary>
        protected async Task LoadTVA_Transporteur()
        {
            List_Taux_TVA_Transport = (await DataAccessService.Current.Taux_TVADataStore.GetViewItemsAsync(force: false)).ToList();
            List_Taux_TVA_Transport.Add(new Vue_Taux_TVA_List() { Libelle = "TVA Article" });
            List_Taux_TVA_Transport = List_Taux_TVA_Transport.OrderByDescending(x => x.Code).ToList();
        }

        /// <summary>
        /// Unlike the two other VAT helpers, the added "TVA Article" entry here also carries Valeur
        /// 5.5.
        /// </summary>
        protected async Task LoadTVA_Client()
        {
            Client_List_Taux_TVA = (await DataAccessService.Current.Taux_TVADataStore.GetViewItemsAsync(force: false)).ToList();
            Client_List_Taux_TVA.Add(new Vue_Taux_TVA_List() { Libelle = "TVA Article", Valeur = 5.5 });
            Client_List_Taux_TVA = Client_List_Taux_TVA.OrderByDescending(x => x.Code).ToList();
        }




        /// <summary>
        /// Command setup runs in groups: add, duplicate, remove and update for contacts, addresses
        /// and bank details; the two article imports; logo browsing; and single remove commands for
        /// groups and subcontracted carriers.
        /// </summary>
        protected override void InitializeMoreCommands()
        {
            InitializeAddContactCommand();
            InitializeDuplicateContactCommand();
            InitializeRemoveContactCommand();
            InitializeUpdateContactCommand();

            InitializeAddAdresse_EntrepriseCommand();
            InitializeDuplicateAdresse_EntrepriseCommand();
            InitializeRemoveAdresse_EntrepriseCommand();
            InitializeUpdateAdresse_EntrepriseCommand();

            InitializeAddInformations_BancaireCommand();
            InitializeDuplicateInformations_BancaireCommand();
            InitializeRemoveInformations_BancaireCommand();
            InitializeUpdateInformations_BancaireCommand();

            InitializeImport_ArticleCommand();
            InitializeImport_Article_ExcluCommand();

            InitializeBrowseFichier_LogoCommand();
            InitializeRemoveGroupeCommand();

            InitializeRemoveTransporteur_Sous_TraitanceCommand();

            // Also sets up the CreditSafe report command.
            InitializeShowReportCreditSafeCommand();


        }






        #region Init




        /// <summary>
        /// Runs the base stage-4 initialization with item, then loads two article lists one after
        /// the other. Both lookups use AssociatedItem's Identifiant, not the item parameter, and
        /// fall back to 0 when there is no associated item.
        /// </summary>
        public override async Task Initialize_2_NNAsync(Entreprise item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);


            var list_Liste_des_Articles = await DataAccessService.Current.ClientDataStore.GetArticlesAsync(AssociatedItem?.Identifiant ?? 0);
            // Each client article is wrapped in a Client_ArticleItemViewModel inside a
            // BindingList, so added and removed rows reach the bound grid.
            this.ListArticle = new System.ComponentModel.BindingList<Client_ArticleItemViewModel>(
                list_Liste_des_Articles.Select(x => new Client_ArticleItemViewModel(x)).ToList()
                );



            var list_Liste_des_Articles_exclus = await DataAccessService.Current.ClientDataStore.GetArticlesRHDAsync(AssociatedItem?.Identifiant ?? 0);
            // Excluded articles are stored as the raw list rows, without an item view model.
            this.ListArticle_Exclu = new System.ComponentModel.BindingList<Vue_Client_Article_RHD_List>(
                list_Liste_des_Articles_exclus.ToList()
                );






        }




        /// <summary>
        /// Adds nothing of its own and only passes the item on to the base implementation.
        /// </summary>
        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Entreprise item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);





        }
        #endregion
    }
}
