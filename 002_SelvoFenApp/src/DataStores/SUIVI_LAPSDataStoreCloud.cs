/*
 * Fetches lists of Vue_SUIVI_LAPS_List rows from a cloud API, each list filtered by one parent
 * record, on top of the generic BaseDataStoreCloud for SUIVI_LAPS. Every public method builds a
 * relative route of the form ApiItemName/Of/<Parent>/<id> from the inherited ApiItemName and the
 * parent's identifier, then awaits a static helper on BaseDataStoreCloud with that route and this
 * store instance. One method takes a bare nullable id and calls GetListOnlyIfConnected. All the
 * others take a parent entity and call GetListOnlyIfConnectedAndItemNotNull, which also receives
 * the entity itself. The methods keep no state of their own, so they can be called in any order.
 */
namespace SelvoFen.App.DataStores
{
    using SelvoFen.Entities;
    using SelvoFen.Entities_Lists;

    /// <summary>
    /// Closes the generic base over SUIVI_LAPS as the record type and Vue_SUIVI_LAPS_List as the
    /// list row type. Every helper call below is typed to Vue_SUIVI_LAPS_List, so these queries
    /// return the list view rows, not full SUIVI_LAPS records.
    /// </summary>
    public class SUIVI_LAPSDataStoreCloud
        : BaseDataStoreCloud<SUIVI_LAPS, Vue_SUIVI_LAPS_List>
    {
        /// <summary>
        /// Hands the base constructor the literal SUIVI_LAPSs and a function that reads Identifiant
        /// from a SUIVI_LAPS record. The class adds nothing else at construction, so whatever the
        /// base does with these two arguments applies unchanged to this store.
        /// </summary>
        public SUIVI_LAPSDataStoreCloud() : base("SUIVI_LAPSs", item => item.Identifiant)
        {
        }

        /// <summary>
        /// Unlike the other methods, this one takes a raw long? rather than an entity and calls
        /// GetListOnlyIfConnected, so no item is handed to the helper for a null check. A null
        /// identifiant is not rejected here; GetValueOrDefault turns it into 0, giving the route
        /// ApiItemName/Of/Ticket/0, and a value of 17 gives ApiItemName/Of/Ticket/17.
        /// </summary>
        public async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<Vue_SUIVI_LAPS_List>> GetSUIVI_LAPSsOfTicketAsync(long? identifiant) => await BaseDataStoreCloud.GetListOnlyIfConnected<Vue_SUIVI_LAPS_List>($"{ApiItemName}/Of/Ticket/{identifiant.GetValueOrDefault()}", this);
        /// <summary>
        /// Pattern shared by every method from here to the end: the entity's Identifiant is written
        /// into the route, and the entity is also passed to GetListOnlyIfConnectedAndItemNotNull. A
        /// null entity puts 0 in the route through item?.Identifiant ?? 0, so building the string
        /// never throws, and the helper receives the null item. An Entreprise with Identifiant 42
        /// yields ApiItemName/Of/Entreprise/42.
        /// </summary>
        public async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<Vue_SUIVI_LAPS_List>> GetSUIVI_LAPSsOfEntrepriseAsync(Entreprise item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_SUIVI_LAPS_List>($"{ApiItemName}/Of/Entreprise/{item?.Identifiant ?? 0}", item, this);
        public async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<Vue_SUIVI_LAPS_List>> GetSUIVI_LAPSsOfPersonneAsync(Personne item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_SUIVI_LAPS_List>($"{ApiItemName}/Of/Personne/{item?.Identifiant ?? 0}", item, this);
        public async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<Vue_SUIVI_LAPS_List>> GetSUIVI_LAPSsOfSuivi_CommercialAsync(Suivi_Commercial item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_SUIVI_LAPS_List>($"{ApiItemName}/Of/Suivi_Commercial/{item?.Identifiant ?? 0}", item, this);
        public async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<Vue_SUIVI_LAPS_List>> GetSUIVI_LAPSsOfContratAsync(Contrat item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_SUIVI_LAPS_List>($"{ApiItemName}/Of/Contrat/{item?.Identifiant ?? 0}", item, this);
        public async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<Vue_SUIVI_LAPS_List>> GetSUIVI_LAPSsOfCommandeAsync(Commande item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_SUIVI_LAPS_List>($"{ApiItemName}/Of/Commande/{item?.Identifiant ?? 0}", item, this);
        public async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<Vue_SUIVI_LAPS_List>> GetSUIVI_LAPSsOfExpedition_FournisseurAsync(Expedition_Fournisseur item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_SUIVI_LAPS_List>($"{ApiItemName}/Of/Expedition_Fournisseur/{item?.Identifiant ?? 0}", item, this);
        /// <summary>
        /// The segment text is part of the address sent, so renaming the method is harmless, but
        /// editing the literal Facture in the string changes which route is called. A Facture with
        /// Identifiant 9 gives ApiItemName/Of/Facture/9.
        /// </summary>
        public async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<Vue_SUIVI_LAPS_List>> GetSUIVI_LAPSsOfFactureAsync(Facture item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_SUIVI_LAPS_List>($"{ApiItemName}/Of/Facture/{item?.Identifiant ?? 0}", item, this);
        public async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<Vue_SUIVI_LAPS_List>> GetSUIVI_LAPSsOfAvoirAsync(Avoir item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_SUIVI_LAPS_List>($"{ApiItemName}/Of/Avoir/{item?.Identifiant ?? 0}", item, this);
        public async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<Vue_SUIVI_LAPS_List>> GetSUIVI_LAPSsOfConteneurAsync(Conteneur item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_SUIVI_LAPS_List>($"{ApiItemName}/Of/Conteneur/{item?.Identifiant ?? 0}", item, this);
        public async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<Vue_SUIVI_LAPS_List>> GetSUIVI_LAPSsOfPromoAsync(Promo item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_SUIVI_LAPS_List>($"{ApiItemName}/Of/Promo/{item?.Identifiant ?? 0}", item, this);
        public async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<Vue_SUIVI_LAPS_List>> GetSUIVI_LAPSsOfCPVAsync(CPV item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_SUIVI_LAPS_List>($"{ApiItemName}/Of/CPV/{item?.Identifiant ?? 0}", item, this);
        public async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<Vue_SUIVI_LAPS_List>> GetSUIVI_LAPSsOfRFAAsync(RFA item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_SUIVI_LAPS_List>($"{ApiItemName}/Of/RFA/{item?.Identifiant ?? 0}", item, this);
        /// <summary>
        /// Contrat_Date keeps its underscore in the route segment. The string is interpolated as
        /// written, with no escaping or case change, so the segment must match the expected route
        /// exactly.
        /// </summary>
        public async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<Vue_SUIVI_LAPS_List>> GetSUIVI_LAPSsOfContrat_DateAsync(Contrat_Date item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_SUIVI_LAPS_List>($"{ApiItemName}/Of/Contrat_Date/{item?.Identifiant ?? 0}", item, this);
        public async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<Vue_SUIVI_LAPS_List>> GetSUIVI_LAPSsOfBudgetAsync(Budget item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_SUIVI_LAPS_List>($"{ApiItemName}/Of/Budget/{item?.Identifiant ?? 0}", item, this);
        public async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<Vue_SUIVI_LAPS_List>> GetSUIVI_LAPSsOfCongeAsync(Conge item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_SUIVI_LAPS_List>($"{ApiItemName}/Of/Conge/{item?.Identifiant ?? 0}", item, this);
        public async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<Vue_SUIVI_LAPS_List>> GetSUIVI_LAPSsOfOrdre_TransportAsync(Ordre_Transport item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_SUIVI_LAPS_List>($"{ApiItemName}/Of/Ordre_Transport/{item?.Identifiant ?? 0}", item, this);
        /// <summary>
        /// In every method of this class the route segment equals the suffix of the method name
        /// after GetSUIVI_LAPSsOf, not necessarily the parameter's type name. The three Reclamation
        /// methods below are the only places where those two names differ.
        /// </summary>
        public async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<Vue_SUIVI_LAPS_List>> GetSUIVI_LAPSsOfTarif_TransportAsync(Tarif_Transport item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_SUIVI_LAPS_List>($"{ApiItemName}/Of/Tarif_Transport/{item?.Identifiant ?? 0}", item, this);
        public async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<Vue_SUIVI_LAPS_List>> GetSUIVI_LAPSsOfArticleAsync(Article item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_SUIVI_LAPS_List>($"{ApiItemName}/Of/Article/{item?.Identifiant ?? 0}", item, this);
        public async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<Vue_SUIVI_LAPS_List>> GetSUIVI_LAPSsOfPaletteAsync(Palette item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_SUIVI_LAPS_List>($"{ApiItemName}/Of/Palette/{item?.Identifiant ?? 0}", item, this);
        public async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<Vue_SUIVI_LAPS_List>> GetSUIVI_LAPSsOfLotAsync(Lot item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_SUIVI_LAPS_List>($"{ApiItemName}/Of/Lot/{item?.Identifiant ?? 0}", item, this);
        /// <summary>
        /// The parameter type is Reclamation, the same as in the next two methods; only the route
        /// segment Reclamation_Fournisseur tells them apart. The caller must pick the method that
        /// matches the role of the Reclamation; calling this one with a client or carrier
        /// Reclamation still sends its Identifiant to the Fournisseur route.
        /// </summary>
        public async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<Vue_SUIVI_LAPS_List>> GetSUIVI_LAPSsOfReclamation_FournisseurAsync(Reclamation item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_SUIVI_LAPS_List>($"{ApiItemName}/Of/Reclamation_Fournisseur/{item?.Identifiant ?? 0}", item, this);
        /// <summary>
        /// Same Reclamation type and same null handling as the method above; only the segment
        /// changes to Reclamation_Client. For a Reclamation with Identifiant 5 this gives
        /// ApiItemName/Of/Reclamation_Client/5, while the method above gives
        /// ApiItemName/Of/Reclamation_Fournisseur/5 for the same object.
        /// </summary>
        public async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<Vue_SUIVI_LAPS_List>> GetSUIVI_LAPSsOfReclamation_ClientAsync(Reclamation item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_SUIVI_LAPS_List>($"{ApiItemName}/Of/Reclamation_Client/{item?.Identifiant ?? 0}", item, this);
        /// <summary>
        /// Third route for the Reclamation type, segment Reclamation_Transporteur. A null item
        /// yields ApiItemName/Of/Reclamation_Transporteur/0, as in the other two.
        /// </summary>
        public async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<Vue_SUIVI_LAPS_List>> GetSUIVI_LAPSsOfReclamation_TransporteurAsync(Reclamation item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_SUIVI_LAPS_List>($"{ApiItemName}/Of/Reclamation_Transporteur/{item?.Identifiant ?? 0}", item, this);
        public async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<Vue_SUIVI_LAPS_List>> GetSUIVI_LAPSsOfBulletin_AnalyseAsync(Bulletin_Analyse item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_SUIVI_LAPS_List>($"{ApiItemName}/Of/Bulletin_Analyse/{item?.Identifiant ?? 0}", item, this);
        public async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<Vue_SUIVI_LAPS_List>> GetSUIVI_LAPSsOfPlan_ControleAsync(Plan_Controle item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_SUIVI_LAPS_List>($"{ApiItemName}/Of/Plan_Controle/{item?.Identifiant ?? 0}", item, this);
        public async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<Vue_SUIVI_LAPS_List>> GetSUIVI_LAPSsOfVeille_SanitaireAsync(Veille_Sanitaire item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_SUIVI_LAPS_List>($"{ApiItemName}/Of/Veille_Sanitaire/{item?.Identifiant ?? 0}", item, this);
        public async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<Vue_SUIVI_LAPS_List>> GetSUIVI_LAPSsOfAmelioration_ContinueAsync(Amelioration_Continue item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_SUIVI_LAPS_List>($"{ApiItemName}/Of/Amelioration_Continue/{item?.Identifiant ?? 0}", item, this);
        /// <summary>
        /// Like the rest, this method only builds the route and forwards it; any filtering,
        /// connectivity check or conversion of the response happens inside the BaseDataStoreCloud
        /// helper.
        /// </summary>
        public async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<Vue_SUIVI_LAPS_List>> GetSUIVI_LAPSsOfEnveloppe_DollarAsync(Enveloppe_Dollar item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_SUIVI_LAPS_List>($"{ApiItemName}/Of/Enveloppe_Dollar/{item?.Identifiant ?? 0}", item, this);
        public async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<Vue_SUIVI_LAPS_List>> GetSUIVI_LAPSsOfReservation_DollarAsync(Reservation_Dollar item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_SUIVI_LAPS_List>($"{ApiItemName}/Of/Reservation_Dollar/{item?.Identifiant ?? 0}", item, this);
        public async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<Vue_SUIVI_LAPS_List>> GetSUIVI_LAPSsOfDeblocage_Financier_EnveloppeAsync(Deblocage_Financier_Enveloppe item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_SUIVI_LAPS_List>($"{ApiItemName}/Of/Deblocage_Financier_Enveloppe/{item?.Identifiant ?? 0}", item, this);
        public async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<Vue_SUIVI_LAPS_List>> GetSUIVI_LAPSsOfRistourne_FournisseurAsync(Ristourne_Fournisseur item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_SUIVI_LAPS_List>($"{ApiItemName}/Of/Ristourne_Fournisseur/{item?.Identifiant ?? 0}", item, this);
        public async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<Vue_SUIVI_LAPS_List>> GetSUIVI_LAPSsOfRelanceAsync(Relance item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_SUIVI_LAPS_List>($"{ApiItemName}/Of/Relance/{item?.Identifiant ?? 0}", item, this);
        public async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<Vue_SUIVI_LAPS_List>> GetSUIVI_LAPSsOfFormationAsync(Formation item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_SUIVI_LAPS_List>($"{ApiItemName}/Of/Formation/{item?.Identifiant ?? 0}", item, this);
        /// <summary>
        /// Each method awaits the helper and returns its result unchanged. An exception thrown by
        /// the helper surfaces to whoever awaits this method's task.
        /// </summary>
        public async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<Vue_SUIVI_LAPS_List>> GetSUIVI_LAPSsOfMailToSendAsync(MailToSend item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_SUIVI_LAPS_List>($"{ApiItemName}/Of/MailToSend/{item?.Identifiant ?? 0}", item, this);
        public async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<Vue_SUIVI_LAPS_List>> GetSUIVI_LAPSsOfSuivi_EtiquetteAsync(Suivi_Etiquette item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_SUIVI_LAPS_List>($"{ApiItemName}/Of/Suivi_Etiquette/{item?.Identifiant ?? 0}", item, this);
        public async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<Vue_SUIVI_LAPS_List>> GetSUIVI_LAPSsOfPoint_Proprete_EntrepotAsync(Point_Proprete_Entrepot item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_SUIVI_LAPS_List>($"{ApiItemName}/Of/Point_Proprete_Entrepot/{item?.Identifiant ?? 0}", item, this);
        public async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<Vue_SUIVI_LAPS_List>> GetSUIVI_LAPSsOfEntreprise_EvaluationAsync(Entreprise_Evaluation item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_SUIVI_LAPS_List>($"{ApiItemName}/Of/Entreprise_Evaluation/{item?.Identifiant ?? 0}", item, this);
        /// <summary>
        /// To add another parent type, copy one of these lines and change the parameter type and
        /// the route segment together. The helper call, the null fallback to 0 and the this
        /// argument stay the same in every method.
        /// </summary>
        public async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<Vue_SUIVI_LAPS_List>> GetSUIVI_LAPSsOfVeille_ReglementaireAsync(Veille_Reglementaire item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_SUIVI_LAPS_List>($"{ApiItemName}/Of/Veille_Reglementaire/{item?.Identifiant ?? 0}", item, this);
    }
}
