/*
 * Store for Assignation_Ticket records keyed by Identifiant, with two list queries filtered by
 * Salarie or by Famille.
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
public class Assignation_TicketDataStoreCloud : BaseDataStoreCloud<Assignation_Ticket, Vue_Assignation_Ticket_List>
{
    public Assignation_TicketDataStoreCloud() : base("Assignation_Tickets", p => p.Identifiant)
    {

    }

    /// <summary>
    /// The route is ApiItemName/Salarie/{id}, and GetValueOrDefault sends a null identifiant as 0.
    /// </summary>
    public async Task<System.Collections.Generic.IEnumerable<Vue_Assignation_Ticket_List>> GetItemsOfSalarieAsync(long? identifiant)
    {
        return await GetListOnlyIfConnected<Vue_Assignation_Ticket_List>($"{ApiItemName}/Salarie/{identifiant.GetValueOrDefault()}", this);
    }
    /// <summary>
    /// Same pattern under /Famille/, with null also mapped to 0, so an id of 0 and a missing id
    /// give the same request.
    /// </summary>
    public async Task<System.Collections.Generic.IEnumerable<Vue_Assignation_Ticket_List>> GetItemsofFamilleAsync(long? identifiant)
    {
        return await GetListOnlyIfConnected<Vue_Assignation_Ticket_List>($"{ApiItemName}/Famille/{identifiant.GetValueOrDefault()}", this);
    }
}
}
