/*
 * Holds the list behind a combo box as a BindingList of view items, filled from one of three
 * sources: a filtered callback, a data store or per-id callbacks. When editing, FirstloadItems
 * first adds the current record alone so the selection can show early. LoadItemsAsync then fetches
 * the full list, applies the predicate and filterItems, and merges the result into Items by
 * Identifiant. Items are added on the UI thread and duplicates are skipped. Focus commands either
 * call caller-supplied actions or trigger a lazy first load. The IsLoading and loaded flags,
 * together with lastIdKnown, coordinate these calls.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using SelvoFen.Entities.Base;
using Microsoft.Xaml.Behaviors.Core;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace SelvoFen.App.Rise.Mvvm.Helpers
{
    public interface IComboBoxCollection {
        public void ChangeLostFocus(Action lostFocus);
        public void ChangeGotFocus(Action gotFocus);
        public Task WaitForLoaded();
    }
    public class ComboBoxCollection<TEntity, TView>: ReactiveObject, IComboBoxCollection where TEntity : EntityWithoutCreationInformations, new() where TView : TEntity,new()
    {
        
        /// <summary>
        /// When false, FirstloadItems never starts the full load; it then happens on focus, if no
        /// GotFocus action is set, or when a caller calls LoadItemsAsync.
        /// </summary>
        private bool loadNow = false;
        /// <summary>
        /// Becomes true only after the UI callback merges a result without error.
        /// </summary>
        private bool loaded = false;
        /// <summary>
        /// Id of the record being edited; used as the default id for reloads and never removed from
        /// Items during a merge.
        /// </summary>
        private long? lastIdKnown = null;
        private Func<TView, bool> predicate;

        private BaseDataStoreCloud<TEntity,TView> dataStore = null;

        private Func<long?,Task<TView>> howToGetLightItem = null;
        private Func<long?,Task<IEnumerable<TView>>> howToGetLightItems = null;
        /// <summary>
        /// Identity by default, so items pass through unchanged unless a filter is given.
        /// </summary>
        private Func<IEnumerable<TView>, IEnumerable<TView>> filterItems = (x) => x;
        /// <summary>
        /// Set through ChangeGetFilteredItems; when present it takes priority over both other
        /// sources.
        /// </summary>
        private Func<Task<IEnumerable<TView>>> GetFilteredItems = null;
        private Action LostFocus = null;
        private Action GotFocus = null;

        /// <summary>
        /// Data store variant: FirstloadItems reads the single record from the store, and loads use
        /// GetViewItemsAsync.
        /// </summary>
        public ComboBoxCollection(BaseDataStoreCloud<TEntity, TView> _dataStore, Func<TView, bool> _predicate = null, Func<IEnumerable<TView>, IEnumerable<TView>> _filterItems = null , bool _loadNow = true)
        {
            loadNow = _loadNow;
            this.Items = new BindingList<TView>();
            IsLoading = false;
            GotFocusCommand = new ActionCommand(ExecuteGotFocus);
            LostFocusCommand = new ActionCommand(ExecuteLostFocus);
            
            this.dataStore = _dataStore;
            this.howToGetLightItem = null;
            if (_predicate != null)
                this.predicate = _predicate;
            if (_filterItems != null)
            {
                this.filterItems = _filterItems;
            }
        }

        /// <summary>
        /// Callback variant: the first delegate fetches the record being edited, the second fetches
        /// the list for a given id.
        /// </summary>
        public ComboBoxCollection(Func<long?, Task<TView>> _howToGetLightItem,Func<long?, Task<IEnumerable<TView>>> _howToGetLightItems, Func<TView, bool> _predicate = null, Func<IEnumerable<TView>, IEnumerable<TView>> _filterItems = null, bool _loadNow = true)
        {
            loadNow = _loadNow;
            this.Items = new BindingList<TView>();
            IsLoading = false;
            GotFocusCommand = new ActionCommand(ExecuteGotFocus);
            LostFocusCommand = new ActionCommand(ExecuteLostFocus);
            
            this.dataStore = null;
            this.howToGetLightItem = _howToGetLightItem;
            this.howToGetLightItems = _howToGetLightItems;
            if (_predicate != null)
                this.predicate = _predicate;
            if (_filterItems != null)
            {
                this.filterItems = _filterItems;
            }
        }
        public bool IsLoaded()
        {
            return loaded;
        }

        /// <summary>
        /// Polls every 20 ms. It also returns at once when no load is running, even if nothing has
        /// been loaded yet.
        /// </summary>
        public async Task WaitForLoaded()
        {
            while (!IsLoaded() && IsLoading)
            {
                await Task.Delay(20);
            }
        }
        [ReactiveAttribute]
        public BindingList<TView> Items { get; set; }
        [ReactiveAttribute]
        public bool IsLoading { get; set; }
        public bool IsLoadingFirstLoad { get; set; }

        /// <summary>
        /// Any failure while fetching the record is swallowed, and lastIdKnown keeps its previous
        /// value.
        /// </summary>
        public async Task FirstloadItems(bool isEditing , long? id)
        {
            try
            {
                IsLoadingFirstLoad = true; 
                if (isEditing)
                {
                    // recupération de l'enregsitrement dans la datastore
                    var LightItem = dataStore is not null ? await dataStore.GetViewItemAsync(id) : await this.howToGetLightItem(id);
                    // Skips the add when the record is already in the list, so repeated calls
                    // don't duplicate it.
                    if (LightItem is not null && !Items.Any(x => x.Identifiant == id))
                        Items.Add(LightItem);
                    
                    lastIdKnown = id;

                }
            }
            catch
            {
            }
            finally
            {
                IsLoadingFirstLoad = false;
            }

            // Not awaited: FirstloadItems returns before the full list arrives.
            if (loadNow)
                LoadItemsAsync(lastIdKnown);
        }

        /// <summary>
        /// A utiliser pour aller recupérer un item spécifique 
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public TView GetMySelectedItem(long? id)
        {
            // A null id is compared as 0.
            return Items?.FirstOrDefault(x => x.Identifiant == id.GetValueOrDefault());
        }

        /// <summary>
        /// Reloads around the last record known, as the focus and first-load reloads do.
        /// </summary>
        public Task LoadItemsAsync()
        {
            return LoadItemsAsync(lastIdKnown);
        }

        public async Task LoadItemsAsync(long? id)
        {
            try
            {
                // Guard against concurrent reloads; IsLoading is cleared by the UI callback, or
                // by the catch below when the load fails before that callback.
                if (IsLoading) return; 
                
                IsLoading = true;
                // pour éviter d'être dépendant des mouemnets utilisateur
                int iteration = 1;
                // Waits at most 19 rounds of 20 ms, about 380 ms, for a running FirstloadItems to
                // finish before reading the sources.
                while (IsLoadingFirstLoad && iteration < 20)
                {
                    await Task.Delay(20); iteration += 1;
                }
              // cettte variable permet de charger les datas dans un autre objet que l'objet notifié
              // la liste des items temporaires ne contient que les nouveaux items, les items ne correspondnant plus ne seront pas retirés
              // il faut ensuite "enlever" les items qui remontent plus
                IEnumerable<TView> items = null;

                // Source priority: filtered callback, then data store, then the per-id callback.
                // With none set, items stays null and the enumeration further down throws; the
                // load is then dropped and IsLoading cleared.
                if (GetFilteredItems is not null)
                {
                    items = await GetFilteredItems();
                }
                else if (dataStore is not null)
                {
                    items = await dataStore?.GetViewItemsAsync();
                }

                else if (this.howToGetLightItems is not null)
                {
                    items = await this.howToGetLightItems(id);
                }
                
                if (this.predicate is not null)
                    items = items?.Where(this.predicate);
                

                // Called even when items is null; a custom filter must accept null.
                if (filterItems is not null)
                    items = filterItems(items);

                // Removal happens here, off the UI thread. It removes every existing entry missing
                // from the new result, except the current id.
                foreach (var identifiantToRemove in Items.Where(x=> !items.Any(y=> y.Identifiant == x.Identifiant) && x.Identifiant != id.GetValueOrDefault()).Select((x) => x.Identifiant).ToList())
                {
                    Items.Remove(Items.FirstOrDefault(x=>x.Identifiant == identifiantToRemove));
                }
               
            // Example: Items holds 1, 2 and 3, the result holds 2 and 4, and id is 3. The removal
            // above drops 1 and keeps 3, and this callback adds 4, giving 2, 3, 4. The method
            // returns once this is queued, so IsLoading stays true until it runs.
            DispatcherService.Current.BeginInvokeOnUI(() =>
            {
                try
                {
                    foreach (var item in items)
                    {
                        if (!Items.Any(x => x.Identifiant == item.Identifiant))
                        {
                            Items.Add(item);
                        }
                    }
                    // Set only when every item was merged; an exception here leaves loaded false,
                    // so the next focus retries.
                    loaded = true;
                }
                catch (Exception ex)
                {
                }
                finally
                {
                    IsLoading = false;
                }
            });
                
            }
            catch (Exception ex)
            {
                IsLoading = false;
            }
        }

        [ReactiveAttribute]
        public ICommand LostFocusCommand { get; set; }
        void ExecuteLostFocus()
        {
            LostFocus?.Invoke();
        }

        /// <summary>
        /// Only replaces the source; the new source is used on the next LoadItemsAsync call.
        /// </summary>
        public void ChangeGetFilteredItems(Func<Task<IEnumerable<TView>>> getFilteredItems)
        {
            GetFilteredItems = getFilteredItems;
        }
        public void ChangeLostFocus(Action lostFocus)
        {
            LostFocus = lostFocus;
        }
        [ReactiveAttribute]
        public ICommand GotFocusCommand { get; set; }
        /// <summary>
        /// Without a GotFocus action, focus loads once until loaded is true. After that, focus does
        /// nothing. A set action replaces this automatic load entirely.
        /// </summary>
        void ExecuteGotFocus()
        {
             
                if (GotFocus is null)
                {
                if (!loaded)
                {
                    // Not awaited; a load already in progress makes this call return without
                    // effect.
                    LoadItemsAsync(lastIdKnown);
                    return;
                }

            }
            else
            {
                    {
                        GotFocus?.Invoke();
                    }
                
            }
        }
        public void ChangeGotFocus(Action gotFocus)
        {
            GotFocus = gotFocus;
        }
    }
}
