/*
 * Edit view model for receiving a pallet. It loads the pallet's detail lines as item view models
 * and looks a pallet up by SSCC. It lets the user remove detail lines, and on save it resolves or
 * creates lots before persisting the lines. Initialization is split into numbered stages. Stage 3
 * attaches a handler to the list built in stage 0, so stage 0 must have run first. Lines removed
 * by the command are gathered in ListPalette_Items_Supprimes so SaveAsync can pass them on with
 * the kept lines.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Reception_Palette_ItemsEditItemViewModel : ObservableEditItemViewModel<Vue_Palette_List>
    {
        /// <summary>
        /// Hands the base null-safe selectors for the identifier and the number, along with the
        /// create and update title keys; EndConstructor runs only after the base constructor has
        /// finished.
        /// </summary>
        public Reception_Palette_ItemsEditItemViewModel(Vue_Palette_List item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Reception_Palette_Items_Page_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Reception_Palette_Items_Page_Edit_Title_Update, x => x?.Numero, identifierFromAnotherModule)
        {
            EndConstructor();
        }

        #region SetByPass
        /// <summary>
        /// SetByPass : enregistre le ViewModel courant pour la validation du choix de palette
        /// </summary>
        public override void SetByPassService()
        {
            // Registers a factory that returns this instance under the edit-mode pallet-choice
            // validation key, so code that asks for that key receives this view model.
            ByPassService_WithReturn.Current.Initialize(Services.ByPassService_WithReturn_Keys.ChoosePaletteViewModel_EditMode_Validate, () =>
            {
                return this;
            });
        }
        #endregion SetByPass

        #region Propriétés du ViewModel
        /// <summary>
        /// Pallet used by the save; a null value makes SaveAsync show a message and return failure.
        /// </summary>
        [Reactive]
        public Vue_Palette_List Palette { get; set; }

        /// <summary>
        /// Every change after the initial value triggers a lookup that replaces Palette (see stage
        /// 3).
        /// </summary>
        [Reactive]
        public string Palette_SSCC { get; set; }

        [Reactive]
        public BindingList<Palette_ItemsItemViewModel> ListPalette_Items { get; set; }

        [Reactive]
        public Palette_ItemsItemViewModel Palette_Items_Selectionne { get; set; }

        /// <summary>
        /// Lines taken out by the remove command; SaveAsync passes this list to the collection save
        /// beside the new and existing lines.
        /// </summary>
        [Reactive]
        public List<Palette_ItemsItemViewModel> ListPalette_Items_Supprimes { get; set; }

        /// <summary>
        /// True only when not editing and the detail list is null or empty.
        /// </summary>
        [Reactive]
        public bool HasNoDetails { get; set; }
        #endregion Propriétés du ViewModel

        #region Commandes du ViewModel
        public ReactiveCommand<object, Unit> RemovePalette_ItemsCommand { get; private set; }
        async void RemovePalette_ItemsCommandAsync(object sender)
        {
            #region temps d'attente de récupération des noms d'entités associées
            // Completes at once; no real wait happens here.
            await Task.Delay(0);
            #endregion temps d'attente de récupération des noms d'entités associées

            #region Retire l'élément ciblé de la liste des Palette_Items
            // Does nothing if the list is null; otherwise hands the selected line and the
            // removed-lines list to TryToRemove.
            ListPalette_Items?.TryToRemove(Palette_Items_Selectionne, ListPalette_Items_Supprimes);
            #endregion Retire l'élément ciblé de la liste des Palette_Items
        }
        void InitializeRemovePalette_ItemsCommand()
        {
            RemovePalette_ItemsCommand = Command.Create<object>(RemovePalette_ItemsCommandAsync, this);
        }
        #endregion Commandes du ViewModel

        #region Initialisation
        /// <summary>
        /// Initialise les commandes spécifiques à l'entité
        /// </summary>
        protected override void InitializeMoreCommands()
        {
            // Base commands are set up first, then the remove command.
            base.InitializeMoreCommands();
            InitializeRemovePalette_ItemsCommand();
        }

        public async override Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            // Falls back to 0 as the pallet id when there is no associated item.
            var list_items_details = await DataAccessService.Current.Palette_ItemsDataStore.GetItemsOfPaletteAsync(AssociatedItem?.Identifiant ?? 0);            
            // A BindingList is used so that the ListChanged handler attached in stage 3 sees adds
            // and removals.
            ListPalette_Items = new BindingList<Palette_ItemsItemViewModel>(list_items_details.Select(x => new Palette_ItemsItemViewModel(x)).ToList());
            // Each load starts with an empty removed-lines list, so earlier removals are not
            // carried over.
            ListPalette_Items_Supprimes = new List<Palette_ItemsItemViewModel>();
        }
        public async override Task Initialize_1_FKAsync(Vue_Palette_List item)
        {
            await base.Initialize_1_FKAsync(item);

            // Reloads the pallet view from the store, passing a null id when item is null.
            Vue_Palette_List palette = await DataAccessService.Current.PaletteDataStore.GetViewItemAsync(item?.Identifiant, false);
            Palette = palette;
        }
        public async override Task Initialize_2_NNAsync(Vue_Palette_List item)
        {
            await base.Initialize_2_NNAsync(item);
        }
        public async override Task Initialize_3_WhenAnyAsync(Vue_Palette_List item)
        {
            await base.Initialize_3_WhenAnyAsync(item);

            // Skip(1) drops the value WhenAnyValue emits on subscription, so only later SSCC
            // changes query the store; a lookup that finds nothing sets Palette to null.
            this.WhenAnyValue(x => x.Palette_SSCC).Skip(1).Subscribe(async x=>
            {
                Palette = await DataAccessService.Current.PaletteDataStore.GetPaletteFullWithSSCC(x, 1);
            });

            // Recomputes HasNoDetails on every list change; ListPalette_Items must already exist,
            // or this line throws.
            ListPalette_Items.ListChanged += (s, e) =>
            {
                HasNoDetails = !IsEditing && !(ListPalette_Items?.Any() ?? false);
            };
        }
        public async override Task Initialize_4_FromEntitySpecifics_BeforeInitiateWhenAny(Vue_Palette_List item)
        {
            await base.Initialize_4_FromEntitySpecifics_BeforeInitiateWhenAny(item);

            #region Calcul des dépendances
            // Sets the starting value: not editing with zero lines gives true, and editing always
            // gives false.
            HasNoDetails = !IsEditing && !(ListPalette_Items?.Any() ?? false);
            #endregion Calcul des dépendances
        }
        public async override Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Vue_Palette_List item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);

        }
        public async override Task Initialize_5_VerificationRules(Vue_Palette_List item)
        {
            // No verification rules are added for this entity.
            await Task.Delay(0);
        }

        #endregion Initialisation

        #region Mapping view model/ entité
        /// <summary>
        /// Map le ViewModel courant en nouvelle entité et retourne le résultat
        /// </summary>
        /// <returns>
        /// Succès de l'enregistrement et identifiant de la palette
        /// </returns>
        public async override Task<Tuple<bool, long>> SaveAsync()
        {
            // Without a pallet nothing is saved and the caller gets (false, 0).
            if (Palette==null)
            {
                MessageBoxService.Current.ShowMessageBoxInformation($"Vous n'avez pas sélectionné de palette ou la palette demandée est introuvable dans le dépôt Sepal.",true);
                return new Tuple<bool, long>(false,0);
            }

            #region Validation des données
            // Counts only lines that have both a lot number and a DLUO date and compares the count
            // to PCB_Palette; with PCB_Palette 4 and five such lines the save is refused, and a
            // null PCB_Palette counts as 0, so any such line is refused.
            if ((ListPalette_Items?.Count(x => !string.IsNullOrWhiteSpace(x.Lot_Numero) && x.Lot_DLUO.HasValue) ?? 0) > (Palette?.PCB_Palette ?? 0))
            {
                MessageBoxService.Current.ShowMessageBoxInformation($"Vous tentez d'entrer trop de précisions de lot, il n'y a que {Palette?.PCB_Palette ?? 0} {Palette?.MappedInformation_Type_Conditionnement ?? "'type de conditionnement inconnu'"} maximum.", true);
                return new Tuple<bool, long>(false, 0);
            }
            #endregion Validation des données

            #region Essai d'enregistrement dans le cloud
            // Continues only when the pallet has an identifier; otherwise execution falls through
            // to the failure result at the end.
            if (null!= Palette?.Identifiant)
            {
                #region Pour chaque lot, trouve son identifiant à partir du numéro
                foreach (var item in ListPalette_Items) 
                {
                    // Only lines with both a number and a date are resolved; other lines keep
                    // their current Lot value.
                    if(!string.IsNullOrWhiteSpace(item.Lot_Numero) && item.Lot_DLUO.HasValue)
                    {
                        //Utiliser le numéro de lot pour retrouver l'identifiant du lot à associer
                        Vue_Lot_List lot = await DataAccessService.Current.LotDataStore.GetItemWithNumeroAsync(item.Lot_Numero,Palette?.Fournisseur??0, Palette?.Article??0, item.Lot_DLUO??DateTime.Now);
                        // Set to null when no lot matches; the block below may then replace it
                        // with the id of a newly created lot.
                        item.Lot = lot?.Identifiant;

                        if (null == lot) //Si on ne trouve pas le lot, on le crée...
                        {
                            // The new lot takes the pallet's article and supplier, the line's
                            // number and date, and the connected user as the entry user.
                            var result = await DataAccessService.Current.LotDataStore.AddEntityAsync(new Entities.Lot() { Identifiant = 0, Article = Palette?.Article, Date_DLUO = item.Lot_DLUO, Numero = item.Lot_Numero, Fournisseur = Palette?.Fournisseur ?? 0, Salarie_Saisie = ShellViewModel.Current.ConnectedUser?.Identifiant, Date_Saisie = DateTime.Now }); //...en donnant le fournisseur et l'article
                            // If creation fails, Lot stays null and the line is left out of both
                            // collections passed to the save below.
                            if (result.Item1)
                            {
                                item.Lot = result.Item2;
                            }
                        } 
                    }
                }
                #endregion Pour chaque lot, trouve son identifiant à partir du numéro

                #region Save de la liste des détails
                // Lines with Identifiant 0 go in the first collection and saved lines in the
                // second, each only if it has a Lot; the lambda stamps the pallet id on each
                // entity.
                await SaveCollectionMappedNNWithIdentifier_ItemViewModel<Palette_ItemsItemViewModel, Palette_Items, Vue_Palette_Items_List>(
                    ListPalette_Items.Where(x => x.Identifiant == 0 && x.Lot.HasValue).ToList(),
                    ListPalette_Items.Where(x => x.Identifiant != 0 && x.Lot.HasValue).ToList(),
                    ListPalette_Items_Supprimes,
                    DataAccessService.Current.Palette_ItemsDataStore,
                    x =>
                    {
                        x.Palette = Palette.Identifiant;
                    });
                #endregion Save de la liste des détails

                // Reports success with the pallet id; the result of the collection save is not
                // checked here.
                return new Tuple<bool, long>(true, Palette.Identifiant);
            }
            #endregion Essai d'enregistrement dans le cloud

            // Reached only when the pallet identifier check above fails.
            return new Tuple<bool, long>(false, 0);
        }
        #endregion Mapping view model/ entité
    }

}
