/*
 * Defines cloud data stores, one per "type" entity, each derived from BaseDataStoreCloud with its
 * entity type and list-view type. Each constructor gives the base a resource name and a selector
 * that reads Identifiant. Each extra method reads a list of related records by building a route of
 * the form "{ApiItemName}/{id}/{Child}". It passes that route, the item and the store itself to
 * the inherited GetListOnlyIfConnectedAndItemNotNull helper and returns the awaited result
 * unchanged. The classes declare no fields, so any state they use is kept by the base class.
 */
using Akavache;

using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists.Base;
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace SelvoFen.App.DataStores
{
    /// <summary>
    /// Store for Type_Conditionnement with fourteen list readers; each one differs from the others
    /// only in its child route segment and its list-view type.
    /// </summary>
    public class Type_ConditionnementDataStoreCloud : BaseDataStoreCloud<Type_Conditionnement, Vue_Type_Conditionnement_List>
    {
        /// <summary>
        /// The string goes to the base constructor together with a selector reading Identifiant
        /// from an entity; how the base uses either one is decided there.
        /// </summary>
        public Type_ConditionnementDataStoreCloud() : base("Type_Conditionnements", x => x.Identifiant)
        { }

        public async Task<IEnumerable<Vue_Conditionnement_List>> GetConditionnementsAsync(Type_Conditionnement item)
        {
            // For an item whose Identifiant is 12, the route ends in "/12/Conditionnements". A
            // null item puts 0 into the route instead of throwing here, and the item itself is
            // also handed to the helper.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Conditionnement_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Conditionnements", item, this);
        }

        public async Task<IEnumerable<Vue_Article_List>> GetArticlesAsync(Type_Conditionnement item)
        {
            // Same route shape with the "Articles" segment; the result is typed as
            // Vue_Article_List.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Article_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Articles", item, this);
        }

        public async Task<IEnumerable<Vue_Mouvement_Interne_List>> GetDetail_Mouvement_InternesAsync(Type_Conditionnement item)
        {
            // This route's results are typed as Vue_Mouvement_Interne_List, the same view type
            // that the other Detail_Mouvement_Internes readers in this file return.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Mouvement_Interne_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Detail_Mouvement_Internes", item, this);
        }

        public async Task<IEnumerable<Vue_Detail_Commande_Client_List>> GetDetail_Commande_ClientsAsync(Type_Conditionnement item)
        {
            // The segment must be spelled exactly as written, because it is sent as part of the
            // path; the method name only mirrors it.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Commande_Client_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Detail_Commande_Clients", item, this);
        }

        public async Task<IEnumerable<Vue_Detail_Commande_Fournisseur_List>> GetDetail_Commande_FournisseursAsync(Type_Conditionnement item)
        {
            // The route prefix comes from ApiItemName on the base class, so every reader in this
            // store shares that prefix.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Commande_Fournisseur_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Detail_Commande_Fournisseurs", item, this);
        }

        public async Task<IEnumerable<Vue_Detail_Conteneur_List>> GetDetail_ConteneursAsync(Type_Conditionnement item)
        {
            // Returns whatever the helper yields for the "Detail_Conteneurs" route, with no
            // filtering or reshaping here.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Conteneur_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Detail_Conteneurs", item, this);
        }

        public async Task<IEnumerable<Vue_Detail_Contrat_Vente_List>> GetDetail_Contrat_VentesAsync(Type_Conditionnement item)
        {
            // Same pattern: the Identifiant, or 0 for a null item, followed by the child segment.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Contrat_Vente_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Detail_Contrat_Ventes", item, this);
        }

        public async Task<IEnumerable<Vue_Detail_Facture_Client_List>> GetDetail_Facture_ClientsAsync(Type_Conditionnement item)
        {
            // The result is typed as Vue_Detail_Facture_Client_List, which is the only thing that
            // distinguishes it from the supplier invoice reader below apart from the segment.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Facture_Client_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Detail_Facture_Clients", item, this);
        }

        public async Task<IEnumerable<Vue_Detail_Facture_Fournisseur_List>> GetDetail_Facture_FournisseursAsync(Type_Conditionnement item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Facture_Fournisseur_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Detail_Facture_Fournisseurs", item, this);
        }

        public async Task<IEnumerable<Vue_Detail_Lot_List>> GetDetail_LotsAsync(Type_Conditionnement item)
        {
            // For an item with Identifiant 3, the path ends in "/3/Detail_Lots".
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Lot_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Detail_Lots", item, this);
        }

        public async Task<IEnumerable<Vue_Detail_Contrat_Achat_List>> GetDetail_Contrat_AchatsAsync(Type_Conditionnement item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Contrat_Achat_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Detail_Contrat_Achats", item, this);
        }

        public async Task<IEnumerable<Vue_Particularite_Conditionnement_List>> GetParticularite_ConditionnementsAsync(Type_Conditionnement item)
        {
            // Uses the "Particularite_Conditionnements" child segment with the
            // Vue_Particularite_Conditionnement_List view.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Particularite_Conditionnement_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Particularite_Conditionnements", item, this);
        }

        public async Task<IEnumerable<Vue_Veille_Sanitaire_List>> GetVeilles_SanitaireAsync(Type_Conditionnement item)
        {
            // The segment "Veilles_Sanitaire" matches the method name exactly, plural first word
            // included.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Veille_Sanitaire_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Veilles_Sanitaire", item, this);
        }

        public async Task<IEnumerable<Vue_Adresse_Depot_List>> GetAdresses_DepotAsync(Type_Conditionnement item)
        {
            // This store uses the segment "Adresses_Depot", while the palette store below uses
            // "Adresse_Depots" for the same view type. Each segment is written per store and is
            // not derived from a shared name.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Adresse_Depot_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Adresses_Depot", item, this);
        }



    }

    /// <summary>
    /// Store for Type_Conge with a single related-list reader.
    /// </summary>
    public class Type_CongeDataStoreCloud : BaseDataStoreCloud<Type_Conge, Vue_Type_Conge_List>
    {
        public Type_CongeDataStoreCloud() : base("Type_Conges", x => x.Identifiant)
        { }

        public async Task<IEnumerable<Vue_Conge_List>> GetCongesAsync(Type_Conge item)
        {
            // A null item gives the path ".../0/Conges", built the same way as in the other
            // stores.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Conge_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Conges", item, this);
        }



    }

    /// <summary>
    /// Store for Type_Contrat; its one reader returns the Vue_Salarie_Type_Contrat_List rows linked
    /// to a contract type.
    /// </summary>
    public class Type_ContratDataStoreCloud : BaseDataStoreCloud<Type_Contrat, Vue_Type_Contrat_List>
    {
        public Type_ContratDataStoreCloud() : base("Type_Contrats", x => x.Identifiant)
        { }

        public async Task<IEnumerable<Vue_Salarie_Type_Contrat_List>> GetSalarie_Type_ContratsAsync(Type_Contrat item)
        {
            // The route is the Identifiant followed by "Salarie_Type_Contrats", with 0 used when
            // the item is null.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Salarie_Type_Contrat_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Salarie_Type_Contrats", item, this);
        }



    }

    /// <summary>
    /// Store for Type_Cout_Supplementaire. Besides the usual related-list reader, it has a call
    /// that returns a computed pair, not a list.
    /// </summary>
    public class Type_Cout_SupplementaireDataStoreCloud : BaseDataStoreCloud<Type_Cout_Supplementaire, Vue_Type_Cout_Supplementaire_List>
    {
        public Type_Cout_SupplementaireDataStoreCloud() : base("Type_Cout_Supplementaires", x => x.Identifiant)
        { }

        public async Task<IEnumerable<Vue_Cout_Supplementaire_List>> GetCout_SupplementairesAsync(Type_Cout_Supplementaire item)
        {
            // Follows the standard related-list route, with "Cout_Supplementaires" as the child
            // segment.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Cout_Supplementaire_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Cout_Supplementaires", item, this);
        }

        /// <summary>
        /// The amount of one extra-cost type for an article, as (amount, total); the route is
        /// ".../ComputedValue/{article code}/{type id}".
        /// </summary>
        public async Task<(decimal, decimal)> GetComputedValueAsync(string codeArticle, long type_cout_supplementaire)
        {
            // Unlike the list readers, this route has no entity segment. A null article code
            // becomes the literal segment "EMPTY" so the path keeps all its parts; an empty string
            // is inserted as it stands. For code "A1" and type 5 the path ends in
            // "/ComputedValue/A1/5". GetItemOnlyIfConnected returns the tuple as the helper
            // produces it.
            return await GetItemOnlyIfConnected<(decimal, decimal)>($"{ApiItemName}/ComputedValue/{codeArticle ?? "EMPTY"}/{type_cout_supplementaire}", this);
        }



    }

    /// <summary>
    /// Store for Type_Evenement; its one reader lists the Vue_Suivi_Commercial_List rows for an
    /// event type.
    /// </summary>
    public class Type_EvenementDataStoreCloud : BaseDataStoreCloud<Type_Evenement, Vue_Type_Evenement_List>
    {
        public Type_EvenementDataStoreCloud() : base("Type_Evenements", x => x.Identifiant)
        { }

        public async Task<IEnumerable<Vue_Suivi_Commercial_List>> GetSuivi_CommercialsAsync(Type_Evenement item)
        {
            // The child segment "Suivi_Commercials" is sent as written.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Suivi_Commercial_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Suivi_Commercials", item, this);
        }



    }

    /// <summary>
    /// Store for Type_FAF with two readers that share the same route prefix and differ only in the
    /// child segment and the view type.
    /// </summary>
    public class Type_FAFDataStoreCloud : BaseDataStoreCloud<Type_FAF, Vue_Type_FAF_List>
    {
        public Type_FAFDataStoreCloud() : base("Type_FAFs", x => x.Identifiant)
        { }

        public async Task<IEnumerable<Vue_FAF_List>> GetFAFsAsync(Type_FAF item)
        {
            // For an item with Identifiant 7, the path ends in "/7/FAFs".
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_FAF_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/FAFs", item, this);
        }

        public async Task<IEnumerable<Vue_FAF_Article_List>> GetFAF_ArticlesAsync(Type_FAF item)
        {
            // Uses the "FAF_Articles" segment and returns Vue_FAF_Article_List rows.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_FAF_Article_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/FAF_Articles", item, this);
        }



    }

    /// <summary>
    /// Store for Type_Mouvement_Interne with a single reader.
    /// </summary>
    public class Type_Mouvement_InterneDataStoreCloud : BaseDataStoreCloud<Type_Mouvement_Interne, Vue_Type_Mouvement_Interne_List>
    {
        public Type_Mouvement_InterneDataStoreCloud() : base("Type_Mouvement_Internes", x => x.Identifiant)
        { }

        public async Task<IEnumerable<Vue_Mouvement_Interne_List>> GetDetails_Mouvment_InterneAsync(Type_Mouvement_Interne item)
        {
            // The segment is "Details_Mouvment_Interne" exactly as spelled here, and any change to
            // it changes the requested path. The result uses the same Vue_Mouvement_Interne_List
            // view as the detail readers in the other stores.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Mouvement_Interne_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Details_Mouvment_Interne", item, this);
        }



    }

    /// <summary>
    /// Store for Type_Paiement_Budget; its one reader lists the Vue_Budget_List rows for a payment
    /// type.
    /// </summary>
    public class Type_Paiement_BudgetDataStoreCloud : BaseDataStoreCloud<Type_Paiement_Budget, Vue_Type_Paiement_Budget_List>
    {
        public Type_Paiement_BudgetDataStoreCloud() : base("Type_Paiement_Budgets", x => x.Identifiant)
        { }

        public async Task<IEnumerable<Vue_Budget_List>> GetBudgetsAsync(Type_Paiement_Budget item)
        {
            // The route is the Identifiant followed by "Budgets", with 0 used when the item is
            // null.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Budget_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Budgets", item, this);
        }



    }

    /// <summary>
    /// Store for Type_Palette with twelve list readers. Several of them share child segments and
    /// view types with the Type_Conditionnement store, but each one is built from this store's own
    /// ApiItemName.
    /// </summary>
    public class Type_PaletteDataStoreCloud : BaseDataStoreCloud<Type_Palette, Vue_Type_Palette_List>
    {
        public Type_PaletteDataStoreCloud() : base("Type_Palettes", x => x.Identifiant)
        { }

        public async Task<IEnumerable<Vue_Commande_Type_Palette_List>> GetCommande_Type_PalettesAsync(Type_Palette item)
        {
            // For an item with Identifiant 4, the path ends in "/4/Commande_Type_Palettes".
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Commande_Type_Palette_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Commande_Type_Palettes", item, this);
        }

        public async Task<IEnumerable<Vue_Ordre_Transport_Type_Palette_List>> GetOrdre_Transport_Type_PalettesAsync(Type_Palette item)
        {
            // Uses the "Ordre_Transport_Type_Palettes" segment with its own view type.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Ordre_Transport_Type_Palette_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Ordre_Transport_Type_Palettes", item, this);
        }

        public async Task<IEnumerable<Vue_Adresse_Depot_List>> GetAdresse_DepotsAsync(Type_Palette item)
        {
            // Uses "Adresse_Depots", not the "Adresses_Depot" segment of the Type_Conditionnement
            // store, while returning the same Vue_Adresse_Depot_List type.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Adresse_Depot_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Adresse_Depots", item, this);
        }

        public async Task<IEnumerable<Vue_Article_List>> GetArticlesAsync(Type_Palette item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Article_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Articles", item, this);
        }

        public async Task<IEnumerable<Vue_Depot_Palette_List>> GetDepot_PalettesAsync(Type_Palette item)
        {
            // Only this store reads "Depot_Palettes"; its view type is Vue_Depot_Palette_List.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Depot_Palette_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Depot_Palettes", item, this);
        }

        public async Task<IEnumerable<Vue_Mouvement_Interne_List>> GetDetail_Mouvement_InternesAsync(Type_Palette item)
        {
            // The same segment and view type as the Type_Conditionnement reader, but under this
            // store's route prefix.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Mouvement_Interne_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Detail_Mouvement_Internes", item, this);
        }

        public async Task<IEnumerable<Vue_Detail_Commande_Client_List>> GetDetail_Commande_ClientsAsync(Type_Palette item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Commande_Client_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Detail_Commande_Clients", item, this);
        }

        public async Task<IEnumerable<Vue_Detail_Commande_Fournisseur_List>> GetDetail_Commande_FournisseursAsync(Type_Palette item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Commande_Fournisseur_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Detail_Commande_Fournisseurs", item, this);
        }

        public async Task<IEnumerable<Vue_Detail_Conteneur_List>> GetDetail_ConteneursAsync(Type_Palette item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Conteneur_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Detail_Conteneurs", item, this);
        }

        public async Task<IEnumerable<Vue_Detail_Contrat_Vente_List>> GetDetail_Contrat_VentesAsync(Type_Palette item)
        {
            // The child segment and the generic view type must stay paired, since the helper is
            // told which type to return for this route.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Contrat_Vente_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Detail_Contrat_Ventes", item, this);
        }

        public async Task<IEnumerable<Vue_Detail_Facture_Client_List>> GetDetail_Facture_ClientsAsync(Type_Palette item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Facture_Client_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Detail_Facture_Clients", item, this);
        }

        public async Task<IEnumerable<Vue_Detail_Facture_Fournisseur_List>> GetDetail_Facture_FournisseursAsync(Type_Palette item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Facture_Fournisseur_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Detail_Facture_Fournisseurs", item, this);
        }

        public async Task<IEnumerable<Vue_Detail_Lot_List>> GetDetail_LotsAsync(Type_Palette item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Lot_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Detail_Lots", item, this);
        }

        public async Task<IEnumerable<Vue_Detail_Contrat_Achat_List>> GetDetail_Contrat_AchatsAsync(Type_Palette item)
        {
            // Last reader of the palette store; it follows the same route shape and passes the
            // item and the store to the helper in the same way.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Contrat_Achat_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Detail_Contrat_Achats", item, this);
        }



    }
}
