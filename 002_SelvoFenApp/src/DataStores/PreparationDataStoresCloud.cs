using SelvoFen.App.Enums;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Entities_Views;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    /// <summary>
    /// Reservations of pallets, one row per reserved pallet, read for given articles and a client.
    /// </summary>
    public class Vue_Palette_Reservation_List_By_PaletteDataStoreCloud : BaseDataStoreCloudOnlyReadList<Vue_Palette_Reservation_List_By_Palette>
    {
        public Vue_Palette_Reservation_List_By_PaletteDataStoreCloud() : base("Vue_Palette_Reservation_List_By_Palette") { }

        /// <summary>The reservations of the articles for the client; with a pallet, only that pallet's.</summary>
        public async Task<IEnumerable<Vue_Palette_Reservation_List_By_Palette>> GetPalettesFromArticlesFromClientAsync(List<long> articles, long? client, long? palette = null)
        {
            return await GetListOnlyIfConnected<Vue_Palette_Reservation_List_By_Palette>($"{ApiItemName}/FromArticlesFromClient/{client ?? 0}/{string.Join(",", articles)}/{palette ?? 0}", this);
        }

        public async Task<int> CountPalettesFromArticlesFromClientAsync(List<long> articles, long? client, long palette)
        {
            return await GetItemOnlyIfConnected<int>($"{ApiItemName}/CountFromArticlesFromClient/{client ?? 0}/{string.Join(",", articles)}/{palette}", this);
        }
    }

    /// <summary>Assignments of order lines to preparations.</summary>
    public class Detail_Commande_Client_AssignmentDataStoreCloud : BaseDataStoreCloudOnlyReadList<Vue_Detail_Commande_Client_List>
    {
        public Detail_Commande_Client_AssignmentDataStoreCloud() : base("Detail_Commande_Client_Assignments") { }

        /// <summary>True when another preparation, in the given mode, holds a reservation on the pallet.</summary>
        public async Task<bool> GetResaForAnotherPrepForThisPaletteAsync(long palette, PrepMode mode)
        {
            return await GetItemOnlyIfConnected<bool>($"{ApiItemName}/ResaForAnotherPrep/{palette}/{mode}", this);
        }
    }

    public class FiliereDataStoreCloud : BaseDataStoreCloudOnlyReadList<Vue_Filiere_List>
    {
        public FiliereDataStoreCloud() : base("Filieres") { }

        /// <summary>The filieres of a list of identifiers (as a group stores them).</summary>
        public async Task<IEnumerable<Vue_Filiere_List>> GetFilieresMinifierFromIdentifiants(string identifiants)
        {
            return await GetListOnlyIfConnected<Vue_Filiere_List>($"{ApiItemName}/FromIdentifiants/{identifiants}", this);
        }
    }

    public partial class PaletteDataStoreCloud
    {
        public async Task<IEnumerable<Vue_Palette_List_Light>> GetListPalettesFromArticle(long article)
        {
            return await GetListOnlyIfConnected<Vue_Palette_List_Light>($"{ApiItemName}/FromArticle/{article}", this);
        }

        /// <summary>The first pallet of each address (the dock pallets the preparation cache holds).</summary>
        public async Task<IEnumerable<Vue_Palette_List_Light>> GetFirstsPaletteWithAdresse_DepotAsync()
        {
            return await GetListOnlyIfConnected<Vue_Palette_List_Light>($"{ApiItemName}/GetFirstsWithAdresse_Depot", this);
        }

        public async Task<IEnumerable<Vue_Palette_List_Light>> GetPalettesFromArticlesAsync(List<long> articles, long? client)
        {
            return await GetListOnlyIfConnected<Vue_Palette_List_Light>($"{ApiItemName}/FromArticles/{client ?? 0}/{string.Join(",", articles)}", this);
        }
    }

    public partial class Adresse_DepotDataStoreCloud
    {
        /// <summary>The free addresses of a type in the depots, the first depot's first.</summary>
        public async Task<IEnumerable<Vue_Adresse_Depot_List>> GetDisponibleDepotFromDepotFirstSort(List<long?> depots, uint type)
        {
            return await GetListOnlyIfConnected<Vue_Adresse_Depot_List>($"{ApiItemName}/DisponibleDepotFromDepotFirstSort/{type}/{string.Join(",", depots)}", this);
        }

        /// <summary>The address of a depot given by its rangée, colonne and niveau codes.</summary>
        public async Task<Vue_Adresse_Depot_List> GetViewItemAsync(Entities.Adresse_Depot adresse)
        {
            return await GetItemOnlyIfConnected<Vue_Adresse_Depot_List>($"{ApiItemName}/ByCode/{adresse.Depot}/{adresse.Code_Rangée}/{adresse.Code_Colonne}/{adresse.Code_Niveau}", this);
        }
    }

    public partial class Vue_Preparation_Detail_Commande_Client_ListDataStoreCloud
    {
        /// <summary>The lines of an order in a preparation (any preparation when none is given).</summary>
        public async Task<IEnumerable<Vue_Preparation_Detail_Commande_Client_List>> GetViewListItemsAsync(long? preparation_Entete, long commande_Client)
        {
            return await GetListOnlyIfConnected<Vue_Preparation_Detail_Commande_Client_List>($"{ApiItemName}/{commande_Client}/{preparation_Entete ?? 0}", this);
        }
    }
}
