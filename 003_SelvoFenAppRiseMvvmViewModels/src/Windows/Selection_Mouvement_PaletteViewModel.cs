/*
 * Lets the user pick a pallet to move within a depot. Initialize loads the depots, chooses the
 * shell's current depot or else the default one, and loads that depot's pallets. Later depot
 * changes reload the list through a subscription. Choosing a pallet sets Result and calls Close,
 * which the owner must assign first.
 */
using FluentFTP.Rules;
using FontAwesome.Sharp;
using SelvoFen.App.Rise.Mvvm.Extensions;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Strings;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Media.Animation;
using static SelvoFen.App.Rise.Mvvm.Extensions.ObservableItemViewModelExtensions;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Windows
{
    public class Selection_Mouvement_PaletteViewModel : ObservableViewModel, IDisposable
    {
        [Reactive]
        public bool Result { get; set; } = false;


        [Reactive]
        public BindingList<Entities_Lists_Light.Vue_Palette_List_Light> List { get; set; } = new ();

        [Reactive]
        public Entities_Lists_Light.Vue_Palette_List_Light List_Selected { get; set; } = null!;

        [Reactive]
        public List<Vue_Depot_List> List_Depot { get; set; } = new();

        [Reactive]
        public Depot Depot_Selected { get; set; } = null!;
        public Selection_Mouvement_PaletteViewModel( object nothingToSet) : base()
        {
            Result = false;
            List = new BindingList<Entities_Lists_Light.Vue_Palette_List_Light>();
          
            // Skip(1) drops the initial null emitted on subscription, so only a user's pick sets
            // Result and invokes Close.
            this.WhenAnyValue(x => x.List_Selected).Skip(1).Subscribe(x =>
            {
                Result = true;
                Close();
            });

            EndConstructor();
        }
        public Action Close = null!;
        protected async override Task Initialize()
        {
            IsLoading = true;
            List_Depot = (await DataAccessService.Current.DepotDataStore.GetViewItemsAsync()).ToList();


            // This matches the shell's selected depot by Identifiant; when the shell has none,
            // nothing matches and the fallback below applies.
            Depot_Selected = List_Depot.FirstOrDefault(x => ((Entities.Base.EntityWithoutCreationInformations)x).Identifiant == ShellViewModel.Current.SelectedDepot?.Identifiant);
            if (Depot_Selected == null) 
            {
                Depot_Selected =  List_Depot.FirstOrDefault(x => ((Entities.Depot)x).IsDefault);
            }

            // Skip(1) stops the subscription from firing for the depot chosen just above. That
            // initial load is done explicitly below, and this handler covers later changes only.
            this.WhenAnyValue(x => x.Depot_Selected).Skip(1).Subscribe(async x =>
            {
                IsLoading = true;
                var palettes = await DataAccessService.Current.PaletteDataStore.GetPalettesForMouvementOfDepotAsync(Depot_Selected?.Identifiant ?? 0);
                List = palettes.AsBindingList() ?? new BindingList<Entities_Lists_Light.Vue_Palette_List_Light>();
                IsLoading = false;
            });
            // This loads pallets for the starting depot; if no depot was found, identifiant 0 is
            // queried. A null result is replaced by an empty list.
            var palettes1 = await DataAccessService.Current.PaletteDataStore.GetPalettesForMouvementOfDepotAsync(Depot_Selected?.Identifiant ?? 0);
            List = palettes1.AsBindingList() ?? new BindingList<Entities_Lists_Light.Vue_Palette_List_Light>();

        }
        public override void Dispose()
        {
            base.Dispose();

        }
    }
}
