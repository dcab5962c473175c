/*
 * Fetches FILE_LAPS data by building route strings that start with the inherited ApiItemName and
 * handing them to generic helpers of BaseDataStoreCloud, with the store itself as the last
 * argument. One method asks for a byte array under a GetContent route. Each of the others asks for
 * a list of Vue_FILE_LAPS_List rows under an Of/<parent type>/<id> route, one method per parent
 * type. Every method only builds its route, awaits the helper and returns the result, so behaviour
 * when offline or on failure is decided by the helpers, and this class keeps no state of its own.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    /// <summary>
    /// The list methods pass Vue_FILE_LAPS_List, the base's second type argument, explicitly as the
    /// helper's type argument, while GetContentAsync asks for byte[] instead.
    /// </summary>
    public class FILE_LAPSDataStoreCloud : BaseDataStoreCloud<FILE_LAPS, Vue_FILE_LAPS_List>
    {

        /// <summary>
        /// Takes no arguments and only forwards the string "FILE_LAPSs" and a selector reading
        /// Identifiant from a FILE_LAPS to the base constructor; any use of the two lies in the
        /// base class.
        /// </summary>
        public FILE_LAPSDataStoreCloud() : base("FILE_LAPSs", x => x.Identifiant)
        {
        }
        
        /// <summary>
        /// GetValueOrDefault turns a null identifiant into 0, so identifiant 42 builds
        /// {ApiItemName}/GetContent/42 and null builds {ApiItemName}/GetContent/0. The helper's
        /// second argument is the nullable identifiant itself, not the substituted 0.
        /// </summary>
        public async Task<byte[]> GetContentAsync(long? identifiant)
        {
            // The route string is built before the helper runs, so a null id must not throw at
            // this point; GetValueOrDefault avoids reading Value from a null.
            return await GetItemOnlyIfConnectedAndItemNotNull<byte[]>($"{ApiItemName}/GetContent/{identifiant.GetValueOrDefault()}", identifiant, this);
        }
        
        /// <summary>
        /// Unlike the other list methods, this one takes a raw id rather than a Ticket entity and
        /// calls GetListOnlyIfConnected, which gets no item argument. A null id therefore yields
        /// {ApiItemName}/Of/Ticket/0 and nothing else is passed to the helper.
        /// </summary>
        public async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFILE_LAPSsOfTicketAsync(long? identifiant)
        {
            return await GetListOnlyIfConnected<Vue_FILE_LAPS_List>($"{ApiItemName}/Of/Ticket/{identifiant.GetValueOrDefault()}", this);
        }
        
        /// <summary>
        /// Every Of/ method from here to the end follows this shape: the parent's Identifiant goes
        /// into the route, and the parent object itself goes to the helper as its second argument.
        /// For an Entreprise with Identifiant 15 the route is {ApiItemName}/Of/Entreprise/15.
        /// </summary>
        public async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFILE_LAPSsOfEntrepriseAsync(Entreprise item)
        {
            // The ?. operator is needed because the interpolated string is evaluated before the
            // helper is called; without it a null item would throw NullReferenceException here.
            // With a null item the route ends in /0, and null is what the helper receives as its
            // item.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_FILE_LAPS_List>($"{ApiItemName}/Of/Entreprise/{item?.Identifiant ?? 0}", item, this);
        }
        
        public async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFILE_LAPSsOfPersonneAsync(Personne item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_FILE_LAPS_List>($"{ApiItemName}/Of/Personne/{item?.Identifiant ?? 0}", item, this);
        }
        
        public async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFILE_LAPSsOfSuivi_CommercialAsync(Suivi_Commercial item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_FILE_LAPS_List>($"{ApiItemName}/Of/Suivi_Commercial/{item?.Identifiant ?? 0}", item, this);
        }
        
        /// <summary>
        /// Contrat is its own literal segment, separate from Contrat_Date and Contrat_Prestataire
        /// further down. Because each segment is plain text, renaming the parent type in C# leaves
        /// the route unchanged.
        /// </summary>
        public async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFILE_LAPSsOfContratAsync(Contrat item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_FILE_LAPS_List>($"{ApiItemName}/Of/Contrat/{item?.Identifiant ?? 0}", item, this);
        }
        
        public async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFILE_LAPSsOfCommandeAsync(Commande item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_FILE_LAPS_List>($"{ApiItemName}/Of/Commande/{item?.Identifiant ?? 0}", item, this);
        }
        
        public async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFILE_LAPSsOfExpedition_FournisseurAsync(Expedition_Fournisseur item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_FILE_LAPS_List>($"{ApiItemName}/Of/Expedition_Fournisseur/{item?.Identifiant ?? 0}", item, this);
        }
        
        public async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFILE_LAPSsOfFactureAsync(Facture item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_FILE_LAPS_List>($"{ApiItemName}/Of/Facture/{item?.Identifiant ?? 0}", item, this);
        }
        
        public async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFILE_LAPSsOfAvoirAsync(Avoir item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_FILE_LAPS_List>($"{ApiItemName}/Of/Avoir/{item?.Identifiant ?? 0}", item, this);
        }
        
        public async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFILE_LAPSsOfConteneurAsync(Conteneur item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_FILE_LAPS_List>($"{ApiItemName}/Of/Conteneur/{item?.Identifiant ?? 0}", item, this);
        }
        
        public async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFILE_LAPSsOfPromoAsync(Promo item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_FILE_LAPS_List>($"{ApiItemName}/Of/Promo/{item?.Identifiant ?? 0}", item, this);
        }

        /// <summary>
        /// Segments are copied into the string as written, casing included, so a CPV with
        /// Identifiant 3 gives {ApiItemName}/Of/CPV/3.
        /// </summary>
        public async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFILE_LAPSsOfCPVAsync(CPV item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_FILE_LAPS_List>($"{ApiItemName}/Of/CPV/{item?.Identifiant ?? 0}", item, this);
        }

        public async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFILE_LAPSsOfRFAAsync(RFA item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_FILE_LAPS_List>($"{ApiItemName}/Of/RFA/{item?.Identifiant ?? 0}", item, this);
        }

        /// <summary>
        /// Underscores stay in the segment, so Identifiant 7 gives {ApiItemName}/Of/Contrat_Date/7.
        /// </summary>
        public async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFILE_LAPSsOfContrat_DateAsync(Contrat_Date item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_FILE_LAPS_List>($"{ApiItemName}/Of/Contrat_Date/{item?.Identifiant ?? 0}", item, this);
        }

        public async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFILE_LAPSsOfBudgetAsync(Budget item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_FILE_LAPS_List>($"{ApiItemName}/Of/Budget/{item?.Identifiant ?? 0}", item, this);
        }

        public async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFILE_LAPSsOfCongeAsync(Conge item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_FILE_LAPS_List>($"{ApiItemName}/Of/Conge/{item?.Identifiant ?? 0}", item, this);
        }

        public async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFILE_LAPSsOfOrdre_TransportAsync(Ordre_Transport item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_FILE_LAPS_List>($"{ApiItemName}/Of/Ordre_Transport/{item?.Identifiant ?? 0}", item, this);
        }

        public async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFILE_LAPSsOfTarif_TransportAsync(Tarif_Transport item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_FILE_LAPS_List>($"{ApiItemName}/Of/Tarif_Transport/{item?.Identifiant ?? 0}", item, this);
        }

        public async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFILE_LAPSsOfArticleAsync(Article item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_FILE_LAPS_List>($"{ApiItemName}/Of/Article/{item?.Identifiant ?? 0}", item, this);
        }

        public async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFILE_LAPSsOfPaletteAsync(Palette item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_FILE_LAPS_List>($"{ApiItemName}/Of/Palette/{item?.Identifiant ?? 0}", item, this);
        }

        public async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFILE_LAPSsOfLotAsync(Lot item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_FILE_LAPS_List>($"{ApiItemName}/Of/Lot/{item?.Identifiant ?? 0}", item, this);
        }

        public async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFILE_LAPSsOfReclamationAsync(Reclamation item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_FILE_LAPS_List>($"{ApiItemName}/Of/Reclamation/{item?.Identifiant ?? 0}", item, this);
        }

        public async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFILE_LAPSsOfBulletin_AnalyseAsync(Bulletin_Analyse item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_FILE_LAPS_List>($"{ApiItemName}/Of/Bulletin_Analyse/{item?.Identifiant ?? 0}", item, this);
        }

        public async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFILE_LAPSsOfPlan_ControleAsync(Plan_Controle item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_FILE_LAPS_List>($"{ApiItemName}/Of/Plan_Controle/{item?.Identifiant ?? 0}", item, this);
        }

        public async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFILE_LAPSsOfVeille_SanitaireAsync(Veille_Sanitaire item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_FILE_LAPS_List>($"{ApiItemName}/Of/Veille_Sanitaire/{item?.Identifiant ?? 0}", item, this);
        }

        public async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFILE_LAPSsOfAmelioration_ContinueAsync(Amelioration_Continue item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_FILE_LAPS_List>($"{ApiItemName}/Of/Amelioration_Continue/{item?.Identifiant ?? 0}", item, this);
        }

        /// <summary>
        /// Each method awaits its helper instead of returning the task directly. An exception
        /// thrown by the helper therefore surfaces when the caller awaits this method.
        /// </summary>
        public async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFILE_LAPSsOfEnveloppe_DollarAsync(Enveloppe_Dollar item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_FILE_LAPS_List>($"{ApiItemName}/Of/Enveloppe_Dollar/{item?.Identifiant ?? 0}", item, this);
        }

        public async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFILE_LAPSsOfReservation_DollarAsync(Reservation_Dollar item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_FILE_LAPS_List>($"{ApiItemName}/Of/Reservation_Dollar/{item?.Identifiant ?? 0}", item, this);
        }

        public async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFILE_LAPSsOfDeblocage_Financier_EnveloppeAsync(Deblocage_Financier_Enveloppe item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_FILE_LAPS_List>($"{ApiItemName}/Of/Deblocage_Financier_Enveloppe/{item?.Identifiant ?? 0}", item, this);
        }

        public async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFILE_LAPSsOfRistourne_FournisseurAsync(Ristourne_Fournisseur item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_FILE_LAPS_List>($"{ApiItemName}/Of/Ristourne_Fournisseur/{item?.Identifiant ?? 0}", item, this);
        }

        public async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFILE_LAPSsOfFormationAsync(Formation item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_FILE_LAPS_List>($"{ApiItemName}/Of/Formation/{item?.Identifiant ?? 0}", item, this);
        }

        public async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFILE_LAPSsOfMateriel_EntrepriseAsync(Materiel_Entreprise item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_FILE_LAPS_List>($"{ApiItemName}/Of/Materiel_Entreprise/{item?.Identifiant ?? 0}", item, this);
        }

        public async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFILE_LAPSsOfVisite_PrestataireAsync(Visite_Prestataire item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_FILE_LAPS_List>($"{ApiItemName}/Of/Visite_Prestataire/{item?.Identifiant ?? 0}", item, this);
        }

        public async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFILE_LAPSsOfContrat_PrestataireAsync(Contrat_Prestataire item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_FILE_LAPS_List>($"{ApiItemName}/Of/Contrat_Prestataire/{item?.Identifiant ?? 0}", item, this);
        }

        /// <summary>
        /// The segment is ComAchat exactly as written, with no underscore, unlike most of the
        /// neighbouring segments.
        /// </summary>
        public async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFILE_LAPSsOfComAchatAsync(ComAchat item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_FILE_LAPS_List>($"{ApiItemName}/Of/ComAchat/{item?.Identifiant ?? 0}", item, this);
        }

        public async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFILE_LAPSsOfValidation_EtiquetteAsync(Validation_Etiquette item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_FILE_LAPS_List>($"{ApiItemName}/Of/Validation_Etiquette/{item?.Identifiant ?? 0}", item, this);
        }

        public async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFILE_LAPSsOfSuivi_EtiquetteAsync(Suivi_Etiquette item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_FILE_LAPS_List>($"{ApiItemName}/Of/Suivi_Etiquette/{item?.Identifiant ?? 0}", item, this);
        }

        public async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFILE_LAPSsOfOption_DollarAsync(Option_Dollar item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_FILE_LAPS_List>($"{ApiItemName}/Of/Option_Dollar/{item?.Identifiant ?? 0}", item, this);
        }

        public async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFILE_LAPSsOfPoint_Proprete_EntrepotAsync(Point_Proprete_Entrepot item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_FILE_LAPS_List>($"{ApiItemName}/Of/Point_Proprete_Entrepot/{item?.Identifiant ?? 0}", item, this);
        }

        public async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFILE_LAPSsOfPromo_Fournisseur_CascadeAsync(Promo_Fournisseur_Cascade item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_FILE_LAPS_List>($"{ApiItemName}/Of/Promo_Fournisseur_Cascade/{item?.Identifiant ?? 0}", item, this);
        }

        /// <summary>
        /// A new parent type is added by copying this shape: a new literal segment, the item's
        /// Identifiant with the ?? 0 fallback, and the item as the second argument, keeping the
        /// helper that accepts an item.
        /// </summary>
        public async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFILE_LAPSsOfVeille_ReglementaireAsync(Veille_Reglementaire item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_FILE_LAPS_List>($"{ApiItemName}/Of/Veille_Reglementaire/{item?.Identifiant ?? 0}", item, this);
        }
    }
}
