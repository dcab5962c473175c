/*
 * Memoizing lookups for a sales-contract edit view model. Each optimize_get_ method checks a
 * private field or dictionary, queries a data store from DataAccessService.Current only when
 * nothing is stored yet, keeps the result and returns the stored value, so repeated calculations
 * over the same contract reuse one load per key. Keys are ids, article ids or (depart, arrivee)
 * pairs. Several queries also read Client, Date_Debut or Date_Fin, but only on the first call.
 * Later changes to those properties do not refresh entries already stored, and nothing shown here
 * clears the caches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ReactiveUI;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using ReactiveUI.Fody.Helpers;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;
using Splat;
using System.Threading.Tasks;
using System.Windows;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Entities_Views;
using SelvoFen.Strings;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
public partial class Contrat_VenteEditItemViewModel : BaseContratEditItemViewModel<Contrat_Vente>
{
    public Action refreshDataGrid;

    /// <summary>
    /// Public lists with no initializer, so they stay null until something outside this file
    /// assigns them.
    /// </summary>
    public List<Vue_Type_Cout_Supplementaire_List> forChildrenToOptimize_ListType_Cout_Supplementaire;
    public List<Vue_Type_FAF_List> forChildrenToOptimize_ListType_FAF;
    public List<Vue_Cout_Supplementaire_List> forChildrenToOptimize_ListContrat_Vente_Contenu_Cout_Supp;
    public List<Vue_Tranche_List> forChildrenToOptimize_ListContrat_Vente_Contenu_Tranche;
    public List<Vue_FAF_List> forChildrenToOptimize_ListContrat_Vente_Contenu_FAF;

    public bool fromTarifGenerator;
    public bool alerte_achat;

    /// <summary>
    /// Keyed by id ?? 0, so a null id and an id of 0 share one entry.
    /// </summary>
    Dictionary<long, Vue_Conditionnement_List> conditionnements_dejaCharges = new Dictionary<long,Vue_Conditionnement_List>();
    public async Task<Vue_Conditionnement_List> optimize_get_Conditionnement( long? id )
    {
            // The null-to-0 mapping applies only to the key. GetViewItemAsync still receives the
            // original nullable id.
            if ( !conditionnements_dejaCharges.ContainsKey( id ?? 0 ) )
            {
                var adresse = await DataAccessService.Current.ConditionnementDataStore.GetViewItemAsync( id );
                conditionnements_dejaCharges.TryToAdd( id ?? 0, adresse );
            }
            // Once a key is present, even with a null value, no further query runs for it.
            return conditionnements_dejaCharges[ id ?? 0 ];
    }
    
    private Vue_Client_List actualClient = null;
    /// <summary>
    /// The cache is a single field, not keyed by client. If Client changes after the first call,
    /// the earlier client is still returned. A null result leaves the field null, so the next call
    /// queries again.
    /// </summary>
    public async Task<Vue_Client_List> optimize_get_actualClient()
    {
        if(actualClient is null)
        {
            var soloclient = await DataAccessService.Current.ClientDataStore.GetViewItemAsync( Client?.Value?.Identifiant );
            actualClient = soloclient;
        }
        return actualClient;
    }
    
    private Vue_Groupe_List groupeADate = null;
    public async Task<Vue_Groupe_List> optimize_get_groupeADate()
    {
        if(groupeADate is null)
        {
            // With no client the id falls back to 0, and with no start date the lookup uses today.
            var groupeEnt = await DataAccessService.Current.GroupeDataStore.GetGroupeOfEntreprise( Client?.Value?.Identifiant ?? 0, Date_Debut.Value ?? DateTime.Today );
            groupeADate = groupeEnt;

        }
        return groupeADate;
    }
    
    private Vue_Client_List actualgroupe = null;
    /// <summary>
    /// Chains through optimize_get_groupeADate. It then loads the group's Entreprise_Groupe from
    /// the client store, passing 0 when no group was found. A null result is requeried on each
    /// call.
    /// </summary>
    public async Task<Vue_Client_List> optimize_get_actualgroupe()
    {
        if(actualgroupe is null)
        {
            var groupeEnt = await optimize_get_groupeADate();
            
            var groupe = await DataAccessService.Current.ClientDataStore.GetViewItemAsync( groupeEnt?.Entreprise_Groupe ?? 0 );
            actualgroupe = groupe;
        }
        return actualgroupe;
    }
    
    private IEnumerable<Vue_Detail_Contrat_Vente_List> detailsDuDernierContrat = null;
    public async Task<IEnumerable<Vue_Detail_Contrat_Vente_List>> optimize_get_detailsDuDernierContrat( string departementclient = null )
    {
        // Requeries whenever the stored sequence is null or empty. Count() enumerates the stored
        // sequence on every call. departementclient is used only when a query runs, so a later
        // call with a different department gets the earlier result if it was non-empty.
        if((detailsDuDernierContrat?.Count() ?? 0) == 0)
        {
            var contrats = await DataAccessService.Current.Contrat_VenteDataStore.GetContrats_VenteWithClientDateFinAsync( Client?.Value?.Identifiant ?? 0 , Date_Fin.Value ?? DateTime.Today, departementclient );
            // Skips the contract being edited and keeps only automatically generated ones, then
            // takes the highest Identifiant. premier is null when no contract qualifies.
            var premier = contrats.Where( x => x.Identifiant != Identifiant.Value && x.IsGeneratedAuto ).OrderByDescending( x => x.Identifiant ).FirstOrDefault();

            // premier may be null here and is passed through as is.
            detailsDuDernierContrat = await DataAccessService.Current.Contrat_VenteDataStore.GetDetails_Contrat_VenteAsync( premier );
        }
        return detailsDuDernierContrat;
    }
    
    /// <summary>
    /// Tuple&lt;string,string&gt; compares by value, so the fresh Tuple built on each lookup finds
    /// an existing entry for the same pair. The bool in the value records whether the first query
    /// returned no rows.
    /// </summary>
    private Dictionary<Tuple<string, string>, Tuple<IEnumerable<Vue_Tarif_Transport_Moyen_Global_List>,bool>> tarifsMoyens = new Dictionary<Tuple<string,string>, Tuple<IEnumerable<Vue_Tarif_Transport_Moyen_Global_List>, bool>>();
    /// <summary>
    /// Loads average transport tariffs for a departure/arrival pair, with one retry when the first
    /// query is empty.
    /// </summary>
    public async Task<Tuple<IEnumerable<Vue_Tarif_Transport_Moyen_Global_List>,bool>> optimize_get_tarifsMoyensTransport(string depart, string arrivee )
    {
        DateTime? datetocheck = Date_Debut?.Value;

        if ( !tarifsMoyens.ContainsKey( new Tuple<string, string>( depart, arrivee ) ) )
        {
            // Query date rule: a null or past Date_Debut becomes today, and a future one is kept.
            // Example: if Date_Debut is three days ago, today is used. If it is null, the
            // comparison is false and ?? gives today.
            var weeks = await DataAccessService.Current.Vue_Tarif_Transport_Moyen_Global_ListDataStore.GetItemsFromDepart_Arrivee( depart, arrivee, datetocheck < DateTime.Today ? DateTime.Today : datetocheck ?? DateTime.Today );
            // Any() is evaluated on the returned sequence, so the store must not return null here.
            bool vttisnull = !weeks.Any();
            if ( vttisnull )
            {
                var datetocheckalt = datetocheck;
                // Retry date: a start date later than 31 December of the current year is pulled
                // back to that 31 December. Example: with today in year Y and Date_Debut in March
                // of Y+1, the retry uses 31 Dec Y. Otherwise the retry uses the same date rule as
                // the first query.
                if ( datetocheckalt > new DateTime( DateTime.Today.Year, 12, 31 ) )
                {
                    // These two assignments only produce 31 December of the current year, and that
                    // value then passes the same clamp at the retry.
                    datetocheckalt = DateTime.Today;
                    datetocheckalt = new DateTime( datetocheckalt.Value.Year, 12, 31 );
                }

                weeks = await DataAccessService.Current.Vue_Tarif_Transport_Moyen_Global_ListDataStore.GetItemsFromDepart_Arrivee( depart, arrivee, datetocheckalt < DateTime.Today ? DateTime.Today : datetocheckalt ?? DateTime.Today );

            }
            
            // vttisnull keeps the outcome of the first query even when the retry found rows, so
            // callers can tell a fallback result from a direct one.
            tarifsMoyens.TryToAdd( new Tuple<string, string>( depart, arrivee ), new Tuple<IEnumerable<Vue_Tarif_Transport_Moyen_Global_List>, bool>( weeks, vttisnull ) );
        }
        return tarifsMoyens[ new Tuple<string, string>( depart, arrivee ) ];
    }
    
    private Dictionary<Tuple<string, string>, Tuple<IEnumerable<Vue_Tarif_Transport_Moyen_Global_List>, bool>> tarifsMoyensAppro = new Dictionary<Tuple<string,string>, Tuple<IEnumerable<Vue_Tarif_Transport_Moyen_Global_List>, bool>>();
    /// <summary>
    /// Same flow as optimize_get_tarifsMoyensTransport, but it calls
    /// GetItemsFromDepart_ArriveeAppro and has its own dictionary, so the two result sets never mix
    /// for the same pair.
    /// </summary>
    public async Task<Tuple<IEnumerable<Vue_Tarif_Transport_Moyen_Global_List>,bool>> optimize_get_tarifsMoyensTransportAppro(string depart, string arrivee )
    {
        DateTime? datetocheck = Date_Debut?.Value;

        if ( !tarifsMoyensAppro.ContainsKey( new Tuple<string, string>( depart, arrivee ) ) )
        {
            var weeks = await DataAccessService.Current.Vue_Tarif_Transport_Moyen_Global_ListDataStore.GetItemsFromDepart_ArriveeAppro( depart, arrivee, datetocheck < DateTime.Today ? DateTime.Today : datetocheck ?? DateTime.Today );
            bool vttisnull = !weeks.Any();
            if ( vttisnull )
            {
                var datetocheckalt = datetocheck;
                if ( datetocheckalt > new DateTime( DateTime.Today.Year, 12, 31 ) )
                {
                    datetocheckalt = DateTime.Today;
                    datetocheckalt = new DateTime( datetocheckalt.Value.Year, 12, 31 );
                }

                weeks = await DataAccessService.Current.Vue_Tarif_Transport_Moyen_Global_ListDataStore.GetItemsFromDepart_ArriveeAppro( depart, arrivee, datetocheckalt < DateTime.Today ? DateTime.Today : datetocheckalt ?? DateTime.Today );

            }
            
            tarifsMoyensAppro.TryToAdd( new Tuple<string, string>( depart, arrivee ), new Tuple<IEnumerable<Vue_Tarif_Transport_Moyen_Global_List>, bool>( weeks, vttisnull ) );
        }
        return tarifsMoyensAppro[ new Tuple<string, string>( depart, arrivee ) ];
    }
    
    private Dictionary<long, IEnumerable<Vue_Tranche_List>> tranchesPourConservationPrixContratsPrecedents = new Dictionary<long, IEnumerable<Vue_Tranche_List>>();
    /// <summary>
    /// Keyed by detail id, with one GetTranchesAsync call per distinct id for the lifetime of this
    /// instance.
    /// </summary>
    public async Task< IEnumerable<Vue_Tranche_List>> optimize_get_tranchesPourConservationPrixContratPrecedent( long idDetail )
    {
        if ( !tranchesPourConservationPrixContratsPrecedents.ContainsKey( idDetail ) )
        {
            var assoc = await DataAccessService.Current.Detail_Contrat_VenteDataStore.GetTranchesAsync( idDetail ) ;
            tranchesPourConservationPrixContratsPrecedents.TryToAdd( idDetail, assoc ) ;
        }
        return tranchesPourConservationPrixContratsPrecedents[ idDetail ];
    }
    
    private Dictionary<long, Vue_Fournisseur_List> fournisseursPourCalculs = new Dictionary<long, Vue_Fournisseur_List>();
    /// <summary>
    /// Same per-id pattern as the other lookups. A null result is also stored, so a missing
    /// supplier is not requeried.
    /// </summary>
    public async Task<Vue_Fournisseur_List> optimize_get_fournisseur( long id )
    {
            if ( !fournisseursPourCalculs.ContainsKey( id ) )
            {
                var adresse = await DataAccessService.Current.FournisseurDataStore.GetViewItemAsync( id );
                fournisseursPourCalculs.TryToAdd( id, adresse );
            }
            return fournisseursPourCalculs[ id ];
    }
    
    private Dictionary<long, Vue_Unite_Vente_List> unitesVentesPourCalculs = new Dictionary<long, Vue_Unite_Vente_List>();
    /// <summary>
    /// Per-id cache of sales units, filled on the first request for each id.
    /// </summary>
    public async Task<Vue_Unite_Vente_List> optimize_get_unitevente( long id )
    {
            if ( !unitesVentesPourCalculs.ContainsKey( id ) )
            {
                var adresse = await DataAccessService.Current.Unite_VenteDataStore.GetViewItemAsync( id );
                unitesVentesPourCalculs.TryToAdd( id, adresse );
            }
            return unitesVentesPourCalculs[ id ];
    }
    
    private Dictionary<long, Vue_Pays_List> paysPourCalculs = new Dictionary<long, Vue_Pays_List>();
    public async Task<Vue_Pays_List> optimize_get_pays( long id )
    {
            if ( !paysPourCalculs.ContainsKey( id ) )
            {
                var adresse = await DataAccessService.Current.PaysDataStore.GetViewItemAsync( id );
                paysPourCalculs.TryToAdd( id, adresse );
            }
            return paysPourCalculs[ id ];
    }
    
    private Dictionary<long, Vue_Devise_List> devisePourCalculs = new Dictionary<long, Vue_Devise_List>();
    /// <summary>
    /// Per-id cache of currencies, filled on the first request for each id.
    /// </summary>
    public async Task<Vue_Devise_List> optimize_get_devise( long id )
    {
            if ( !devisePourCalculs.ContainsKey( id ) )
            {
                var adresse = await DataAccessService.Current.DeviseDataStore.GetViewItemAsync( id );
                devisePourCalculs.TryToAdd( id, adresse );
            }
            return devisePourCalculs[ id ];
    }
    
    private Dictionary<long, Vue_Secteur_List> secteursPourCalculs = new Dictionary<long, Vue_Secteur_List>();
    /// <summary>
    /// Per-id cache of sectors, filled on the first request for each id.
    /// </summary>
    public async Task<Vue_Secteur_List> optimize_get_secteur( long id )
    {
            if ( !secteursPourCalculs.ContainsKey( id ) )
            {
                var secteur = await DataAccessService.Current.SecteurDataStore.GetViewItemAsync( id );
                secteursPourCalculs.TryToAdd( id, secteur );
            }
            return secteursPourCalculs[ id ];
    }
    
    private Dictionary<long, Vue_Contrat_Achat_List> contratsAchatsPourCalculs = new Dictionary<long, Vue_Contrat_Achat_List>();
    /// <summary>
    /// Per-id cache of purchase contracts, separate from the cache of their detail lines below.
    /// </summary>
    public async Task<Vue_Contrat_Achat_List> optimize_get_contratAchat( long id )
    {
            if ( !contratsAchatsPourCalculs.ContainsKey( id ) )
            {
                var adresse = await DataAccessService.Current.Contrat_AchatDataStore.GetViewItemAsync( id );
                contratsAchatsPourCalculs.TryToAdd( id, adresse );
            }
            return contratsAchatsPourCalculs[ id ];
    }
    
    private Dictionary<long, Vue_Detail_Contrat_Achat_List> detailsContratAchatsPourCalculs = new Dictionary<long, Vue_Detail_Contrat_Achat_List>();
    /// <summary>
    /// Per-id cache of purchase contract detail lines, filled on the first request for each id.
    /// </summary>
    public async Task<Vue_Detail_Contrat_Achat_List> optimize_get_detailContratAchat( long id )
    {
            if ( !detailsContratAchatsPourCalculs.ContainsKey( id ) )
            {
                var adresse = await DataAccessService.Current.Detail_Contrat_AchatDataStore.GetViewItemAsync( id );
                detailsContratAchatsPourCalculs.TryToAdd( id, adresse );
            }
            return detailsContratAchatsPourCalculs[ id ];
    }
    
    Dictionary<long, IEnumerable< Vue_Detail_Contrat_Achat_List >> detailsContratsAchats_avecClient = new Dictionary<long,IEnumerable< Vue_Detail_Contrat_Achat_List >>();
    /// <summary>
    /// Keyed only by article. The client id, or 0 without a client, is read when an article is
    /// first requested, so entries made before a client change still reflect the old client.
    /// </summary>
    public async Task< IEnumerable< Vue_Detail_Contrat_Achat_List >> optimize_get_detailsContratAchats_WithArticleWithClient(long idArticle)
    {
        if(!detailsContratsAchats_avecClient.ContainsKey(idArticle))
        {
            var items = await DataAccessService.Current.Detail_Contrat_AchatDataStore.GetItemsWithArticleAndClientAsync(idArticle, Client?.Value?.Identifiant ?? 0);
            detailsContratsAchats_avecClient.TryToAdd(idArticle, items);
        }
        return detailsContratsAchats_avecClient[idArticle];
    }
    
    Dictionary<long, IEnumerable< Vue_Detail_Contrat_Achat_List >> detailsContratsAchats_withoutClient = new Dictionary<long,IEnumerable< Vue_Detail_Contrat_Achat_List >>();
    /// <summary>
    /// Same article key as the client-filtered cache, but kept in a separate dictionary, so
    /// filtered and unfiltered results stay apart.
    /// </summary>
    public async Task< IEnumerable< Vue_Detail_Contrat_Achat_List >> optimize_get_detailsContratAchats_WithArticleWithoutClient(long idArticle)
    {
        if(!detailsContratsAchats_withoutClient.ContainsKey(idArticle))
        {
            var items = await DataAccessService.Current.Detail_Contrat_AchatDataStore.GetItemsWithArticleAsync(idArticle);
            detailsContratsAchats_withoutClient.TryToAdd(idArticle, items);
        }
        return detailsContratsAchats_withoutClient[idArticle];
    }
    
    Dictionary<long, Vue_Prix_Achat_Article_List> prixAchatsAtDate_Articles = new Dictionary<long,Vue_Prix_Achat_Article_List>();
    /// <summary>
    /// Keyed by article only. The price date is Date_Debut, or today, as it is at the first request
    /// for that article.
    /// </summary>
    public async Task<Vue_Prix_Achat_Article_List>  optimize_get_prixAchatArticle(long idArticle)
    {
        if(!prixAchatsAtDate_Articles.ContainsKey(idArticle))
        {
            var items = await DataAccessService.Current.Prix_Achat_ArticleDataStore.GetItemOfArticleWithDateAsync(idArticle, Date_Debut?.Value ?? DateTime.Today);
            prixAchatsAtDate_Articles.TryToAdd(idArticle, items);
        }
        return prixAchatsAtDate_Articles[idArticle];
    }
    
    private double? dollarMoyen = null;
    /// <summary>
    /// HasValue is the cache test, so a null returned by Dollar_Moyen_EnveloppesAsync is fetched
    /// again on every call. Any numeric result, including 0, is kept.
    /// </summary>
    public async Task<double?> optimize_get_dollarMoyen()
    {
        if(!dollarMoyen.HasValue)
        {
            var users = await DataAccessService.Current.DeviseDataStore.Dollar_Moyen_EnveloppesAsync();
            dollarMoyen = users;
        }
        return dollarMoyen;
    }
    
    Dictionary<long, Vue_Adresse_List> adressesPourCalculs = new Dictionary<long, Vue_Adresse_List>();
    /// <summary>
    /// Per-id address cache. A stored null counts as present and is returned without a new query.
    /// </summary>
    public async Task<Vue_Adresse_List> optimize_get_adresse(long id)
    {
        if(!adressesPourCalculs.ContainsKey(id))
        {
            var adresse = await DataAccessService.Current.AdresseDataStore.GetViewItemAsync(id);
            adressesPourCalculs.TryToAdd(id, adresse);
        }
        return adressesPourCalculs[id];
    }
    
    /// <summary>
    /// Keyed by a pair of longs. Tuple equality is by value, so a newly built Tuple with the same
    /// two ids matches an existing key.
    /// </summary>
    Dictionary<Tuple<long, long>, double?> margesGroupes = new Dictionary<Tuple<long, long>, double?>();
}
}
