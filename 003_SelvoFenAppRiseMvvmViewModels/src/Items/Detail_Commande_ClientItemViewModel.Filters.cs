/*
 * Filter predicates that narrow article and tranche lists, matching articles against the linked
 * contract detail and comparing tranche Nb_UT with the parent order's floor pallet count.
 */
using SelvoFen.App.Rise.Mvvm.Extensions;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Strings;
using Newtonsoft.Json;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class Detail_Commande_ClientItemViewModel : BaseDetailItemViewModel<Vue_Detail_Commande_Client_List, Detail_Commande_Client>
    {
        public partial Vue_Detail_Contrat_Vente_List_Light Detail_Contrat { get; set; }

        private bool Detail_Contrat_Article(Vue_Article_List_Light x)
        {
            return x.Identifiant == Detail_Contrat?.Article;
        }

        public partial Commande_ClientEditItemViewModel myCommande_Client { get; }

        private bool Extra_Article_Tranche_Nombre_Palette_Sol(Vue_Tranche_List x)
        {
            // A null or zero pallet count lets every tranche through; otherwise tranches with
            // Nb_UT 0 are dropped, e.g. count 3 excludes a tranche whose Nb_UT is 0.
            return (myCommande_Client.Nombre_Palette_Sol?.Value ?? 0) != 0 ? x.Nb_UT != 0 : true;
        }

        private bool Extra_Article_Tranche_Nombre_Palette_Sol_Inferieur_Tranche(Vue_Tranche_List t)
        {
            // A null count is read as 0. Both bounds are inclusive, so with a count of 4 a tranche
            // with Nb_UT 4 passes this and the next predicate.
            return t.Nb_UT <= (myCommande_Client.Nombre_Palette_Sol?.Value ?? 0);
        }

        private bool Extra_Article_Tranche_Nombre_Palette_Sol_Superieur_Tranche(Vue_Tranche_List t)
        {
            return t.Nb_UT >= (myCommande_Client.Nombre_Palette_Sol?.Value ?? 0);
        }
    }
}
