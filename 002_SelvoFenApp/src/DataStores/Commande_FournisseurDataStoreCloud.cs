/*
 * Wraps a set of remote endpoints for supplier-order records: each method builds a route string
 * starting with ApiItemName and hands it, along with this store, to an inherited helper. Depending
 * on the method, the helper returns a list, a single value, or, in one case, the response to a
 * posted body. Related collections use the shape ApiItemName/{id}/{Collection}. Other queries put
 * an action name first, followed by dates, depot ids or record ids. Every method awaits with
 * ConfigureAwait(false), so continuations are not forced back onto the caller's context, and no
 * state is kept beyond what the base class holds.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SelvoFen.Entities_Views;
using SelvoFen.InternalEntities;
using SelvoFen.Helpers;

namespace SelvoFen.App.DataStores
{
    public partial class Commande_FournisseurDataStoreCloud : BaseDataStoreCloud<Commande_Fournisseur, Vue_Commande_Fournisseur_List>
    {
        /// <summary>
        /// Gives the base class the resource name and a key selector that reads Identifiant from an
        /// order; the body adds nothing.
        /// </summary>
        public Commande_FournisseurDataStoreCloud()
            : base("Commande_Fournisseurs", itemPrimaryKey: x => x.Identifiant)
        {

        }


        /// <summary>
        /// Delegates to the nullable-id overload, so a null order arrives there as a null id rather
        /// than as 0.
        /// </summary>
        public async Task<IEnumerable<Vue_Conteneur_List>> GetConteneurAsync(Commande_Fournisseur item)
        {
            return await GetConteneurAsync(item?.Identifiant).ConfigureAwait(false);
        }
        public async Task<IEnumerable<Vue_Conteneur_List>> GetConteneurAsync(long? commandeid)
        {
            // The path uses GetValueOrDefault, but the raw nullable id is what the helper gets as
            // its item argument: a null id gives the route ApiItemName + "/0/Conteneurs" together
            // with a null item.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Conteneur_List>(ApiItemName + "/" + commandeid.GetValueOrDefault() + "/Conteneurs", commandeid, this).ConfigureAwait(false);
        }

        public async Task<IEnumerable<Vue_Ordre_Transport_Contenu_List>> GetOrdre_Transport_ContenusAsync(Commande_Fournisseur item)
        {
            // Unlike the container overload, a null order is turned into 0 here, so the long
            // overload and its helper receive 0, never null.
            return await GetOrdre_Transport_ContenusAsync(item?.Identifiant ?? 0).ConfigureAwait(false);
        }
        public async Task<IEnumerable<Vue_Ordre_Transport_Contenu_List>> GetOrdre_Transport_ContenusAsync(long item)
        {
            // The same id serves as the path segment and as the item argument; with id 42 the
            // route is ApiItemName + "/42/Ordre_Transport_Contenus".
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Ordre_Transport_Contenu_List>(ApiItemName + "/" + item + "/Ordre_Transport_Contenus", item, this).ConfigureAwait(false);
        }

        public async Task<IEnumerable<Vue_Bulletin_Analyse_List>> GetBulletin_AnalyseAsync(Commande_Fournisseur item)
        {
            // Pattern shared by the related-collection getters that take an order: a null order
            // puts 0 in the path, and the order object itself, possibly null, is passed as the
            // item argument.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Bulletin_Analyse_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Bulletin_Analyses", item, this).ConfigureAwait(false);
        }

        public async Task<IEnumerable<Vue_Detail_Commande_Client_List>> GetDetail_Commande_ClientAsync(Commande_Fournisseur item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Commande_Client_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Detail_Commande_Clients", item, this).ConfigureAwait(false);
        }

        public async Task<IEnumerable<Vue_Detail_Conteneur_List>> GetDetail_ConteneurAsync(Commande_Fournisseur item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Conteneur_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Detail_Conteneurs", item, this).ConfigureAwait(false);
        }

        public async Task<IEnumerable<Vue_Detail_Facture_Fournisseur_List>> GetDetail_Facture_FournisseurAsync(Commande_Fournisseur item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Facture_Fournisseur_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Detail_Facture_Fournisseurs", item, this).ConfigureAwait(false);
        }

        public async Task<IEnumerable<Vue_Expedition_Fournisseur_List>> GetExpedition_FournisseurAsync(Commande_Fournisseur item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Expedition_Fournisseur_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Expedition_Fournisseurs", item, this).ConfigureAwait(false);
        }

        public async Task<IEnumerable<Vue_Expedition_Fournisseur_Contenu_List>> GetExpedition_Fournisseur_ContenusAsync(Commande_Fournisseur item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Expedition_Fournisseur_Contenu_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Expedition_Fournisseur_Contenus", item, this).ConfigureAwait(false);
        }

        public async Task<IEnumerable<Calendrier_Reception>> GetCalendrierAsync(long? depot)
        {
            // The depot appears only in the path, and no item is handed to the helper; a null
            // depot becomes 0, giving ApiItemName + "/Calendrier/0". Results are read as
            // Calendrier_Reception rather than a list view type.
            return await GetListOnlyIfConnected<Calendrier_Reception>(ApiItemName + "/Calendrier/" + depot.GetValueOrDefault(), this).ConfigureAwait(false);
        }

        public async Task<IEnumerable<Vue_Detail_Commande_Fournisseur_List>> GetDetails_Commande_FournisseurAsync(Commande_Fournisseur item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Commande_Fournisseur_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Detail_Commande_Fournisseur", item, this).ConfigureAwait(false);
        }
        /// <summary>
        /// Unlike the entity overload, this one uses the plain list helper with no item argument,
        /// so an id of 0 goes out as "/0/Detail_Commande_Fournisseur" with nothing else given to
        /// the helper.
        /// </summary>
        public async Task<IEnumerable<Vue_Detail_Commande_Fournisseur_List>> GetDetails_Commande_FournisseurAsync(long item)
        {
            return await GetListOnlyIfConnected<Vue_Detail_Commande_Fournisseur_List>(ApiItemName + "/" + item + "/Detail_Commande_Fournisseur", this).ConfigureAwait(false);
        }

        /// <summary>
        /// Same route shape as the order-detail getter with a different final segment, and the same
        /// result view type.
        /// </summary>
        public async Task<IEnumerable<Vue_Detail_Commande_Fournisseur_List>> GetDetails_Commande_FournisseurToFactureAsync(Commande_Fournisseur item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Commande_Fournisseur_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Detail_Commande_FournisseurToFacture", item, this).ConfigureAwait(false);
        }

        public async Task<IEnumerable<Vue_Commande_Fournisseur_List>> Get_Commande_A_ReceptionnerAsync(DateTime? date)
        {
            // The date goes through DateTimeConverter.ConvertForUrlWithoutTime before being
            // appended as the last segment.
            return await GetListOnlyIfConnected<Vue_Commande_Fournisseur_List>(ApiItemName + "/Get_Commande_A_Receptionner/" + DateTimeConverter.ConvertForUrlWithoutTime(date), this).ConfigureAwait(false);
        }
        public async Task<IEnumerable<Vue_Commande_Fournisseur_List>> Get_Commande_A_ReceptionnerDirectAsync()
        {
            return await GetListOnlyIfConnected<Vue_Commande_Fournisseur_List>(ApiItemName + "/Get_Commande_A_Receptionner_Direct", this).ConfigureAwait(false);
        }
        /// <summary>
        /// Takes a detail id, not an order id, and returns a single order view through the item
        /// helper.
        /// </summary>
        public async Task<Vue_Commande_Fournisseur_List> Get_Commande_Fournisseur_With_DetailAsync(long id_detail)
        {
            return await GetItemOnlyIfConnected<Vue_Commande_Fournisseur_List>(ApiItemName + "/getItemWithDetail_Commande/" + id_detail, this).ConfigureAwait(false);
        }

        public async Task<bool> SendCommandeAsync(Commande_Fournisseur item)
        {
            // Sending goes through the item-read helper with the order id in the path and a bool
            // result, not through PostAsync; a null order gives "/SendCommande/0" with a null item
            // argument.
            return await GetItemOnlyIfConnectedAndItemNotNull<bool>(ApiItemName + "/SendCommande/" + (item?.Identifiant ?? 0), item, this).ConfigureAwait(false);
        }
        public async Task<IEnumerable<Vue_Commande_Fournisseur_List>> GetCommandeSansFactureAsync()
        {
            return await GetListOnlyIfConnected<Vue_Commande_Fournisseur_List>(ApiItemName + "/GetCommandeSansFacture", this).ConfigureAwait(false);
        }
        public async Task<IEnumerable<Vue_Commande_Fournisseur_List>> GetCommandeDollarSansFactureAsync()
        {
            return await GetListOnlyIfConnected<Vue_Commande_Fournisseur_List>(ApiItemName + "/GetCommandeDollarSansFacture", this).ConfigureAwait(false);
        }
        public async Task<IEnumerable<Vue_Commande_Fournisseur_List>> GetCommandeDollarSansFactureNiReservationAsync()
        {
            return await GetListOnlyIfConnected<Vue_Commande_Fournisseur_List>(ApiItemName + "/GetCommandeDollarSansFactureNiReservation", this).ConfigureAwait(false);
        }
        public async Task<bool> WarningRuptureAsync(long idcdf)
        {
            return await GetItemOnlyIfConnected<bool>(ApiItemName + "/WarningRuptures/" + idcdf, this).ConfigureAwait(false);
        }
        /// <summary>
        /// The reason text is escaped except for its "/", which the route's last segment takes as is.
        /// </summary>
        public async Task<bool> WarningFournisseurDeleteAsync(long identifiantf, string raison)
        {
            // Example: raison "a b/c" escapes to "a%20b%2Fc", and the Replace turns it into
            // "a%20b/c". A null raison becomes an empty final segment, so the route ends in "/".
            return await GetItemOnlyIfConnected<bool>(ApiItemName + "/WarningFournisseurDelete/" + identifiantf + "/" + Uri.EscapeDataString(raison ?? "").Replace("%2F", "/"), this).ConfigureAwait(false);
        }
        public async Task<bool> WarningAchatSansControleEtiquetteAsync(long idcdf)
        {
            return await GetItemOnlyIfConnected<bool>(ApiItemName + "/WarningAchatSansControleEtiquette/" + idcdf, this).ConfigureAwait(false);
        }

        public async Task<IEnumerable<Vue_Commande_Fournisseur_List>> GetOrganisationPlanningAsync(DateTime? date, long depot)
        {
            // Date and depot are both path segments, date first, and the date passes through the
            // same converter as the other date routes.
            return await GetListOnlyIfConnected<Vue_Commande_Fournisseur_List>(ApiItemName + "/GetOrganisationPlanning/" + DateTimeConverter.ConvertForUrlWithoutTime(date) + "/" + depot, this).ConfigureAwait(false);
        }
        public async Task<IEnumerable<Vue_Commande_Fournisseur_List>> GetOrganisationNotPlannedAsync(long depot)
        {
            return await GetListOnlyIfConnected<Vue_Commande_Fournisseur_List>(ApiItemName + "/GetOrganisationNotPlanned/" + depot, this).ConfigureAwait(false);
        }

        public async Task<bool> TestNumeroDispoAsync(string numeroatester)
        {
            // The number is appended as given, without the escaping the delete-warning route
            // applies.
            return await GetItemOnlyIfConnected<bool>(ApiItemName + "/TestNumeroDispo/" + numeroatester, this).ConfigureAwait(false);
        }

        public async Task<Vue_Commande_Fournisseur_List> GetWithDetail_Facture_ClientEtLotAsync(long id_detail, long id_lot)
        {
            // Two ids are placed in the path in order: detail first, then lot.
            return await GetItemOnlyIfConnected<Vue_Commande_Fournisseur_List>(ApiItemName + "/GetWithDetail_Facture_ClientEtLot/" + id_detail + "/" + id_lot, this).ConfigureAwait(false);
        }

        public async Task<IEnumerable<Vue_Facture_Fournisseur_List>> GetFactureAValiderFromCommandeFournisseurAsync(long cdfid)
        {
            return await GetListOnlyIfConnected<Vue_Facture_Fournisseur_List>(ApiItemName + "/GetFactureAValiderFromCommandeFournisseur/" + cdfid, this).ConfigureAwait(false);
        }

        public async Task<bool> IsMyCommande_Fournisseur_FermeAsync(DateTime date, long cdfid)
        {
            // Here the date is non-nullable, unlike the other date routes, and it comes before the
            // order id in the path.
            return await GetItemOnlyIfConnected<bool>(ApiItemName + "/IsMyCommande_Fournisseur_Ferme/" + DateTimeConverter.ConvertForUrlWithoutTime(date) + "/" + cdfid, this).ConfigureAwait(false);
        }

        public async Task<DateTime?> WillBeMyCommande_Fournisseur_FermeAsync(PostData_Fermeture_Fournisseur datas)
        {
            // The only call in this class that sends a body: datas is posted to the
            // WillBeMyCommande_Fournisseur_Ferme route, and the response is read as a nullable
            // DateTime.
            return await PostAsync<DateTime?, PostData_Fermeture_Fournisseur>(ApiItemName + "/WillBeMyCommande_Fournisseur_Ferme", datas, this).ConfigureAwait(false);
        }
    }
}
