using System;
using System.Linq;
using System.Threading.Tasks;
using System.Reactive;
using Microsoft.Win32;

using Splat;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;

using SelvoFen.App.Services;
using SelvoFen.App.Rise.Mvvm.Helpers;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;

using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Strings.Helpers;
using SelvoFen.Strings.Enums;
namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>View model to deal with Adresse_Depot items</summary>
    public class Adresse_DepotEditItemViewModel : ObservableEditItemViewModel<Adresse_Depot>
    {
        public Adresse_DepotEditItemViewModel(Adresse_Depot item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Adresse_Depot_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Adresse_Depot_Edit_Title_Update, null, identifierFromAnotherModule)
        {
            Identifiant = new();
            Picking = new();
            Bloquer = new();
            Hauteur_Max = new();
            Poid_Max = new();
            MultiPalette = new();
            Depot = new();
            Salle = new();
            Allee = new();
            Rayon = new();
            Hauteur = new();
            Famille = new();
            Categorie = new();
            Sous_Categorie = new();
            Type_Conditionnement = new();
            Conditionnement = new();
            Article = new();
            Type_Palette = new();
            List_Depot = new(DataAccessService.Current.DepotDataStore);
            List_Salle = new(DataAccessService.Current.SalleDataStore);
            List_Allee = new(DataAccessService.Current.AlleeDataStore);
            List_Rayon = new(DataAccessService.Current.RayonDataStore);
            List_Hauteur = new(DataAccessService.Current.HauteurDataStore);
            List_Famille = new(DataAccessService.Current.FamilleDataStore);
            List_Categorie = new(DataAccessService.Current.CategorieDataStore);
            List_Sous_Categorie = new(DataAccessService.Current.Sous_CategorieDataStore);
            List_Type_Conditionnement = new(DataAccessService.Current.Type_ConditionnementDataStore);
            List_Conditionnement = new(DataAccessService.Current.ConditionnementDataStore);
            List_Article = new(DataAccessService.Current.ArticleDataStore);
            List_Type_Palette = new(DataAccessService.Current.Type_PaletteDataStore);
            EndConstructor();
        }

        #region Observable properties corresponding to entity properties

        /// <summary>Observable property to interact with the UI</summary>
        [Reactive] 
        public Verifications.VerificationField<long> Identifiant { get; set; }

        /// <summary>Observable property to interact with the UI</summary>
        [Reactive] 
        public Verifications.VerificationField<bool> Picking { get; set; }

        /// <summary>Observable property to interact with the UI</summary>
        [Reactive] 
        public Verifications.VerificationField<bool> Bloquer { get; set; }

        /// <summary>Observable property to interact with the UI</summary>
        [Reactive] 
        public Verifications.VerificationField<double?> Hauteur_Max { get; set; }

        /// <summary>Observable property to interact with the UI</summary>
        [Reactive] 
        public Verifications.VerificationField<double?> Poid_Max { get; set; }

        /// <summary>Observable property to interact with the UI</summary>
        [Reactive] 
        public Verifications.VerificationField<bool> MultiPalette { get; set; }

        /// <summary>Observable property to interact with the UI</summary>
        [Reactive] 
        public Verifications.VerificationField<Vue_Depot_List> Depot { get; set; }

        /// <summary>Observable property to interact with the UI</summary>
        [Reactive] 
        public Verifications.VerificationField<Vue_Salle_List> Salle { get; set; }

        /// <summary>Observable property to interact with the UI</summary>
        [Reactive] 
        public Verifications.VerificationField<Vue_Allee_List> Allee { get; set; }

        /// <summary>Observable property to interact with the UI</summary>
        [Reactive] 
        public Verifications.VerificationField<Vue_Rayon_List> Rayon { get; set; }

        /// <summary>Observable property to interact with the UI</summary>
        [Reactive] 
        public Verifications.VerificationField<Vue_Hauteur_List> Hauteur { get; set; }

        /// <summary>Observable property to interact with the UI</summary>
        [Reactive] 
        public Verifications.VerificationField<Vue_Famille_List> Famille { get; set; }

        /// <summary>Observable property to interact with the UI</summary>
        [Reactive] 
        public Verifications.VerificationField<Vue_Categorie_List> Categorie { get; set; }

        /// <summary>Observable property to interact with the UI</summary>
        [Reactive] 
        public Verifications.VerificationField<Vue_Sous_Categorie_List> Sous_Categorie { get; set; }

        /// <summary>Observable property to interact with the UI</summary>
        [Reactive] 
        public Verifications.VerificationField<Vue_Type_Conditionnement_List> Type_Conditionnement { get; set; }

        /// <summary>Observable property to interact with the UI</summary>
        [Reactive] 
        public Verifications.VerificationField<Vue_Conditionnement_List> Conditionnement { get; set; }

        /// <summary>Observable property to interact with the UI</summary>
        [Reactive] 
        public Verifications.VerificationField<Vue_Article_List> Article { get; set; }

        /// <summary>Observable property to interact with the UI</summary>
        [Reactive] 
        public Verifications.VerificationField<Vue_Type_Palette_List> Type_Palette { get; set; }

        #endregion

        #region Observable association collections

        /// <summary>Observable property which allows you to know if the window reference data was successfully recovered</summary>
        [Reactive] 
        public ComboBoxCollection<Depot, Vue_Depot_List> List_Depot { get; set; }

        /// <summary>Observable property which allows you to know if the window reference data was successfully recovered</summary>
        [Reactive] 
        public ComboBoxCollection<Salle, Vue_Salle_List> List_Salle { get; set; }

        /// <summary>Observable property which allows you to know if the window reference data was successfully recovered</summary>
        [Reactive] 
        public ComboBoxCollection<Allee, Vue_Allee_List> List_Allee { get; set; }

        /// <summary>Observable property which allows you to know if the window reference data was successfully recovered</summary>
        [Reactive] 
        public ComboBoxCollection<Rayon, Vue_Rayon_List> List_Rayon { get; set; }

        /// <summary>Observable property which allows you to know if the window reference data was successfully recovered</summary>
        [Reactive] 
        public ComboBoxCollection<Hauteur, Vue_Hauteur_List> List_Hauteur { get; set; }

        /// <summary>Observable property which allows you to know if the window reference data was successfully recovered</summary>
        [Reactive] 
        public ComboBoxCollection<Famille, Vue_Famille_List> List_Famille { get; set; }

        /// <summary>Observable property which allows you to know if the window reference data was successfully recovered</summary>
        [Reactive] 
        public ComboBoxCollection<Categorie, Vue_Categorie_List> List_Categorie { get; set; }

        /// <summary>Observable property which allows you to know if the window reference data was successfully recovered</summary>
        [Reactive] 
        public ComboBoxCollection<Sous_Categorie, Vue_Sous_Categorie_List> List_Sous_Categorie { get; set; }

        /// <summary>Observable property which allows you to know if the window reference data was successfully recovered</summary>
        [Reactive] 
        public ComboBoxCollection<Type_Conditionnement, Vue_Type_Conditionnement_List> List_Type_Conditionnement { get; set; }

        /// <summary>Observable property which allows you to know if the window reference data was successfully recovered</summary>
        [Reactive] 
        public ComboBoxCollection<Conditionnement, Vue_Conditionnement_List> List_Conditionnement { get; set; }

        /// <summary>Observable property which allows you to know if the window reference data was successfully recovered</summary>
        [Reactive] 
        public ComboBoxCollection<Article, Vue_Article_List> List_Article { get; set; }

        /// <summary>Observable property which allows you to know if the window reference data was successfully recovered</summary>
        [Reactive] 
        public ComboBoxCollection<Type_Palette, Vue_Type_Palette_List> List_Type_Palette { get; set; }

        #endregion

        #region Data initialization

        /// <summary>Load the association lists of entities</summary>
        public override async Task Initialize_0_LoadListsAsync()
        {
            // Parent class specific initialization first
            await base.Initialize_0_LoadListsAsync();

            // Each list is queued with AddLoadListTask instead of being awaited in turn, so no
            // list may depend on another having finished loading.
            AddLoadListTask(async () =>
            {
                // AssociatedItem?. passes null when there is no associated item. Together with
                // IsEditing, that is the only input FirstloadItems gets to tell a new record from
                // an edited one.
                await List_Depot.FirstloadItems(IsEditing, AssociatedItem?.Depot);
            });

            AddLoadListTask(async () =>
            {
                await List_Type_Palette.FirstloadItems(IsEditing, AssociatedItem?.Type_Palette);
            });

            AddLoadListTask(async () =>
            {
                await List_Article.FirstloadItems(IsEditing, AssociatedItem?.Article);
            });

            AddLoadListTask(async () =>
            {
                await List_Type_Conditionnement.FirstloadItems(IsEditing, AssociatedItem?.Type_Conditionnement);
            });

            AddLoadListTask(async () =>
            {
                await List_Conditionnement.FirstloadItems(IsEditing, AssociatedItem?.Conditionnement);
            });

            AddLoadListTask(async () =>
            {
                await List_Sous_Categorie.FirstloadItems(IsEditing, AssociatedItem?.Sous_Categorie);
            });

            AddLoadListTask(async () =>
            {
                await List_Categorie.FirstloadItems(IsEditing, AssociatedItem?.Categorie);
            });

            AddLoadListTask(async () =>
            {
                await List_Famille.FirstloadItems(IsEditing, AssociatedItem?.Famille);
            });

            AddLoadListTask(async () =>
            {
                await List_Hauteur.FirstloadItems(IsEditing, AssociatedItem?.Hauteur);
            });

            AddLoadListTask(async () =>
            {
                await List_Rayon.FirstloadItems(IsEditing, AssociatedItem?.Rayon);
            });

            AddLoadListTask(async () =>
            {
                await List_Allee.FirstloadItems(IsEditing, AssociatedItem?.Allee);
            });

            AddLoadListTask(async () =>
            {
                await List_Salle.FirstloadItems(IsEditing, AssociatedItem?.Salle);
            });
        }

        /// <summary>Set the default values of the entity specific properties after initialize</summary>
        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Adresse_Depot item)
        {
            // Task.Delay(0) returns a task that is already complete. It only lets this override
            // stay async and does not yield.
            await Task.Delay(0);

            // These calls read from the List_ collections, so those collections must already be
            // filled. item may be null, and then each field gets the result of
            // GetMySelectedItem(null).
            Type_Palette.Value = List_Type_Palette.GetMySelectedItem(item?.Type_Palette);

            Article.Value = List_Article.GetMySelectedItem(item?.Article);

            Type_Conditionnement.Value = List_Type_Conditionnement.GetMySelectedItem(item?.Type_Conditionnement);

            Conditionnement.Value = List_Conditionnement.GetMySelectedItem(item?.Conditionnement);

            Sous_Categorie.Value = List_Sous_Categorie.GetMySelectedItem(item?.Sous_Categorie);

            Categorie.Value = List_Categorie.GetMySelectedItem(item?.Categorie);

            Famille.Value = List_Famille.GetMySelectedItem(item?.Famille);

            // The five key fields are assigned one after another. Each assignment can start a rule
            // that calls CheckUniciteAsync, and that check stays OK until the last of the five is
            // set.
            Depot.Value = List_Depot.GetMySelectedItem(item?.Depot);

            Hauteur.Value = List_Hauteur.GetMySelectedItem(item?.Hauteur);

            Rayon.Value = List_Rayon.GetMySelectedItem(item?.Rayon);

            Allee.Value = List_Allee.GetMySelectedItem(item?.Allee);

            Salle.Value = List_Salle.GetMySelectedItem(item?.Salle);
        }

        #endregion

        #region Entity object validation

        /// <summary>Initializes validation rules</summary>
        public override async Task Initialize_5_VerificationRules(Adresse_Depot item)
        {
            // Completed-task await, as in Initialize_4, so the override can stay async.
            await Task.Delay(0);

            // Site, room, aisle, shelf and level each get the same rule: the value must be set,
            // then the five together must be unique. AndAsync takes the uniqueness check as a
            // delegate, so the data store call is made inside it.
            Depot.ResetVerificationRule(async x =>
            {
                return await Verifications.AndAsync(
                    Verifications.Object.NotNull(x),
                    async () => await CheckUniciteAsync()
                );
            });

            // Each key field is registered with the other four. If a field is added to or removed
            // from CheckUniciteAsync, update its rule and these lists in every block so they stay
            // symmetric.
            Depot.AddTestAssocie(Hauteur);
            Depot.AddTestAssocie(Rayon);
            Depot.AddTestAssocie(Allee);
            Depot.AddTestAssocie(Salle);

            // Same rule as the site field. All five rules call CheckUniciteAsync, which reads the
            // current values of all five fields, not just x.
            Hauteur.ResetVerificationRule(async x =>
            {
                return await Verifications.AndAsync(
                    Verifications.Object.NotNull(x),
                    async () => await CheckUniciteAsync()
                );
            });

            Hauteur.AddTestAssocie(Depot);
            Hauteur.AddTestAssocie(Rayon);
            Hauteur.AddTestAssocie(Allee);
            Hauteur.AddTestAssocie(Salle);

            Rayon.ResetVerificationRule(async x =>
            {
                return await Verifications.AndAsync(
                    Verifications.Object.NotNull(x),
                    async () => await CheckUniciteAsync()
                );
            });

            Rayon.AddTestAssocie(Depot);
            Rayon.AddTestAssocie(Hauteur);
            Rayon.AddTestAssocie(Allee);
            Rayon.AddTestAssocie(Salle);

            Allee.ResetVerificationRule(async x =>
            {
                return await Verifications.AndAsync(
                    Verifications.Object.NotNull(x),
                    async () => await CheckUniciteAsync()
                );
            });

            Allee.AddTestAssocie(Depot);
            Allee.AddTestAssocie(Hauteur);
            Allee.AddTestAssocie(Rayon);
            Allee.AddTestAssocie(Salle);

            Salle.ResetVerificationRule(async x =>
            {
                return await Verifications.AndAsync(
                    Verifications.Object.NotNull(x),
                    async () => await CheckUniciteAsync()
                );
            });

            Salle.AddTestAssocie(Depot);
            Salle.AddTestAssocie(Hauteur);
            Salle.AddTestAssocie(Rayon);
            Salle.AddTestAssocie(Allee);
        }

        #endregion

        #region Save the entity

        /// <summary>
        /// IsEditing decides between update and add on the same data store. The tuple returned is
        /// whatever the data store gives back, a success flag and a long, and is passed through
        /// unchanged.
        /// </summary>
        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // Use data store service to add or update item
            if (IsEditing)
            {
                // Update
                return await DataAccessService.Current.Adresse_DepotDataStore.UpdateEntityAsync(toAddOrUpdate);
            }
            else
            {
                // Add
                return await DataAccessService.Current.Adresse_DepotDataStore.AddEntityAsync(toAddOrUpdate);
            }
        }

        #endregion

        #region Specifics verifications

        /// <summary>Verify same Depot, Salle, Allee, Rayon, Hauteur</summary>
        private async Task<Tuple<bool, string>> CheckUniciteAsync()
        {
            // Checks whether another storage location already has this same site, room, aisle,
            // shelf and level. Because && short-circuits, the data store is only queried once all
            // five key fields hold a value. The record's own Identifiant is excluded, so saving an
            // unchanged record does not clash with itself. Example: when editing record 12, a
            // record 15 with the same five values gives KO, while a match only on record 12 gives
            // OK. Every row from GetViewItemsAsync is fetched and filtered in memory, so each call
            // reads the whole table.
            if (Verifications.Object.NotNull(Depot.Value).Item1 == Verifications.OK
            && Verifications.Object.NotNull(Salle.Value).Item1 == Verifications.OK
            && Verifications.Object.NotNull(Allee.Value).Item1 == Verifications.OK
            && Verifications.Object.NotNull(Rayon.Value).Item1 == Verifications.OK
            && Verifications.Object.NotNull(Hauteur.Value).Item1 == Verifications.OK
            && (await DataAccessService.Current.Adresse_DepotDataStore.GetViewItemsAsync(false)).Any(x => x.Identifiant != Identifiant.Value
                                                                                                && x.Depot == Depot.Value?.Identifiant
                                                                                                && x.Salle == Salle.Value?.Identifiant
                                                                                                && x.Allee == Allee.Value?.Identifiant
                                                                                                && x.Rayon == Rayon.Value?.Identifiant
                                                                                                && x.Hauteur == Hauteur.Value?.Identifiant))
            {
                // The message is a translated resource key, not fixed text.
                return new Tuple<bool, string>(Verifications.KO, ResourceKeys.Message_AlreadyExists.GetTranslation());
            }

            // Also returned when any key field is empty. The NotNull part of each field's rule
            // reports the missing value, so an empty field never shows the duplicate message as
            // well.
            return new Tuple<bool, string>(Verifications.OK, string.Empty);
        }


        #endregion
    }
}
