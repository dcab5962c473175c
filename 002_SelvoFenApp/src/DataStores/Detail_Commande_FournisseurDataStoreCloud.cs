/*
 * Extends the supplier order-line store with lookups for containers, pallets, invoice lines and a
 * freight-surcharge flag, plus two label-printing calls that return a bool. Each method joins
 * ApiItemName and numeric ids into a path and awaits one of the static BaseDataStoreCloud helpers,
 * passing this store along. The print and surcharge calls use the same item helper as the reads,
 * so their bool is whatever that helper returns for the route.
 */
namespace SelvoFen.App.DataStores
{
    using SelvoFen.Entities;
    using SelvoFen.Entities_Lists;
	using System.Collections.Generic;
	using System.Threading.Tasks;
using System;
	using SelvoFen.Helpers;
	using SelvoFen.Entities_Lists_Light;

public partial class Detail_Commande_FournisseurDataStoreCloud : BaseDataStoreCloud<Detail_Commande_Fournisseur, Vue_Detail_Commande_Fournisseur_List>
    {
        public Detail_Commande_FournisseurDataStoreCloud() : base("Detail_Commande_Fournisseurs", x => x.Identifiant)
        { }

public async Task<IEnumerable<Vue_Detail_Conteneur_List>> GetDetail_ConteneursAsync(Detail_Commande_Fournisseur item)
		{
            // A null item still yields a complete route, using 0 as its id (e.g.
            // "/0/Detail_Conteneurs"), and the item itself is handed to the helper as well.
            return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Conteneur_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/Detail_Conteneurs" , item, this);
		}
public async Task<IEnumerable<Vue_Palette_List_Light>> GetPalettesAsync(long identifiant_detail)
		{
            return await BaseDataStoreCloud.GetListOnlyIfConnected<Vue_Palette_List_Light>(ApiItemName + "/" + identifiant_detail.ToString() + "/Palettes", this);
		}
public async Task<Vue_Detail_Commande_Fournisseur_List> GetItemWithArticleDepotDateAsync(long article, long depot, DateTime date)
		{
            // The route has the shape ApiItemName/Article/{article}/Depot/{depot}/date/{date},
            // with the date passed through DateTimeConverter.ConvertForUrlWithoutTime first. For
            // example, article 5 and depot 2 give "/Article/5/Depot/2/date/" followed by the
            // converted date.
            return await BaseDataStoreCloud.GetItemOnlyIfConnected<Vue_Detail_Commande_Fournisseur_List>(ApiItemName + "/Article/" + article.ToString() + "/Depot/" + depot.ToString() + "/date/" + DateTimeConverter.ConvertForUrlWithoutTime(date), this);
		}
public async Task<IEnumerable<Vue_Detail_Facture_Fournisseur_List>> GetDetail_Facture_FournisseurAsync(long identifiant_detail)
		{
            return await BaseDataStoreCloud.GetListOnlyIfConnected<Vue_Detail_Facture_Fournisseur_List>(ApiItemName + "/" + identifiant_detail.ToString() + "/GetDetail_Facture_Fournisseur", this);
		}
public async Task<bool> PrintEtiquettesAsync(long identifiant_detail, long identifiantuser)
		{
            // The detail id comes before the user id in the path, so swapping the arguments
            // targets a different record. For example, detail 10 and user 3 give
            // "/10/3/PrintEtiquettes".
            return await BaseDataStoreCloud.GetItemOnlyIfConnected<bool>(ApiItemName + "/" + identifiant_detail.ToString() + "/" + identifiantuser.ToString() + "/PrintEtiquettes", this);
		}
public async Task<bool> PrintEtiquettesColisAsync(long identifiant_detail, long identifiantuser)
		{
            // Uses the same route shape and argument order as PrintEtiquettesAsync; only the final
            // segment, PrintEtiquettesColis, differs.
            return await BaseDataStoreCloud.GetItemOnlyIfConnected<bool>(ApiItemName + "/" + identifiant_detail.ToString() + "/" + identifiantuser.ToString() + "/PrintEtiquettesColis", this);
		}
public async Task<bool> GetSurchargeFretAsync(long identifiant_detail)
		{
            // Unlike the other routes in this class, the action segment comes before the id:
            // ApiItemName/GetSurchargeFret/{id}.
            return await BaseDataStoreCloud.GetItemOnlyIfConnected<bool>(ApiItemName + "/GetSurchargeFret/" + identifiant_detail.ToString(), this);
		}

   }
}
