/*
 * Builds a tickable list of the client group's contract lines whose article matches an article of
 * the given lines or one of their referent or child articles. The lines passed in start ticked.
 * The constructor creates the empty list, then blocks on Initialize, so the list is filled before
 * EndConstructor runs. Initialize first collects article identifiers from the given lines. It then
 * reads every line of the client group and keeps those whose article is in that collection.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Extensions;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Windows
{

    /// <summary>
    /// View model de gestion 
    /// </summary>
    public class ManageDetail_Contrat_VenteViewModel : ObservableViewModel
    {
        [Reactive]
        /// <summary>
        /// Variable d'état du résultat de la MessageBox 
        /// </summary>
        public bool Result { get; set; }

    
        [Reactive]
        public BindingList<SelectableObject<SelvoFen.Entities_Lists_Light.Vue_Detail_Contrat_Vente_List_Light>> List { get; set; }

        public async Task Initialize(BindingList<Vue_Detail_Contrat_Vente_List> Detail_Contrat_Ventes)
        {
            // Only the first line's Contrat_Vente is looked up, and that contract's client drives
            // the whole search.
            var c = await DataAccessService.Current.Contrat_VenteDataStore.GetViewItemAsync(Detail_Contrat_Ventes?.FirstOrDefault()?.Contrat_Vente);
            // Article identifiers to match. The Contains checks keep each identifier once.
            var parents_enfants_lies = new List<long>();
            foreach (var item1 in Detail_Contrat_Ventes)
            {
                // Lines without an article add nothing to the match set.
                if (item1.Article != null)
                {

                    if (!parents_enfants_lies.Contains(item1.Article.Value))
                        parents_enfants_lies.Add(item1.Article.Value);
                    //tous les parents et enfants
                    var parents_enfants = await DataAccessService.Current.ArticleDataStore.GetArticlesReferentsOuEnfantAsync(item1.Article.Value);
                    foreach (var item2 in parents_enfants.Select(art => art.Identifiant))
                    {
                        if (!parents_enfants_lies.Contains(item2))
                            parents_enfants_lies.Add(item2);
                    }
                }
            }
            (await DataAccessService.Current.Detail_Contrat_VenteDataStore.GetItemsOfClientGroupeAsync((c?.Client).GetValueOrDefault())).ForEach(x=> 
            {
                // A line with no article counts as article 0. The client passed just above also
                // falls back to 0 when the contract or its client is null.
                if (parents_enfants_lies.Contains(x.Article.GetValueOrDefault()))
                {
                    var newelemnt = new SelectableObject<Vue_Detail_Contrat_Vente_List_Light>(x);
                    // Lines matching an Identifiant passed in start ticked; the others are offered
                    // unticked.
                    if (Detail_Contrat_Ventes.Select(y => y.Identifiant).Contains(x.Identifiant))
                    {
                        newelemnt.Selected = true;
                    }
                    List.TryToAdd(newelemnt);
                }
            });
        }

        /// <summary>
        /// Lists the lines of the client group for the articles of the given lines (and their referent
        /// and child articles), the given lines ticked.
        /// </summary>
        public ManageDetail_Contrat_VenteViewModel(BindingList<Vue_Detail_Contrat_Vente_List> Detail_Contrat_Ventes) : base()
        {
            Result = false;
            // Created here because Initialize adds to it.
            List = new BindingList<SelectableObject<SelvoFen.Entities_Lists_Light.Vue_Detail_Contrat_Vente_List_Light>>();
            // A null argument becomes an empty list. Wait blocks the caller until loading
            // completes.
            Task.Run(async () => await Initialize(Detail_Contrat_Ventes ?? new BindingList<Vue_Detail_Contrat_Vente_List>())).Wait();
            EndConstructor();
        }

        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
