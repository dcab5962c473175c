/*
 * Lets the user pick a free storage address in a depot. The constructor takes the ground-level and
 * sample-depot flags, and Initialize loads the depots and picks a starting one. A subscription
 * then reloads the free addresses whenever the chosen depot changes. Selecting an address sets
 * Result and calls Close, which the owner must assign beforehand.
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
    public class Selection_Emplacement_LibreViewModel : ObservableViewModel, IDisposable
    {
        [Reactive]
        public bool Result { get; set; } = false;

        [Reactive]
        public bool AuSol { get; set; } = false;

        [Reactive]
        public BindingList<Entities_Views.Vue_Adresse_Depot_Libre> List { get; set; } = new ();

        [Reactive]
        public Entities_Views.Vue_Adresse_Depot_Libre List_Selected { get; set; } = null!;

        [Reactive]
        public List<Vue_Depot_List> List_Depot { get; set; } = new();

        [Reactive]
        public Depot Depot_Selected { get; set; } = null!;

        bool IsEchantilloteque = false;
        /// <summary>
        /// Item1 becomes AuSol and Item2 becomes IsEchantilloteque.
        /// </summary>
        public Selection_Emplacement_LibreViewModel(Tuple<bool,bool> ausol) : base()
        {
            Result = false;
            AuSol = ausol.Item1;
            List = new BindingList<Entities_Views.Vue_Adresse_Depot_Libre>();
            IsEchantilloteque = ausol.Item2;
            // WhenAnyValue emits the current value on subscription, so Skip(1) ignores that
            // initial null and only a real selection sets Result and closes. Close is invoked
            // directly, so it must be assigned before any selection.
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

            if (IsEchantilloteque)
            {
                // In sample-depot mode, only depots whose IsEchantillons is set are offered.
                List_Depot = (await DataAccessService.Current.DepotDataStore.GetViewItemsAsync()).Where(d=>((Depot)d).IsEchantillons).ToList();
            }
            else

            List_Depot = (await DataAccessService.Current.DepotDataStore.GetViewItemsAsync()).ToList();

            // Sample-depot mode takes the first remaining depot. Otherwise the depot whose
            // Identifiant matches the shell's selected depot is used; with no shell depot, nothing
            // matches.
            Depot_Selected = IsEchantilloteque ? List_Depot.FirstOrDefault() : List_Depot.FirstOrDefault(x => ((Entities.Base.EntityWithoutCreationInformations)x).Identifiant == ShellViewModel.Current.SelectedDepot?.Identifiant);
            // When no depot was found, fall back to the one flagged IsDefault, which may still be
            // null.
            if (Depot_Selected == null) 
            {
                Depot_Selected =  List_Depot.FirstOrDefault(x => ((Entities.Depot)x).IsDefault);
            }


            // There is no Skip here, so this runs once at once for the initial depot and again on
            // each later change. A null depot queries identifiant 0.
            this.WhenAnyValue(x => x.Depot_Selected).Subscribe(async x =>
            {
                IsLoading = true;
                var adresses = await DataAccessService.Current.Vue_Adresse_Depot_LibreDataStore.GetAdressesWithDepotAsync(Depot_Selected?.Identifiant ?? 0);
                // With AuSol only addresses with Hauteur 1 are kept; a null result from
                // AsBindingList becomes an empty list.
                List = adresses.Where(y=> { if (AuSol) return ((Entities.Adresse_Depot)y).Hauteur == 1; return true; }).AsBindingList() ?? new BindingList<Entities_Views.Vue_Adresse_Depot_Libre>();
                IsLoading = false;
            });

        }
        public override void Dispose()
        {
            base.Dispose();

        }
    }
}
