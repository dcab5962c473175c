/*
 * Fetches lists of chat view rows (Vue_CHAT_List) for one parent record by building a route of the
 * form ApiItemName + "/Of/" + parent segment + "/" + parent id and handing it to list helpers
 * inherited from BaseDataStoreCloud. The constructor gives the base the name "CHATs" and a
 * selector that reads a CHAT's Identifiant. Apart from the inherited ApiItemName, the query
 * methods keep no state, and each passes the store itself as its last argument. A missing parent
 * or id becomes the id 0 in the route rather than throwing here.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
	/// <summary>
	/// The generic arguments tie the store to CHAT as its entity type and Vue_CHAT_List as its list
	/// row type; every query below returns sequences of the latter.
	/// </summary>
	public class CHATDataStoreCloud : BaseDataStoreCloud<CHAT, Vue_CHAT_List>
	{
		/// <summary>
		/// The lambda parameter is named CHAT and shadows the type name only inside the lambda; it
		/// returns the Identifiant of the CHAT it receives.
		/// </summary>
		public CHATDataStoreCloud() : base( "CHATs", CHAT => CHAT.Identifiant) { }


		/// <summary>
		/// Unlike the other queries, this one takes a bare nullable id instead of an entity and
		/// calls GetListOnlyIfConnected, which receives no item argument.
		/// </summary>
		public async Task<IEnumerable<Vue_CHAT_List>> GetChatsOfTicketAsync(long? identifiant)
		{
			// GetValueOrDefault turns null into 0, so null and 0 give the same route, ApiItemName
			// + "/Of/Ticket/0", while 17 gives ".../Of/Ticket/17". Awaiting the helper unwraps its
			// Task, so any exception it raises surfaces to this method's caller.
			return await GetListOnlyIfConnected<Vue_CHAT_List>(ApiItemName + "/Of/Ticket/" + identifiant.GetValueOrDefault(), this);
		}
		/// <summary>
		/// Every method from here down follows this pattern: item?.Identifiant ?? 0 supplies the
		/// id, so a null item does not throw here and yields ".../Of/Entreprise/0", and the item
		/// itself is also passed to GetListOnlyIfConnectedAndItemNotNull. An Entreprise with
		/// Identifiant 5 gives ApiItemName + "/Of/Entreprise/5".
		/// </summary>
		public async Task<IEnumerable<Vue_CHAT_List>> GetChatsOfEntrepriseAsync(Entreprise item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_CHAT_List>(ApiItemName + "/Of/Entreprise/" + (item?.Identifiant ?? 0), item, this);
		}
		/// <summary>
		/// The segment "Personne" is a literal string, not derived from the parameter type, so
		/// renaming the Personne type leaves the route unchanged.
		/// </summary>
		public async Task<IEnumerable<Vue_CHAT_List>> GetChatsOfPersonneAsync(Personne item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_CHAT_List>(ApiItemName + "/Of/Personne/" + (item?.Identifiant ?? 0), item, this);
		}
		public async Task<IEnumerable<Vue_CHAT_List>> GetChatsOfSuivi_CommercialAsync(Suivi_Commercial item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_CHAT_List>(ApiItemName + "/Of/Suivi_Commercial/" + (item?.Identifiant ?? 0), item, this);
		}
		public async Task<IEnumerable<Vue_CHAT_List>> GetChatsOfContratAsync(Contrat item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_CHAT_List>(ApiItemName + "/Of/Contrat/" + (item?.Identifiant ?? 0), item, this);
		}
		/// <summary>
		/// Traced example: a Commande with Identifiant 42 gives ApiItemName + "/Of/Commande/42".
		/// </summary>
		public async Task<IEnumerable<Vue_CHAT_List>> GetChatsOfCommandeAsync(Commande item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_CHAT_List>(ApiItemName + "/Of/Commande/" + (item?.Identifiant ?? 0), item, this);
		}
		public async Task<IEnumerable<Vue_CHAT_List>> GetChatsOfExpedition_FournisseurAsync(Expedition_Fournisseur item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_CHAT_List>(ApiItemName + "/Of/Expedition_Fournisseur/" + (item?.Identifiant ?? 0), item, this);
		}
		public async Task<IEnumerable<Vue_CHAT_List>> GetChatsOfFactureAsync(Facture item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_CHAT_List>(ApiItemName + "/Of/Facture/" + (item?.Identifiant ?? 0), item, this);
		}
		/// <summary>
		/// Avoir has its own segment, separate from Facture above, so equal ids for the two types
		/// still produce different routes.
		/// </summary>
		public async Task<IEnumerable<Vue_CHAT_List>> GetChatsOfAvoirAsync(Avoir item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_CHAT_List>(ApiItemName + "/Of/Avoir/" + (item?.Identifiant ?? 0), item, this);
		}
		public async Task<IEnumerable<Vue_CHAT_List>> GetChatsOfConteneurAsync(Conteneur item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_CHAT_List>(ApiItemName + "/Of/Conteneur/" + (item?.Identifiant ?? 0), item, this);
		}
		public async Task<IEnumerable<Vue_CHAT_List>> GetChatsOfPromoAsync(Promo item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_CHAT_List>(ApiItemName + "/Of/Promo/" + (item?.Identifiant ?? 0), item, this);
		}
		public async Task<IEnumerable<Vue_CHAT_List>> GetChatsOfCPVAsync(CPV item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_CHAT_List>(ApiItemName + "/Of/CPV/" + (item?.Identifiant ?? 0), item, this);
		}
		public async Task<IEnumerable<Vue_CHAT_List>> GetChatsOfRFAAsync(RFA item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_CHAT_List>(ApiItemName + "/Of/RFA/" + (item?.Identifiant ?? 0), item, this);
		}
		public async Task<IEnumerable<Vue_CHAT_List>> GetChatsOfContrat_DateAsync(Contrat_Date item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_CHAT_List>(ApiItemName + "/Of/Contrat_Date/" + (item?.Identifiant ?? 0), item, this);
		}
		/// <summary>
		/// A Budget whose Identifiant is 0 and a null Budget build the same route,
		/// ".../Of/Budget/0"; only the item argument passed alongside it tells the two cases apart.
		/// </summary>
		public async Task<IEnumerable<Vue_CHAT_List>> GetChatsOfBudgetAsync(Budget item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_CHAT_List>(ApiItemName + "/Of/Budget/" + (item?.Identifiant ?? 0), item, this);
		}
		public async Task<IEnumerable<Vue_CHAT_List>> GetChatsOfCongeAsync(Conge item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_CHAT_List>(ApiItemName + "/Of/Conge/" + (item?.Identifiant ?? 0), item, this);
		}
		public async Task<IEnumerable<Vue_CHAT_List>> GetChatsOfOrdre_TransportAsync(Ordre_Transport item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_CHAT_List>(ApiItemName + "/Of/Ordre_Transport/" + (item?.Identifiant ?? 0), item, this);
		}
		public async Task<IEnumerable<Vue_CHAT_List>> GetChatsOfTarif_TransportAsync(Tarif_Transport item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_CHAT_List>(ApiItemName + "/Of/Tarif_Transport/" + (item?.Identifiant ?? 0), item, this);
		}
		public async Task<IEnumerable<Vue_CHAT_List>> GetChatsOfArticleAsync(Article item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_CHAT_List>(ApiItemName + "/Of/Article/" + (item?.Identifiant ?? 0), item, this);
		}
		public async Task<IEnumerable<Vue_CHAT_List>> GetChatsOfPaletteAsync(Palette item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_CHAT_List>(ApiItemName + "/Of/Palette/" + (item?.Identifiant ?? 0), item, this);
		}
		public async Task<IEnumerable<Vue_CHAT_List>> GetChatsOfLotAsync(Lot item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_CHAT_List>(ApiItemName + "/Of/Lot/" + (item?.Identifiant ?? 0), item, this);
		}
		public async Task<IEnumerable<Vue_CHAT_List>> GetChatsOfReclamationAsync(Reclamation item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_CHAT_List>(ApiItemName + "/Of/Reclamation/" + (item?.Identifiant ?? 0), item, this);
		}
		/// <summary>
		/// "Generation_Factures" is a segment distinct from "Facture", so the two methods are not
		/// interchangeable even though their names overlap.
		/// </summary>
		public async Task<IEnumerable<Vue_CHAT_List>> GetChatsOfGeneration_FacturesAsync(Generation_Factures item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_CHAT_List>(ApiItemName + "/Of/Generation_Factures/" + (item?.Identifiant ?? 0), item, this);
		}
		public async Task<IEnumerable<Vue_CHAT_List>> GetChatsOfBulletin_AnalyseAsync(Bulletin_Analyse item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_CHAT_List>(ApiItemName + "/Of/Bulletin_Analyse/" + (item?.Identifiant ?? 0), item, this);
		}
		public async Task<IEnumerable<Vue_CHAT_List>> GetChatsOfPlan_ControleAsync(Plan_Controle item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_CHAT_List>(ApiItemName + "/Of/Plan_Controle/" + (item?.Identifiant ?? 0), item, this);
		}
		public async Task<IEnumerable<Vue_CHAT_List>> GetChatsOfVeille_SanitaireAsync(Veille_Sanitaire item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_CHAT_List>(ApiItemName + "/Of/Veille_Sanitaire/" + (item?.Identifiant ?? 0), item, this);
		}
		public async Task<IEnumerable<Vue_CHAT_List>> GetChatsOfAmelioration_ContinueAsync(Amelioration_Continue item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_CHAT_List>(ApiItemName + "/Of/Amelioration_Continue/" + (item?.Identifiant ?? 0), item, this);
		}
		public async Task<IEnumerable<Vue_CHAT_List>> GetChatsOfEnveloppe_DollarAsync(Enveloppe_Dollar item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_CHAT_List>(ApiItemName + "/Of/Enveloppe_Dollar/" + (item?.Identifiant ?? 0), item, this);
		}
		/// <summary>
		/// The Dollar-suffixed types (Enveloppe_Dollar, Reservation_Dollar, Option_Dollar) each get
		/// their own literal segment; none shares a route with another.
		/// </summary>
		public async Task<IEnumerable<Vue_CHAT_List>> GetChatsOfReservation_DollarAsync(Reservation_Dollar item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_CHAT_List>(ApiItemName + "/Of/Reservation_Dollar/" + (item?.Identifiant ?? 0), item, this);
		}
		public async Task<IEnumerable<Vue_CHAT_List>> GetChatsOfDeblocage_Financier_EnveloppeAsync(Deblocage_Financier_Enveloppe item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_CHAT_List>(ApiItemName + "/Of/Deblocage_Financier_Enveloppe/" + (item?.Identifiant ?? 0), item, this);
		}
		public async Task<IEnumerable<Vue_CHAT_List>> GetChatsOfRistourne_FournisseurAsync(Ristourne_Fournisseur item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_CHAT_List>(ApiItemName + "/Of/Ristourne_Fournisseur/" + (item?.Identifiant ?? 0), item, this);
		}
		public async Task<IEnumerable<Vue_CHAT_List>> GetChatsOfFormationAsync(Formation item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_CHAT_List>(ApiItemName + "/Of/Formation/" + (item?.Identifiant ?? 0), item, this);
		}

		/// <summary>
		/// Palette_Reservation uses a segment distinct from Palette, so equal ids still yield
		/// different routes.
		/// </summary>
		public async Task<IEnumerable<Vue_CHAT_List>> GetChatsOfPalette_ReservationAsync(Palette_Reservation item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_CHAT_List>(ApiItemName + "/Of/Palette_Reservation/" + (item?.Identifiant ?? 0), item, this);
		}

		public async Task<IEnumerable<Vue_CHAT_List>> GetChatsOfVisite_PrestataireAsync(Visite_Prestataire item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_CHAT_List>(ApiItemName + "/Of/Visite_Prestataire/" + (item?.Identifiant ?? 0), item, this);
		}
		public async Task<IEnumerable<Vue_CHAT_List>> GetChatsOfContrat_PrestataireAsync(Contrat_Prestataire item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_CHAT_List>(ApiItemName + "/Of/Contrat_Prestataire/" + (item?.Identifiant ?? 0), item, this);
		}
		public async Task<IEnumerable<Vue_CHAT_List>> GetChatsOfComAchatAsync(ComAchat item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_CHAT_List>(ApiItemName + "/Of/ComAchat/" + (item?.Identifiant ?? 0), item, this);
		}
		public async Task<IEnumerable<Vue_CHAT_List>> GetChatsOfMateriel_EntrepriseAsync(Materiel_Entreprise item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_CHAT_List>(ApiItemName + "/Of/Materiel_Entreprise/" + (item?.Identifiant ?? 0), item, this);
		}
		/// <summary>
		/// Same entity pattern: a Reservation_Campagne with Identifiant 3 gives ApiItemName +
		/// "/Of/Reservation_Campagne/3".
		/// </summary>
		public async Task<IEnumerable<Vue_CHAT_List>> GetChatsOfReservation_CampagneAsync(Reservation_Campagne item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_CHAT_List>(ApiItemName + "/Of/Reservation_Campagne/" + (item?.Identifiant ?? 0), item, this);
		}
		public async Task<IEnumerable<Vue_CHAT_List>> GetChatsOfValidation_EtiquetteAsync(Validation_Etiquette item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_CHAT_List>(ApiItemName + "/Of/Validation_Etiquette/" + (item?.Identifiant ?? 0), item, this);
		}
		public async Task<IEnumerable<Vue_CHAT_List>> GetChatsOfAbonnementAsync(Abonnement item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_CHAT_List>(ApiItemName + "/Of/Abonnement/" + (item?.Identifiant ?? 0), item, this);
		}
		public async Task<IEnumerable<Vue_CHAT_List>> GetChatsOfReservation_QuantiteAsync(Reservation_Quantite item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_CHAT_List>(ApiItemName + "/Of/Reservation_Quantite/" + (item?.Identifiant ?? 0), item, this);
		}
		public async Task<IEnumerable<Vue_CHAT_List>> GetChatsOfSuivi_EtiquetteAsync(Suivi_Etiquette item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_CHAT_List>(ApiItemName + "/Of/Suivi_Etiquette/" + (item?.Identifiant ?? 0), item, this);
		}
		public async Task<IEnumerable<Vue_CHAT_List>> GetChatsOfOption_DollarAsync(Option_Dollar item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_CHAT_List>(ApiItemName + "/Of/Option_Dollar/" + (item?.Identifiant ?? 0), item, this);
		}
		/// <summary>
		/// The method is declared as GetChatsOPoint_Proprete_Entrepot, while its route segment
		/// reads "Point_Proprete_Entrepot"; callers must use the name exactly as declared.
		/// </summary>
		public async Task<IEnumerable<Vue_CHAT_List>> GetChatsOPoint_Proprete_EntrepotAsync(Point_Proprete_Entrepot item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_CHAT_List>(ApiItemName + "/Of/Point_Proprete_Entrepot/" + (item?.Identifiant ?? 0), item, this);
		}
		public async Task<IEnumerable<Vue_CHAT_List>> GetChatsOfPromo_Fournisseur_CascadeAsync(Promo_Fournisseur_Cascade item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_CHAT_List>(ApiItemName + "/Of/Promo_Fournisseur_Cascade/" + (item?.Identifiant ?? 0), item, this);
		}
		public async Task<IEnumerable<Vue_CHAT_List>> GetChatsOfVeille_ReglementaireAsync(Veille_Reglementaire item)
		{
			// To support another parent type, copy this pattern with a new parameter type and a
			// new literal segment, because no shared table maps types to segments.
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_CHAT_List>(ApiItemName + "/Of/Veille_Reglementaire/" + (item?.Identifiant ?? 0), item, this);
		}
	}
}
