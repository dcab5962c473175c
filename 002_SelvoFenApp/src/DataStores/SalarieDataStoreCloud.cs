/*
 * Cloud store for Salarie records, keyed by Identifiant under "Salaries", with many read calls
 * added to the base class. Per-employee calls take a Salarie and build
 * ApiItemName/{Identifiant}/{relation}, passing the item along. Global calls (absences, birthdays,
 * remote work, training, sales staff) take no argument and hit a fixed sub-route. A few calls take
 * a scalar id, email, year or date and read back a single value. Every call goes through a static
 * BaseDataStoreCloud helper with this store, so behaviour offline or on failure is decided there,
 * not here.
 */
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Views;
using SelvoFen.Helpers;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public class SalarieDataStoreCloud : BaseDataStoreCloud<Salarie, Vue_Salarie_List>
    {
        public SalarieDataStoreCloud() : base("Salaries", x => x.Identifiant) { }

        /// <summary>
        /// As in the other per-item reads, a null Salarie puts 0 in the path instead of throwing,
        /// while the item is still handed to the helper. For example, Identifiant 7 with
        /// ApiItemName "Salaries" gives "Salaries/7/Suivi_Commercial_Salaries".
        /// </summary>
        public async Task<IEnumerable<Vue_Suivi_Commercial_Salarie_List>> GetSuivi_Commercial_SalariesAsync(Salarie item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Suivi_Commercial_Salarie_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Suivi_Commercial_Salaries", item, this);
        public async Task<IEnumerable<Vue_Salarie_Type_Contrat_List>> GetSalarie_Type_ContratsAsync(Salarie item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Salarie_Type_Contrat_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Salarie_Type_Contrats", item, this);
        public async Task<IEnumerable<Vue_Amelioration_Continue_List>> GetAmelioration_ContinuesAsync(Salarie item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Amelioration_Continue_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Amelioration_Continues", item, this);
        public async Task<IEnumerable<Vue_Client_List>> GetClientsAsync(Salarie item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Client_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Clients", item, this);
        /// <summary>
        /// The route segment is "Salaries", so the full path is ApiItemName/{Identifiant}/Salaries;
        /// results use the same Vue_Salarie_List shape as this store's own list view.
        /// </summary>
        public async Task<IEnumerable<Vue_Salarie_List>> GetEstDirigeParsAsync(Salarie item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Salarie_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Salaries", item, this);
        public async Task<IEnumerable<Vue_Conge_List>> GetCongesAsync(Salarie item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Conge_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Conges", item, this);
        public async Task<IEnumerable<Vue_Conge_List>> GetSalarie_ValidesAsync(Salarie item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Conge_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Conges", item, this);
        public async Task<IEnumerable<Vue_Ordre_Transport_List>> GetOrdre_TransportsAsync(Salarie item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Ordre_Transport_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Ordre_Transports", item, this);
        public async Task<IEnumerable<Vue_Commande_Client_List>> GetCommande_ClientsAsync(Salarie item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Commande_Client_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Commande_Clients", item, this);
        public async Task<IEnumerable<Vue_Commande_Fournisseur_List>> GetCommande_FournisseursAsync(Salarie item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Commande_Fournisseur_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Commande_Fournisseurs", item, this);
        public async Task<IEnumerable<Vue_Contrat_Achat_List>> GetContrat_AchatsAsync(Salarie item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Contrat_Achat_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Contrat_Achats", item, this);
        public async Task<IEnumerable<Vue_Contrat_Vente_List>> GetContrat_VentesAsync(Salarie item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Contrat_Vente_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Contrat_Ventes", item, this);
        public async Task<IEnumerable<Vue_Facture_Fournisseur_List>> GetFacture_FournisseursAsync(Salarie item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Facture_Fournisseur_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Facture_Fournisseurs", item, this);
        public async Task<IEnumerable<Vue_Facture_Client_List>> GetFacture_ClientsAsync(Salarie item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Facture_Client_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Facture_Clients", item, this);
        public async Task<IEnumerable<Vue_Contrat_List>> GetContratsAsync(Salarie item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Contrat_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Contrats", item, this);
        /// <summary>
        /// Despite the method name, it returns order-line rows (Vue_Detail_Commande_Client_List)
        /// read from the Detail_Commande_Clients sub-route, not Salarie rows.
        /// </summary>
        public async Task<IEnumerable<Vue_Detail_Commande_Client_List>> GetPreparateursAsync(Salarie item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Commande_Client_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Detail_Commande_Clients", item, this);
        /// <summary>
        /// Unlike its neighbours, this route has two segments after the id:
        /// "Assignation_Ticket/Familles".
        /// </summary>
        public async Task<IEnumerable<Vue_Assignation_Ticket_List>> GetAssignation_TicketsAsync(Salarie item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Assignation_Ticket_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Assignation_Ticket/Familles", item, this);
        /// <summary>
        /// These fixed-route calls take no argument and run no item check; the server alone chooses
        /// which Vue_Salarie_List rows come back.
        /// </summary>
        public async Task<IEnumerable<Vue_Salarie_List>> GetSalarieAbsents() => await BaseDataStoreCloud.GetListOnlyIfConnected<Vue_Salarie_List>(ApiItemName + "/SalariesAbsents", this);
        public async Task<IEnumerable<Vue_Salarie_List>> GetSalairesAnniversaire() => await BaseDataStoreCloud.GetListOnlyIfConnected<Vue_Salarie_List>(ApiItemName + "/SalariesAnniversaire", this);
        /// <summary>
        /// Differs from the previous call only by the "Week" suffix on the route.
        /// </summary>
        public async Task<IEnumerable<Vue_Salarie_List>> GetSalairesAnniversaireWeek() => await BaseDataStoreCloud.GetListOnlyIfConnected<Vue_Salarie_List>(ApiItemName + "/SalariesAnniversaireWeek", this);
        public async Task<IEnumerable<Vue_Salarie_List>> GetSalarieTeletravail() => await BaseDataStoreCloud.GetListOnlyIfConnected<Vue_Salarie_List>(ApiItemName + "/SalariesTeletravail", this);
        public async Task<IEnumerable<Vue_Salarie_List>> GetSalarieFormation() => await BaseDataStoreCloud.GetListOnlyIfConnected<Vue_Salarie_List>(ApiItemName + "/SalariesFormation", this);
        /// <summary>
        /// The two sales-staff calls use Get-prefixed routes, GetCommerciauxAdv and GetCommerciaux,
        /// and return the same row type.
        /// </summary>
        public async Task<IEnumerable<Vue_Salarie_List>> GetCommerciauxAdvAsync() => await BaseDataStoreCloud.GetListOnlyIfConnected<Vue_Salarie_List>(ApiItemName + "/GetCommerciauxAdv", this);
        public async Task<IEnumerable<Vue_Salarie_List>> GetCommerciauxAsync() => await BaseDataStoreCloud.GetListOnlyIfConnected<Vue_Salarie_List>(ApiItemName + "/GetCommerciaux", this);
        /// <summary>
        /// Reads one Vue_Secteur_List through the single-item helper; the id is appended as-is, so
        /// 0 still produces a request.
        /// </summary>
        public async Task<Vue_Secteur_List> GetSecteurAsync(long salaireid) => await BaseDataStoreCloud.GetItemOnlyIfConnected<Vue_Secteur_List>(ApiItemName + "/GetSecteur/" + salaireid, this);
        /// <summary>
        /// Looks up one employee by the email given, which is appended as the last path segment.
        /// </summary>
        public async Task<Vue_Salarie_List> GetSalarieWithMailAsync(string email) => await BaseDataStoreCloud.GetItemOnlyIfConnected<Vue_Salarie_List>(ApiItemName + "/GetSalarieWithMail/" + email, this);
        /// <summary>
        /// The result is read as a bool through the same single-item helper; the year is appended
        /// as its integer text after Recalcul_Nb_Jr_N1/.
        /// </summary>
        public async Task<bool> Recalcul_Nb_Jr_N1Async(int year) => await BaseDataStoreCloud.GetItemOnlyIfConnected<bool>(ApiItemName + "/Recalcul_Nb_Jr_N1/" + year, this);
        /// <summary>
        /// Formats the date with ConvertForUrlWithoutTime, unlike the with-time form used by the
        /// supplier-rebate lookup; the reply is read as a double.
        /// </summary>
        public async Task<double> GetProrataAbsentEntrepotAsync(DateTime date) => await BaseDataStoreCloud.GetItemOnlyIfConnected<double>(ApiItemName + "/GetProrataAbsentEntrepot/" + DateTimeConverter.ConvertForUrlWithoutTime(date), this);
    }
}
