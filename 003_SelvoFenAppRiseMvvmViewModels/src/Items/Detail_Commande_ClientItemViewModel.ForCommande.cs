using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using ReactiveUI.Fody.Helpers;
using System.ComponentModel;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Members of an order line that Commande_ClientEditItemViewModel.Generation (orders made from an EDI
    /// order) uses and no piece declares: the line's transport bracket and pallets, its logistics
    /// unit, its sales contract row, the LCLUM flag, and the two steps that fill it.
    /// </summary>
    public partial class Detail_Commande_ClientItemViewModel
    {
        [Reactive] public string Code_Tranche { get; set; }
        [Reactive] public Vue_Tranche_List Tranche_Object { get; set; }
        [Reactive] public int? Nombre_Palettes { get; set; }
        [Reactive] public Unite_Logistique Unite_Logistique { get; set; }
        [Reactive] public Vue_Contrat_Vente_List Contrat_Vente_Object { get; set; }

        /// <summary>
        /// A line added for a sales contract line marked Traite_LCLUM.
        /// </summary>
        [Reactive] public bool LCLUM { get; set; }

        /// <summary>
        /// The line takes the article: its row, identifier and code.
        /// </summary>
        public async Task Article_Object_Changed(Vue_Article_List article)
        {
            Article_Object = article;
            Article = article?.Identifiant;
            CodeArticle = article?.Code_Article;
            await Task.CompletedTask;
        }

        /// <summary>
        /// The line takes the bracket (its code and unit count as pallets), its packages are
        /// worked out as for roses (Update_UVC_Et_Rose), and it joins the order's lines.
        /// </summary>
        public async Task Affecter_UVC_Et_UT_AsyncAwait(BindingList<Detail_Commande_ClientItemViewModel> lignes, double? maxLines_Per_Pallet, double? nombre_Palette_Sol, Vue_Tranche_List tranche, double? nombreUniteParColis)
        {
            if (tranche != null)
            {
                Tranche_Object = tranche;
                Code_Tranche = tranche.Code_Tranche;
                Nombre_Palettes = tranche.Nb_UT;
            }
            await Update_UVC_Et_Rose(maxLines_Per_Pallet, null, nombre_Palette_Sol, tranche, nombreUniteParColis);
            if (lignes != null && !lignes.Contains(this))
                lignes.Add(this);
        }
    }
}
