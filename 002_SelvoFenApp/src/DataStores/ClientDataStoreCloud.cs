/*
 * Client data access over a web API. Most methods build a relative route from ApiItemName, the
 * client's identifier and other arguments, then await one of four helpers (single item or list,
 * with or without a null check) and return what it gives. Null identifiers become 0 in the route
 * through ?? 0. Dates are formatted by DateTimeConverter.ConvertForUrlWithoutTime. Calls keyed by
 * a Client or nullable id also hand that value to the *AndItemNotNull helpers as a second
 * argument, and the two Client overloads forward to their long? twins.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Helpers;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public partial class ClientDataStoreCloud : BaseDataStoreCloud<Client, Vue_Client_List, Vue_Client_List_Light>
    {
        /// <summary>
        /// Gives the base the name "Clients" and a key selector that reads a client's Identifiant;
        /// the routes below begin with ApiItemName rather than with this literal.
        /// </summary>
        public ClientDataStoreCloud() : base("Clients", (x) => { return x.Identifiant; })
        {
        }

        /// <summary>
        /// Both ids are nullable and each null becomes 0 in the route, so GetEnCoursAsync(12, null)
        /// asks for ".../12/GetEnCours/0". The null-check helper receives Client itself, not the 0.
        /// </summary>
        public async Task<double> GetEnCoursAsync(long? Client, long? Commande)
        {
            return await GetItemOnlyIfConnectedAndItemNotNull<double>($"{ApiItemName}/{Client ?? 0}/GetEnCours/{Commande ?? 0}", Client, this);
        }

        /// <summary>
        /// Per-client list pattern shared by the calls below that take a Client: item?.Identifiant
        /// ?? 0 fills the route and the Client object goes to the helper. A null item gives
        /// ".../0/Budgets" and is still handed over as null.
        /// </summary>
        public async Task<IEnumerable<Vue_Budget_List>> GetBudgetsAsync(Client item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Budget_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Budgets", item, this);
        }

        public async Task<IEnumerable<Vue_Bulletin_Analyse_List>> GetBulletin_AnalysesAsync(Client item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Bulletin_Analyse_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Bulletin_Analyses", item, this);
        }

        public async Task<IEnumerable<Vue_Commande_Client_List>> GetCommande_ClientsAsync(Client item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Commande_Client_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Commande_Clients", item, this);
        }

        /// <summary>
        /// The helper here is given no item to check, so a null item shows up only as client 0 in
        /// the route. cp and ville are inserted as given, and a null string leaves an empty
        /// segment, e.g. ".../5/2//x/Commande_Client_EnCours".
        /// </summary>
        public async Task<Vue_Commande_Client_List> GetCommande_ClientsEnCoursAsync(Client item, long depot, string cp, string ville)
        {
            return await GetItemOnlyIfConnected<Vue_Commande_Client_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/{depot}/{cp}/{ville}/Commande_Client_EnCours", this);
        }

        public async Task<IEnumerable<Vue_Facture_Client_List>> GetFacture_ClientsAsync(Client item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Facture_Client_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Facture_Clients", item, this);
        }

        /// <summary>
        /// The formatted date sits between the client id and the action name.
        /// GetContrat_VentesForDeleteAsync builds the same route except for its final segment.
        /// </summary>
        public async Task<IEnumerable<Vue_Contrat_Vente_List>> GetContrat_VentesAsync(Client item, DateTime date)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Contrat_Vente_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/{DateTimeConverter.ConvertForUrlWithoutTime(date)}/Contrat_Ventes", item, this);
        }

        public async Task<IEnumerable<Vue_Contrat_Vente_List>> GetContrat_VentesForDeleteAsync(Client item, DateTime date)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Contrat_Vente_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/{DateTimeConverter.ConvertForUrlWithoutTime(date)}/Contrat_VentesForDelete", item, this);
        }

        /// <summary>
        /// Forwards the client's Identifiant, null when item is null, to the long? overload, so
        /// both overloads build the same route and pass the same value to the null check.
        /// </summary>
        public async Task<IEnumerable<Vue_Contrat_Vente_List_Light>> GetContrat_VentesLightAsync(Client item, DateTime date)
        {
            return await GetContrat_VentesLightAsync(item?.Identifiant, date);
        }

        /// <summary>
        /// Here the nullable id, not a Client, is what the null-check helper receives. The route
        /// ends with "/Contrat_Ventes/Light" after the formatted date.
        /// </summary>
        public async Task<IEnumerable<Vue_Contrat_Vente_List_Light>> GetContrat_VentesLightAsync(long? client, DateTime date)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Contrat_Vente_List_Light>($"{ApiItemName}/{client ?? 0}/{DateTimeConverter.ConvertForUrlWithoutTime(date)}/Contrat_Ventes/Light", client, this);
        }

        /// <summary>
        /// Forwards like the light contract overload above. Commande_Client and Depot pass through
        /// unchanged and are defaulted only in the long? overload.
        /// </summary>
        public async Task<IEnumerable<Vue_Contrat_Vente_List_Light>> GetContrat_VentesLight_ForCommande_ClientAsync(Client item, long? Commande_Client, long? Depot)
        {
            return await GetContrat_VentesLight_ForCommande_ClientAsync(item?.Identifiant, Commande_Client, Depot);
        }

        /// <summary>
        /// Each of the three nullable ids maps to 0, so (7, null, 3) gives
        /// ".../7/Contrat_Ventes/ForCommande_Client/0/3". Only client is passed for the null check.
        /// </summary>
        public async Task<IEnumerable<Vue_Contrat_Vente_List_Light>> GetContrat_VentesLight_ForCommande_ClientAsync(long? client, long? Commande_Client, long? Depot)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Contrat_Vente_List_Light>($"{ApiItemName}/{client ?? 0}/Contrat_Ventes/ForCommande_Client/{Commande_Client ?? 0}/{Depot ?? 0}", client, this);
        }

        public async Task<IEnumerable<Vue_Ordre_Transport_Contenu_List>> GetOrdre_Transport_ContenusAsync(Client item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Ordre_Transport_Contenu_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Ordre_Transport_Contenus", item, this);
        }

        /// <summary>
        /// client is nullable but is not given to the helper, so a null client just asks for client
        /// 0 at the formatted date.
        /// </summary>
        public async Task<IEnumerable<Vue_Article_List_Light>> GetArticlesForTarifAsync(long? client, DateTime date_to_check)
        {
            return await GetListOnlyIfConnected<Vue_Article_List_Light>($"{ApiItemName}/GetArticlesForTarif/{client ?? 0}/{DateTimeConverter.ConvertForUrlWithoutTime(date_to_check)}", this);
        }

        public async Task<IEnumerable<Vue_Client_List>> GetClientsReclamationAsync()
        {
            return await GetListOnlyIfConnected<Vue_Client_List>($"{ApiItemName}/GetClientsReclamation", this);
        }

        /// <summary>
        /// compte_payeur goes into the path as a raw segment and yields one row.
        /// GetClientsOfComptePayeurAsync uses the same value under "OfComptePayeur" and yields a
        /// list.
        /// </summary>
        public async Task<Vue_Client_List> GetWithComptePayeurAsync(string compte_payeur)
        {
            return await GetItemOnlyIfConnected<Vue_Client_List>($"{ApiItemName}/WithComptePayeur/{compte_payeur}", this);
        }

        public async Task<IEnumerable<Vue_Client_List>> GetClientsOfComptePayeurAsync(string compte_payeur)
        {
            return await GetListOnlyIfConnected<Vue_Client_List>($"{ApiItemName}/OfComptePayeur/{compte_payeur}", this);
        }

        public async Task<IEnumerable<Vue_RFA_List>> GetRFAsAsync(Client item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_RFA_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/RFA", item, this);
        }

        public async Task<IEnumerable<Vue_CPV_List>> GetCPVsAsync(Client item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_CPV_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/CPV", item, this);
        }

        public async Task<IEnumerable<Vue_Promo_List>> GetPromosAsync(Client item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Promo_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Promo", item, this);
        }

        /// <summary>
        /// A lookup by client code gives one row, while GetWithGLN below gives a list for the same
        /// kind of string key.
        /// </summary>
        public async Task<Vue_Client_List> GetWithCode(string code)
        {
            return await GetItemOnlyIfConnected<Vue_Client_List>($"{ApiItemName}/Code_Client/{code}", this);
        }

        public async Task<IEnumerable<Vue_Client_List>> GetWithGLN(string code)
        {
            return await GetListOnlyIfConnected<Vue_Client_List>($"{ApiItemName}/GLN/{code}", this);
        }

        /// <summary>
        /// Both GLN values become consecutive segments,
        /// ".../GLN/{code}/GLN_Livraison/{code_livraison}", and the call gives a single row where
        /// GetWithGLN gives a list.
        /// </summary>
        public async Task<Vue_Client_List> GetWithGLNAndGLN_Livraison(string code, string code_livraison)
        {
            return await GetItemOnlyIfConnected<Vue_Client_List>($"{ApiItemName}/GLN/{code}/GLN_Livraison/{code_livraison}", this);
        }

        public async Task<IEnumerable<Vue_Client_List>> GetClientGroupesAsync()
        {
            return await GetListOnlyIfConnected<Vue_Client_List>($"{ApiItemName}/ClientGroupes", this);
        }

        /// <summary>
        /// Both ids are non-nullable, so no 0 substitution happens. The bool comes straight from
        /// the helper.
        /// </summary>
        public async Task<bool> AlerteAssuranceCreditAsync(long client, long commande)
        {
            return await GetItemOnlyIfConnected<bool>($"{ApiItemName}/Assurance_Credit/{client}/{commande}", this);
        }

        public async Task<IEnumerable<Vue_Avoir_Client_List>> GetAvoir_ClientsAsync(Client item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Avoir_Client_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Avoir_Clients", item, this);
        }

        public async Task<IEnumerable<Vue_Commande_Fournisseur_List>> GetCommande_FournisseursAsync(Client item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Commande_Fournisseur_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Commande_Fournisseurs", item, this);
        }

        /// <summary>
        /// GetGroupes and GetActualGroupe take a plain identifier and skip the null check. They
        /// differ only in list versus single result and in the Groupes/Groupe segment.
        /// </summary>
        public async Task<IEnumerable<Vue_Groupe_List>> GetGroupes(long identifiant)
        {
            return await GetListOnlyIfConnected<Vue_Groupe_List>($"{ApiItemName}/{identifiant}/Groupes", this);
        }

        public async Task<Vue_Groupe_List> GetActualGroupe(long identifiant)
        {
            return await GetItemOnlyIfConnected<Vue_Groupe_List>($"{ApiItemName}/{identifiant}/Groupe", this);
        }

        public async Task<IEnumerable<Vue_Suivi_Commercial_List>> GetSuivi_Commercials(Client item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Suivi_Commercial_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Suivi_Commercials", item, this);
        }

        /// <summary>
        /// Takes a non-nullable id, so there is no ?? 0 here. Client_Article_RHDDataStoreCloud also
        /// lists RHD rows by client, under its own ApiItemName.
        /// </summary>
        public async Task<IEnumerable<Vue_Client_Article_List>> GetArticlesAsync(long id)
        {
            return await GetListOnlyIfConnected<Vue_Client_Article_List>($"{ApiItemName}/{id}/Client_Article", this);
        }

        public async Task<IEnumerable<Vue_Client_Article_RHD_List>> GetArticlesRHDAsync(long id)
        {
            return await GetListOnlyIfConnected<Vue_Client_Article_RHD_List>($"{ApiItemName}/{id}/Client_Article_RHD", this);
        }

        public async Task<string> GetDepartementClientForceAsync(long client)
        {
            return await GetItemOnlyIfConnected<string>($"{ApiItemName}/DepartementClientForce/{client}", this);
        }

        /// <summary>
        /// debut and fin go through the same converter and appear in that order between client and
        /// salarie.
        /// </summary>
        public async Task<bool> Preparation_RDVAsync(long client, DateTime debut, DateTime fin, long salarie)
        {
            return await GetItemOnlyIfConnected<bool>($"{ApiItemName}/Preparation_RDV/{client}/{DateTimeConverter.ConvertForUrlWithoutTime(debut)}/{DateTimeConverter.ConvertForUrlWithoutTime(fin)}/{salarie}", this);
        }

        public async Task<bool> Preparation_RDVCommercialOutlookAsync(long salarie, long suivi_commercial)
        {
            return await GetItemOnlyIfConnected<bool>($"{ApiItemName}/Preparation_RDVCommercialOutlook/{salarie}/{suivi_commercial}", this);
        }

        public async Task<Vue_Secteur_List> GetSecteurAsync(long client)
        {
            return await GetItemOnlyIfConnected<Vue_Secteur_List>($"{ApiItemName}/GetSecteur/{client}", this);
        }

        public async Task<IEnumerable<Vue_Client_List>> GetClientsUsingArticleAsync(long idarticle)
        {
            return await GetListOnlyIfConnected<Vue_Client_List>($"{ApiItemName}/GetClientsUsingArticle/{idarticle}", this);
        }

        /// <summary>
        /// adherent is an int and is written as its decimal value in the last segment.
        /// </summary>
        public async Task<double> GetHistoriqueOfClientArticleDebutFinAsync(long idclient, long idarticle, DateTime debut, DateTime fin, int adherent)
        {
            return await GetItemOnlyIfConnected<double>($"{ApiItemName}/GetHistoriqueOfClientArticleDebutFin/{idclient}/{idarticle}/{DateTimeConverter.ConvertForUrlWithoutTime(debut)}/{DateTimeConverter.ConvertForUrlWithoutTime(fin)}/{adherent}", this);
        }

        /// <summary>
        /// Every parameter is optional. date_demandee defaults to DateTime.MinValue and the ids to
        /// 0, and an explicit null id also becomes 0, so GetPourcentageVisitesAsync(d, secteur: 4)
        /// gives ".../GetPourcentageVisites/0/4/0/0/{date}".
        /// </summary>
        public async Task<double> GetPourcentageVisitesAsync(DateTime date_demandee = default, long? salarie = 0, long? secteur = 0, long? client = 0, long? groupe = 0)
        {
            return await GetItemOnlyIfConnected<double>($"{ApiItemName}/GetPourcentageVisites/{salarie ?? 0}/{secteur ?? 0}/{client ?? 0}/{groupe ?? 0}/{DateTimeConverter.ConvertForUrlWithoutTime(date_demandee)}", this);
        }

        /// <summary>
        /// sendto is interpolated without ?? 0, so a null value leaves the last segment empty, as
        /// in ".../GetPareto_Client_Representant/{annee}/{representant}/".
        /// </summary>
        public async Task<bool> GetPareto_Client_RepresentantAsync(int annee, long representant, long? sendto)
        {
            return await GetItemOnlyIfConnected<bool>($"{ApiItemName}/GetPareto_Client_Representant/{annee}/{representant}/{sendto}", this);
        }

        /// <summary>
        /// uvc_kilo is a bool and is written as "True" or "False". The three dates are formatted
        /// separately and appear in the order debut, fin, campagne.
        /// </summary>
        public async Task<bool> GetAnalyseCamapgneAsync(long salarie, DateTime debut, DateTime fin, DateTime campagne, long famille, bool uvc_kilo)
        {
            return await GetItemOnlyIfConnected<bool>($"{ApiItemName}/GetAnalyseCamapgne/{salarie}/{DateTimeConverter.ConvertForUrlWithoutTime(debut)}/{DateTimeConverter.ConvertForUrlWithoutTime(fin)}/{DateTimeConverter.ConvertForUrlWithoutTime(campagne)}/{famille}/{uvc_kilo}", this);
        }

        /// <summary>
        /// Goes through the same GetItemOnlyIfConnected helper as the read calls and returns its
        /// bool.
        /// </summary>
        public async Task<bool> InsertBasculeCommercialAsync(long client, long commercial, DateTime date_bascule)
        {
            return await GetItemOnlyIfConnected<bool>($"{ApiItemName}/InsertBasculeCommercial/{client}/{commercial}/{DateTimeConverter.ConvertForUrlWithoutTime(date_bascule)}", this);
        }

        /// <summary>
        /// The light rows of the client of this identifier (route ".../Light/Identifiant/{id}");
        /// null when there is no connection or no identifier.
        /// </summary>
        public async Task<IEnumerable<Vue_Client_List_Light>> GetLightItemsFromIdentifiantAsync(long? identifiant)
        {
            // GetValueOrDefault() gives 0 for null, matching the ?? 0 used elsewhere, while the
            // nullable identifiant itself is passed for the null check.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Client_List_Light>($"{ApiItemName}/Light/Identifiant/{identifiant.GetValueOrDefault()}", identifiant, this);
        }
    }
}
