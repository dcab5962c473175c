/*
 * Extends the edit view model for an Inventaire with staged initialization steps, each first
 * running the base step. Stage 0 queues loading of the depot list, and stage 1 resolves the item's
 * depot by looking it up in that list, so it depends on the list being loaded first. Stage 2 loads
 * the inventory contents and comparisons. Stage 3 keeps the palette-error comparison list, its
 * presence flag and its count in step with IsLight.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Rise.Mvvm.Extensions;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using static SelvoFen.App.Rise.Mvvm.Verifications;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Views;
using SelvoFen.Strings;
using Newtonsoft.Json;
using ReactiveUI;
using System;
using System.ComponentModel;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class InventaireEditItemViewModel : ObservableEditItemViewModel<Inventaire>
    {
        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            AddLoadListTask(async () => List_Depot = (await DataAccessService.Current.DepotDataStore.GetViewItemsAsync()).ToList());

        }
        
        public override async Task Initialize_1_FKAsync(Inventaire item)
        {
            await base.Initialize_1_FKAsync(item);

            // Matches the item's Depot key against each depot's Identifiant; with a null item or
            // no match, FirstOrDefault gives the default value.
            Depot = InitializeVerificationField(List_Depot.FirstOrDefault(x => x.Identifiant == item?.Depot));
        }

        public override async Task Initialize_2_NNAsync(Inventaire item)
        {
            await base.Initialize_2_NNAsync(item);


            // A null result from the data store leaves Inventaire_Contenus null rather than an
            // empty list.
            Inventaire_Contenus = (await DataAccessService.Current.InventaireDataStore.GetInventaire_ContenusAsync(item))?.AsBindingList();

            await LoadComparaisonsAsync(item);
        }

        public override async Task Initialize_3_WhenAnyAsync(Inventaire item)
        {
            await base.Initialize_3_WhenAnyAsync(item);

            this.WhenAnyValue(y => y.IsLight.Value).Subscribe(async y =>
            {
                // When IsLight is true, an empty list is used without querying the data store;
                // otherwise each fetched row is wrapped in a SelectableObject.
                Comparaison_Inventaire_ErrorPalettePlusExistante = IsLight.Value ? new BindingList<SelectableObject<Comparaison_Inventaire_ErrorPalettePlusExistante>>() : (await DataAccessService.Current.InventaireDataStore.GetComparaison_Inventaire_ErrorPalettePlusExistante(AssociatedItem))?.Select(x => new SelectableObject<Comparaison_Inventaire_ErrorPalettePlusExistante>(x)).AsBindingList();

                // A null list yields false here and a count of 0 below.
                IsComparaison_Inventaire_ErrorPalettePlusExistante = Comparaison_Inventaire_ErrorPalettePlusExistante?.Any() ?? false;
                CountComparaison_Inventaire_ErrorPalettePlusExistante = Comparaison_Inventaire_ErrorPalettePlusExistante?.Count() ?? 0;
            });
        }
    }
}
