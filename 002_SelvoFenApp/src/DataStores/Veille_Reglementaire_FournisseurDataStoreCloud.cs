/*
 * Serves Veille_Reglementaire_Fournisseur records through the shared cloud base and adds one list
 * read of the rows for a given Veille id.
 */
using SelvoFen.Entities;
using System.Collections.Generic;
using System.Threading.Tasks;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SelvoFen.App.Services;
using SelvoFen.Strings;

namespace SelvoFen.App.DataStores
{
    public class Veille_Reglementaire_FournisseurDataStoreCloud : BaseDataStoreCloud<SelvoFen.Entities.Veille_Reglementaire_Fournisseur, Entities_Lists.Vue_Veille_Reglementaire_Fournisseur_List>
    {
        public Veille_Reglementaire_FournisseurDataStoreCloud() : base("Veille_Reglementaire_Fournisseurs", x => x.Identifiant) { }

        /// <summary>
        /// A null identifiant becomes 0 through GetValueOrDefault, so the path is
        /// ApiItemName/Veille/0 rather than an exception.
        /// </summary>
        public async Task<IEnumerable<Entities_Lists.Vue_Veille_Reglementaire_Fournisseur_List>> GetItemsOfVeilleAsync(long? identifiant)
        {
            return await GetListOnlyIfConnected<Entities_Lists.Vue_Veille_Reglementaire_Fournisseur_List>($"{ApiItemName}/Veille/{identifiant.GetValueOrDefault()}", this);
        }
    }
}
