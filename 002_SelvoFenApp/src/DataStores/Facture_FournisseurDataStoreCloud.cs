/*
 * Client-side store for supplier invoices. It covers their child lines (forwarder container
 * charges, credit-note lines, detail and transport lines, and dollar-envelope links). It also
 * looks up a single invoice by detail line, internal number or supplier number, and reads a
 * litigation warning flag. Child lists put the invoice id after ApiItemName and go through the
 * ItemNotNull helper. Single-item lookups use GetItemOnlyIfConnected.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities.Base;

namespace SelvoFen.App.DataStores
{
    public class Facture_FournisseurDataStoreCloud : BaseDataStoreCloud<Facture_Fournisseur, Vue_Facture_Fournisseur_List>
    {
		public Facture_FournisseurDataStoreCloud() : base("Facture_Fournisseurs", x => x.Identifiant) { }
        /// <summary>
        /// A null item yields id 0 in the path, as in each child-list method of this class, and the
        /// item is passed on to the helper.
        /// </summary>
        public async Task<IEnumerable<Vue_Facture_Transitaire_Conteneur_List>> GetFacture_Transitaire_ConteneursAsync(Facture_Fournisseur item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Facture_Transitaire_Conteneur_List>(this.ApiItemName+"/"+(item?.Identifiant ?? 0)+"/Facture_Transitaire_Conteneurs", item, this);
        }
        public async Task<IEnumerable<Vue_Avoir_Contenu_Fournisseur_List>> GetDetails_Avoir_FournisseurAsync(Facture_Fournisseur item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Avoir_Contenu_Fournisseur_List>(this.ApiItemName+"/"+(item?.Identifiant ?? 0)+"/Details_Avoir_Fournisseur", item, this);
        }
        public async Task<IEnumerable<Vue_Detail_Facture_Fournisseur_List>> GetDetails_Facture_FournisseurAsync(Facture_Fournisseur item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Facture_Fournisseur_List>(this.ApiItemName+"/"+(item?.Identifiant ?? 0)+"/Detail_Facture_Fournisseur", item, this);
        }
        public async Task<IEnumerable<Vue_Detail_Facture_Fournisseur_Transport_List>> GetDetail_Facture_Fournisseur_TransportsAsync(Facture_Fournisseur item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Facture_Fournisseur_Transport_List>(this.ApiItemName+"/"+(item?.Identifiant ?? 0)+"/Detail_Facture_Fournisseur_Transports", item, this);
        }
        /// <summary>
        /// id_detail identifies a detail line. The route name is the same one the customer-invoice
        /// store uses for its own invoices.
        /// </summary>
        public async Task<Vue_Facture_Fournisseur_List> Get_Facture_Fournisseur_With_DetailAsync(long id_detail)
        {
            return await GetItemOnlyIfConnected<Vue_Facture_Fournisseur_List>(this.ApiItemName+"/getItemWithDetail_Facture/"+id_detail, this);
        }
        /// <summary>
        /// numero_interne is concatenated as it is, so it must not contain characters such as /
        /// that would split it into extra path segments.
        /// </summary>
        public async Task<Vue_Facture_Fournisseur_List> GetWithNumero_InterneAsync(string numero_interne)
        {
            return await GetItemOnlyIfConnected<Vue_Facture_Fournisseur_List>(this.ApiItemName+"/GetWithNumero_Interne/"+numero_interne, this);
        }
        /// <summary>
        /// A supplier number is looked up together with the supplier id, giving
        /// ApiItemName/GetWithNumero_Fournisseur/{numero}/{id}. For example, number F-12 of
        /// supplier 7 ends in /F-12/7.
        /// </summary>
        public async Task<Vue_Facture_Fournisseur_List> GetWithNumero_FournisseurAsync(string numero_fournisseur, long idFournisseur)
        {
            return await GetItemOnlyIfConnected<Vue_Facture_Fournisseur_List>(this.ApiItemName+"/GetWithNumero_Fournisseur/"+numero_fournisseur+"/"+idFournisseur, this);
        }
        /// <summary>
        /// The last segment here includes a Get prefix, unlike the other child routes of this
        /// class.
        /// </summary>
        public async Task<IEnumerable<Vue_Enveloppe_Dollar_Facture_Fournisseur_List>> GetEnveloppe_Dollar_Facture_FournisseurAsync(Facture_Fournisseur item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Enveloppe_Dollar_Facture_Fournisseur_List>(this.ApiItemName+"/"+(item?.Identifiant ?? 0)+"/GetEnveloppe_Dollar_Facture_Fournisseur", item, this);
        }
        /// <summary>
        /// Here the invoice id comes before the action name, as
        /// ApiItemName/{idfacture}/WarningLitige, and the server's answer is returned as a bool.
        /// </summary>
        public async Task<bool> WarningLitigeAsync(long idfacture)
        {
            return await GetItemOnlyIfConnected<bool>(this.ApiItemName+"/"+idfacture+"/WarningLitige", this);
        }
    }
}
