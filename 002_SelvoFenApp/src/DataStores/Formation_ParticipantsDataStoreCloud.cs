/*
 * Store for Formation_Participants records keyed by Identifiant, mirroring the demandeurs store
 * with list queries by Formation or by Salarie.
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
public class Formation_ParticipantsDataStoreCloud : BaseDataStoreCloud<Formation_Participants, Vue_Formation_Participants_List>
{
    public Formation_ParticipantsDataStoreCloud() : base("Formation_Participantss", p => p.Identifiant)
    {

    }

    /// <summary>
    /// GetValueOrDefault turns a null identifiant into 0, so the route becomes
    /// ApiItemName/Formation/0.
    /// </summary>
    public async Task<System.Collections.Generic.IEnumerable<Vue_Formation_Participants_List>> GetItemsOfFormationAsync(long? identifiant)
    {
        return await GetListOnlyIfConnected<Vue_Formation_Participants_List>($"{ApiItemName}/Formation/{identifiant.GetValueOrDefault()}", this);
    }

    /// <summary>
    /// Same pattern under /Salarie/, returning Vue_Formation_Participants_List rows.
    /// </summary>
    public async Task<System.Collections.Generic.IEnumerable<Vue_Formation_Participants_List>> GetItemsofSalarieAsync(long? identifiant)
    {
        return await GetListOnlyIfConnected<Vue_Formation_Participants_List>($"{ApiItemName}/Salarie/{identifiant.GetValueOrDefault()}", this);
    }
}
}
