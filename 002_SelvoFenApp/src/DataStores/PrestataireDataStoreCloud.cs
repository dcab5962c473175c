/*
 * Store for Prestataire records keyed by Identifiant, with one extra parameterless list query.
 */
using System;
using System.Threading.Tasks;
using ReactiveUI.Fody.Helpers;
using SelvoFen.Entities;
using SelvoFen.Helpers;
using SelvoFen.Entities_Lists;
using Splat;

namespace SelvoFen.App.DataStores
{
public class PrestataireDataStoreCloud : BaseDataStoreCloud<Prestataire, Vue_Prestataire_List>
{
    public PrestataireDataStoreCloud() : base("Prestataires", p => p.Identifiant)
    {

    }

    /// <summary>
    /// Takes no arguments, so the route is always ApiItemName/GetPrestatairesAEvaluer.
    /// </summary>
    public async Task<System.Collections.Generic.IEnumerable<Vue_Prestataire_List>> GetPrestatairesAEvaluerAsync()
    {
        return await GetListOnlyIfConnected<Vue_Prestataire_List>($"{ApiItemName}/GetPrestatairesAEvaluer", this);
    }
}
}
