/*
 * Fetches dashboard indicator figures from a remote API, one method per indicator, and keeps no
 * state of its own, so calls are independent and may run in any order. Each method joins a fixed
 * route under "Indicators/" with the date formatted by DateTimeConverter.ConvertForUrlWithoutTime.
 * It then awaits the static BaseDataStoreCloud.GetAsync<T>, with T equal to its own return type
 * and the instance itself as second argument. Most complaint imputation routes come in pairs
 * ending in Max and Value, so a view showing both figures needs two calls with the same date.
 */
#nullable disable

using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SelvoFen.Helpers;



namespace SelvoFen.App.DataStores
{
/// <summary>
/// Unlike the other stores alongside it, this class does not derive from the generic
/// BaseDataStoreCloud, so it has no ApiItemName and spells out every route in full.
/// </summary>
public class IndicatorsDataStoreCloud
{

/// <summary>
/// Nothing is initialised; every route is a literal inside its own method.
/// </summary>
public IndicatorsDataStoreCloud()
{
}

/// <summary>
/// The only indicator typed as double. The nullable date is handed to DateTimeConverter unchanged,
/// so how a null date appears in the route depends on that helper.
/// </summary>
public async Task<double> PreparationsPoidsJournee(DateTime? date)

=> await BaseDataStoreCloud.GetAsync<double>("Indicators/Preparations/Poids/Journee/" + DateTimeConverter.ConvertForUrlWithoutTime(date), this);
   
/// <summary>
/// NbMois becomes a last path segment after the date; for NbMois 6 the route ends "/Mois/{date}/6".
/// The result is a list of (string, long) tuples rather than one figure.
/// </summary>
public async Task<List<Tuple<string, long>>> CommandesLivreesParMois(DateTime? date, int NbMois)

=> await BaseDataStoreCloud.GetAsync<List<Tuple<string, long>>>("Indicators/Commandes/Livrees/Mois/" + DateTimeConverter.ConvertForUrlWithoutTime(date) + "/" + NbMois, this);

/// <summary>
/// Pairs with ReclamationsImputationsADV_RHDValue: the two routes differ only in the Max or Value
/// segment.
/// </summary>
public async Task<long> ReclamationsImputationsADV_RHDMax(DateTime? date)


=> await BaseDataStoreCloud.GetAsync<long>("Indicators/Reclamations/Imputations/ADVRHD/Max/" + DateTimeConverter.ConvertForUrlWithoutTime(date), this);

public async Task<long> ReclamationsImputationsADV_RHDValue(DateTime? date)


=> await BaseDataStoreCloud.GetAsync<long>("Indicators/Reclamations/Imputations/ADVRHD/Value/" + DateTimeConverter.ConvertForUrlWithoutTime(date), this);

/// <summary>
/// Same route shape as the Value call above except the category segment reads ADVRHD_Interne; this
/// class has no Max call for the internal figure.
/// </summary>
public async Task<long> ReclamationsImputationsADV_RHDInterneValue(DateTime? date)


=> await BaseDataStoreCloud.GetAsync<long>("Indicators/Reclamations/Imputations/ADVRHD_Interne/Value/" + DateTimeConverter.ConvertForUrlWithoutTime(date), this);

public async Task<long> ReclamationsImputationsADV_INDUSMax(DateTime? date)


=> await BaseDataStoreCloud.GetAsync<long>("Indicators/Reclamations/Imputations/ADVINDUS/Max/" + DateTimeConverter.ConvertForUrlWithoutTime(date), this);


public async Task<long> ReclamationsImputationsADV_INDUSValue(DateTime? date)


=> await BaseDataStoreCloud.GetAsync<long>("Indicators/Reclamations/Imputations/ADVINDUS/Value/" + DateTimeConverter.ConvertForUrlWithoutTime(date), this);

/// <summary>
/// As with ADVRHD, the internal ADVINDUS figure has a Value route only, with no Max counterpart.
/// </summary>
public async Task<long> ReclamationsImputationsADV_INDUSInterneValue(DateTime? date)


=> await BaseDataStoreCloud.GetAsync<long>("Indicators/Reclamations/Imputations/ADVINDUS_Interne/Value/" + DateTimeConverter.ConvertForUrlWithoutTime(date), this);

public async Task<long> ReclamationsImputationsEntrepotMax(DateTime? date)


=> await BaseDataStoreCloud.GetAsync<long>("Indicators/Reclamations/Imputations/Entrepot/Max/" + DateTimeConverter.ConvertForUrlWithoutTime(date), this);

public async Task<long> ReclamationsImputationsEntrepotValue(DateTime? date)


=> await BaseDataStoreCloud.GetAsync<long>("Indicators/Reclamations/Imputations/Entrepot/Value/" + DateTimeConverter.ConvertForUrlWithoutTime(date), this);

public async Task<long> ReclamationsImputationsEntrepotPickingMax(DateTime? date)


=> await BaseDataStoreCloud.GetAsync<long>("Indicators/Reclamations/Imputations/EntrepotPicking/Max/" + DateTimeConverter.ConvertForUrlWithoutTime(date), this);

public async Task<long> ReclamationsImputationsEntrepotPickingValue(DateTime? date)


=> await BaseDataStoreCloud.GetAsync<long>("Indicators/Reclamations/Imputations/EntrepotPicking/Value/" + DateTimeConverter.ConvertForUrlWithoutTime(date), this);

public async Task<long> ReclamationsImputationsTransportMax(DateTime? date)


=> await BaseDataStoreCloud.GetAsync<long>("Indicators/Reclamations/Imputations/Transport/Max/" + DateTimeConverter.ConvertForUrlWithoutTime(date), this);

public async Task<long> ReclamationsImputationsTransportValue(DateTime? date)


=> await BaseDataStoreCloud.GetAsync<long>("Indicators/Reclamations/Imputations/Transport/Value/" + DateTimeConverter.ConvertForUrlWithoutTime(date), this);

/// <summary>
/// The quality routes under "Indicators/Qualite/" carry no Max or Value segment; each returns one
/// long for the date.
/// </summary>
public async Task<long> IndicateurQualiteNbre_Commandes_Livrees(DateTime? date)


=> await BaseDataStoreCloud.GetAsync<long>("Indicators/Qualite/Nb_Commandes_Livrees/" + DateTimeConverter.ConvertForUrlWithoutTime(date), this);

public async Task<long> IndicateurQualiteClientCreeValue(DateTime? date)


=> await BaseDataStoreCloud.GetAsync<long>("Indicators/Qualite/Client_Cree/" + DateTimeConverter.ConvertForUrlWithoutTime(date), this);

public async Task<long> IndicateurQualiteClient_By_QualiteCreeValue(DateTime? date)


=> await BaseDataStoreCloud.GetAsync<long>("Indicators/Qualite/Client_Cree_By_Qualite/" + DateTimeConverter.ConvertForUrlWithoutTime(date), this);

public async Task<long> IndicateurQualiteClientClosValue(DateTime? date)


=> await BaseDataStoreCloud.GetAsync<long>("Indicators/Qualite/Client_Clos/" + DateTimeConverter.ConvertForUrlWithoutTime(date), this);

/// <summary>
/// The route segment is Criticite_Depasse, which the method name does not carry in full.
/// </summary>
public async Task<long> IndicateurQualiteClientCriticiteValue(DateTime? date)


=> await BaseDataStoreCloud.GetAsync<long>("Indicators/Qualite/Criticite_Depasse/" + DateTimeConverter.ConvertForUrlWithoutTime(date), this);

public async Task<long> IndicateurQualiteCorps_EtrangersValue(DateTime? date)


=> await BaseDataStoreCloud.GetAsync<long>("Indicators/Qualite/Corps_Etrangers/" + DateTimeConverter.ConvertForUrlWithoutTime(date), this);


/// <summary>
/// Fournisseur follows the same Max and Value pairing as the other imputation categories.
/// </summary>
public async Task<long> ReclamationsImputationsFournisseurMax(DateTime? date)


=> await BaseDataStoreCloud.GetAsync<long>("Indicators/Reclamations/Imputations/Fournisseur/Max/" + DateTimeConverter.ConvertForUrlWithoutTime(date), this);

public async Task<long> ReclamationsImputationsFournisseurValue(DateTime? date)


=> await BaseDataStoreCloud.GetAsync<long>("Indicators/Reclamations/Imputations/Fournisseur/Value/" + DateTimeConverter.ConvertForUrlWithoutTime(date), this);

}
}
