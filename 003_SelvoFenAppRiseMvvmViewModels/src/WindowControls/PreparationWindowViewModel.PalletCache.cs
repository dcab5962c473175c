/*
 * Cancels a pick by scan, keeps a per-article cache of pallets at addresses, and works out the
 * time threshold after which a reserved pallet can no longer be reallocated. FlashAnnulationPrise
 * chooses where the goods go back: the original address or the nearest free quay address from
 * GetTheNearestAdresseasViewAsync. After a matching scan it deletes the content line, records an
 * internal movement if the address changed, and then reloads. ConstructCache fills
 * ListPalettesQuai through Cache_Refresh_Cache_PalettesAdresseQuai, and GetListPaletteQUAI reads
 * it under _SemaphoreSlim_InitProperties. Both reload methods call Cache_Clean first, because the
 * cache is filled with Dictionary.Add, which throws on a key that already exists.
 */
using DynamicData;
using DynamicData.Binding;
using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Entities_Views;
using SelvoFen.Helpers;
using SelvoFen.Strings;
using NLog;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Splat;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls
{
    public partial class PreparationWindowViewModel : ObservableWindowViewModel
    {
        #region CodeBarre
        /// <summary>
        /// Does nothing without a selected pick. The original address is kept if it is free, or if
        /// the first pallet stored there is the picked pallet and can take the quantity back.
        /// Example: pallet Quantite 100, Quantite_Restante 70, pick 20 gives 90 ≤ 100, so the
        /// original address is kept; a pick of 40 gives 110, so a quay address is used.
        /// </summary>
        public async Task FlashAnnulationPrise()
        {
            if (Selected_Prise != null)
            {
                Vue_Adresse_Depot_List VAD = await DataAccessService.Current.Adresse_DepotDataStore.GetViewItemAsync(Selected_Prise.Adresse_Depot);
                if (VAD != null)
                {
                    bool IsLibre = await DataAccessService.Current.Adresse_DepotDataStore.IsLibreAsync(Selected_Prise.Adresse_Depot.GetValueOrDefault());
                    if (!IsLibre)
                    {
                        Vue_Palette_List_Light firstPal = await DataAccessService.Current.PaletteDataStore.GetFirstPaletteWithAdresse_DepotAsync(VAD.Identifiant);
                        if (firstPal.Identifiant == Selected_Prise.Palette)
                        {
                            if ((firstPal.Quantite_Restante + Selected_Prise.Quantite) > firstPal.Quantite)
                            {
                                VAD = await GetTheNearestAdresseasViewAsync();
                            }
                        }
                        else
                        {
                            VAD = await GetTheNearestAdresseasViewAsync();
                        }
                    }
                }
                else
                {
                    // The pick's address does not resolve to a view, for example when it came from
                    // the quay, so a quay address is looked up instead.
                    VAD = await GetTheNearestAdresseasViewAsync();
                }

                // Item1 is whether the user confirmed the entry box, and Item2 is the scanned
                // text.
                var flash = MessageBoxService.Current.ShowMessageBoxAndWaitForEntry_Text("Redéposer le contenu à l'adresse " + VAD.MappedInformation_FullAdresse + " et flashez ce code", true);
                if (flash.Item1)
                {
                    // The scan must equal the full target address, except when the pick's address
                    // label is "QUAI"; then any scanned text is accepted.
                    if (flash.Item2 == VAD.MappedInformation_FullAdresse || Selected_Prise.MappedInformation_Adresse_Depot == "QUAI")
                    {
                        // The movement and pallet update below run only after the content line is
                        // really deleted.
                        bool _result = await DataAccessService.Current.Preparation_ContenuDataStore.DeleteEntityAsync(Selected_Prise.Identifiant);
                        if (_result)
                        {
                            // A movement is recorded only when the goods return somewhere other
                            // than the pick's original address.
                            if (Selected_Prise.Adresse_Depot != VAD.Identifiant)
                            {
                                // The pallet is read after the deletion, so Quantite_Restante
                                // below is its quantity once the pick is returned.
                                Vue_Palette_List pal = await DataAccessService.Current.PaletteDataStore.GetViewItemAsync(Selected_Prise.Palette);

                                SelvoFen.Entities.Mouvement_Interne movement = new Mouvement_Interne();
                                movement.Date_Mouvement = DateTime.Now;
                                movement.Date_Saisie = DateTime.Now;
                                movement.Salarie_Saisie = ShellViewModel.Current.ConnectedUser?.Identifiant;
                                movement.Adresse_Depot_IN = VAD.Identifiant;
                                movement.Depot_IN = VAD.Depot;
                                // A null original address means the goods came from the quay.
                                movement.Commentaire_Detail = "Annulation Préparation - " + (Selected_Prise.Adresse_Depot == null ? "Rangement du QUAI" : "Adresse Origine occupée");

                                movement.Adresse_Depot_OUT = pal.Adresse_Depot;
                                movement.Depot_OUT = pal.Depot;
                                movement.Quantite = pal.Quantite_Restante;
                                movement.Palette_IN = pal.Identifiant;
                                movement.Palette_OUT = pal.Identifiant;

                                IEnumerable<Vue_Type_Mouvement_Interne_List> list = await DataAccessService.Current.Type_Mouvement_InterneDataStore.GetViewItemsAsync();
                                // Uses the first movement type flagged IsDeplacement when the pick
                                // had an origin address, and the first flagged IsRangement
                                // otherwise.
                                movement.Type_Mouvement_Interne = list.FirstOrDefault(tm =>
                                {
                                    if (Selected_Prise.Adresse_Depot != null)
                                    {
                                        return tm.IsDeplacement;
                                    }
                                    else
                                    {
                                        return tm.IsRangement;
                                    }
                                }).Identifiant;

                                var resulttuple = await DataAccessService.Current.Mouvement_InterneDataStore.AddEntityAsync(movement);

                                // Each step depends on the one before: the pallet is moved only if
                                // the movement was stored, and the chat entry is made only if the
                                // pallet update succeeded. Item2 is the id the chat is attached
                                // to.
                                if (resulttuple.Item1)
                                {
                                    //Update Palette src et dest
                                    pal.Adresse_Depot = movement.Adresse_Depot_IN;
                                    pal.Depot = movement.Depot_IN;
                                    var resulttuplepal = await DataAccessService.Current.PaletteDataStore.UpdateEntityAsync(pal);

                                    if (resulttuplepal.Item1)
                                    {
                                        await ChatGenerator.GenerateAndInsertChatAutomatic("Annulation Préparation", resulttuplepal.Item2, (chat, id) => { chat.Palette = id; }, false);
                                    }
                                }
                            }

                            // The detail and every list are refreshed after any successful
                            // deletion, whether or not a movement was written.
                            await GetDetail();

                            await ReloadAll();                            
                        }
                        else
                        {
                            string message = "Erreur lors de la suppression, veuillez réessayer ulterieurement.";
                            SoundService.Current.PlayAsync(SoundType.Warning);
                            MessageBoxService.Current.ShowMessageBoxAndWaitReponse(message, true);
                        }
                    }
                    else
                    {
                        SoundService.Current.PlayAsync(SoundType.Warning);
                        MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Vous n'avez pas flashez le bon emplacement, désolé", true);
                    }
                }
            }
        }
        #endregion

        #region Cache
        /// <summary>
        /// Loads the first pallets found at each address and stores them under one key built from
        /// the selected order's client. Cache_Clean must have run first.
        /// </summary>
        private async Task ConstructCache()
        {
            // Cache
            var list = (await DataAccessService.Current.PaletteDataStore.GetFirstsPaletteWithAdresse_DepotAsync()).ToList();
            Dictionary<Request_Info, List<Vue_Palette_List_Light>> DicoPaletteAdresse_DepotQuai = new Dictionary<Request_Info, List<Vue_Palette_List_Light>>();

            DicoPaletteAdresse_DepotQuai.Add(new Request_Info(null, new List<long>() { (long)Selected_Commande.Client }), list);

            Cache_Refresh_Cache_PalettesAdresseQuai(DicoPaletteAdresse_DepotQuai);
        }

        private void Cache_Clean()
        {
            // Swaps in a new empty dictionary instead of clearing the old one.
            ListPalettesQuai = new Dictionary<long, List<Entities_Lists_Light.Vue_Palette_List_Light>>();
        }

        /// <summary>
        /// Only the first entry of the given dictionary is read. Its pallets are grouped by
        /// article.
        /// </summary>
        private void Cache_Refresh_Cache_PalettesAdresseQuai(Dictionary<Request_Info, List<Vue_Palette_List_Light>> DicoPalette)
        {
            var dico = DicoPalette.First().Value;
            // Example: pallets A(article 5), B(article 5) and C(article 7) give {5: [A, B], 7:
            // [C]}.
            foreach (long Identifiant_Article in dico.Select(t => (long)t.Article).Distinct())
            {
                ListPalettesQuai.Add(Identifiant_Article, dico.Where(pal => pal.Article == Identifiant_Article).ToList());
            }
        }

        /// <summary>
        /// Returns each cached pallet of the article together with its IsSelectable flag. The
        /// semaphore keeps callers from reading while another holder of the same lock is working.
        /// </summary>
        public async Task<List<Tuple<Vue_Palette_List_Light, bool>>> GetListPaletteQUAI(long identifiant_Article)
        {
            using (await _SemaphoreSlim_InitProperties.LockAsync())
            {
                var list = new List<Vue_Palette_List_Light>();
                try
                {
                    // An article that was not loaded into the cache makes the indexer throw. The
                    // catch logs it and falls back to an empty list, so the result is empty and no
                    // exception is raised.
                    list = ListPalettesQuai[identifiant_Article];
                }
                catch
                {
                    Logger.New().LogError("Erreur : Demande des palette d'un article pas demandé au chargement : Article= " + identifiant_Article);
                    list = new List<Vue_Palette_List_Light>();
                }

                List<Tuple<Vue_Palette_List_Light, bool>> ListeResult = new List<Tuple<Vue_Palette_List_Light, bool>>();
                // Each pallet is reloaded one at a time as a full view, one query per pallet,
                // because the light view does not carry IsSelectable.
                foreach (var pal in list)
                {
                    Vue_Palette_List _Vue_Palette_List = await DataAccessService.Current.PaletteDataStore.GetViewItemAsync(pal.Identifiant);
                    ListeResult.Add(new Tuple<Vue_Palette_List_Light, bool>(pal, _Vue_Palette_List.IsSelectable));
                }

                return ListeResult;
            }
        }
        #endregion

        /// <summary>
        /// Builds the pallet choice list for one article and the order's client. The bool says
        /// whether the pallet may be chosen for the selected pick, judged by its reservations and
        /// the group's reallocation threshold.
        /// </summary>
        private async Task<List<Tuple<Vue_Palette_List_Light, bool>>> CreateListForChoiceSmallWithReallocation(long id_Article, List<long?> groupes)
        {
            List<Tuple<Vue_Palette_List_Light, bool>> ListeResult = new List<Tuple<Vue_Palette_List_Light, bool>>();

            //Seuil a partir duquel la palette ne peut plus etre reallouer
            DateTime? _Seuil = await GetSeuilByGroupe(groupes);

            IEnumerable<Vue_Palette_List_Light> listAll = await DataAccessService.Current.PaletteDataStore.GetPalettesFromArticlesAsync(new List<long>() { id_Article }, Selected_Commande.Client);
            List<Vue_Palette_List_Light> ListAll = new List<Vue_Palette_List_Light>(listAll);

            IEnumerable<Vue_Palette_Reservation_List_By_Palette> List_ReservationByPalette = await DataAccessService.Current.Vue_Palette_Reservation_List_By_PaletteDataStore.GetPalettesFromArticlesFromClientAsync(new List<long>() { id_Article }, Selected_Commande.Client);

            foreach (var pal in ListAll)
            {
                // Gets the reservations of this one pallet. With none, the pallet is free to
                // choose.
                IEnumerable<Vue_Palette_Reservation_List_By_Palette> list = await DataAccessService.Current.Vue_Palette_Reservation_List_By_PaletteDataStore.GetPalettesFromArticlesFromClientAsync(new List<long>() { pal.Article }, Selected_Commande.Client, pal.Identifiant);
                if (!list.Any())
                {
                    //Palette disponible
                    ListeResult.Add(new Tuple<Vue_Palette_List_Light, bool>(pal, true));
                }
                else
                {
                    // A reserved pallet stays choosable when a threshold exists and the pick
                    // cannot block reallocation.
                    if (_Seuil != null && !Selected_Prise.CanBlockReallocation)
                    {
                        //Palette disponible
                        ListeResult.Add(new Tuple<Vue_Palette_List_Light, bool>(pal, true));
                    }
                    else if (this.Selected_Prise.Groupe == list.ToList()[0].Groupe && this.Selected_Prise.Identifiant == list.ToList()[0].Commande_Client_Client_Regroupee)
                    {
                        if (Selected_Prise.Lot == null || Selected_Prise.Lot == 0 || Selected_Prise.Lot == list.ToList()[0].Lot)
                        {
                            //Palette en prise actuelement
                            ListeResult.Add(new Tuple<Vue_Palette_List_Light, bool>(pal, true));
                        }
                        else
                        {
                            ListeResult.Add(new Tuple<Vue_Palette_List_Light, bool>(pal, false));
                        }
                    }
                    else
                    {
                        //Réallocatio possible
                        ListeResult.Add(new Tuple<Vue_Palette_List_Light, bool>(pal, false));
                    }
                }
            }

            return ListeResult;
        }

        #region GetAdresseQuai
        /// <summary>
        /// Searches the selected depot and all of its secondary depots for available quay-type
        /// addresses and takes the first one the store returns.
        /// </summary>
        private async Task<Vue_Adresse_Depot_List> GetTheNearestAdresseasViewAsync()
        {
            //Get Depots
            List<long?> _Identifiant_List = new List<long?>();
            _Identifiant_List.Add(SelectedDepot.Identifiant);
            _Identifiant_List.AddRange(SelectedDepot.DepotSecondaireList.Select(ds => (long?)ds.Identifiant));

            //Get Adresse
            IEnumerable<Vue_Adresse_Depot_List> DispoQuai = await DataAccessService.Current.Adresse_DepotDataStore.GetDisponibleDepotFromDepotFirstSort(_Identifiant_List, (uint)EnumTypeAdresseDepot.Quai);
            if (DispoQuai == null)
            {
                // With no result, it looks up the fixed quay address in the selected depot. Its
                // row, column and level come from splitting ConstCommon.LabelAdresseQuai on
                // Const.CodeSeparator, so the label needs at least three parts.
                return await DataAccessService.Current.Adresse_DepotDataStore.GetViewItemAsync(new Entities.Adresse_Depot() { Depot = SelectedDepot.Identifiant, Code_Rangée = ConstCommon.LabelAdresseQuai.Split(Const.CodeSeparator)[0], Code_Colonne = ConstCommon.LabelAdresseQuai.Split(Const.CodeSeparator)[1], Code_Niveau = ConstCommon.LabelAdresseQuai.Split(Const.CodeSeparator)[2] });
            }
            else
            {
                return DispoQuai.First();
            }
        }
        #endregion

        #region PlusEncours
        /// <summary>
        /// Clears the cache, loads the client's stock flows, and looks for the selected pick's
        /// pallet in each article list of the given cache. For each list that contains it and shows
        /// a negative balance on the T_lt_1 time dimension, it creates a remaining-order line for
        /// the missing quantity.
        /// </summary>
        public async Task<DataRequestResult> Reload_Identique(Dictionary<long, List<Vue_Palette_List_Light>> cacheValidComparePalette)
        {
            Cache_Clean();

            DataRequestResult data = null;

            // Waits about 100 ms on a pool thread before querying.
            await Task.Factory.StartNew(() => { Thread.Sleep(100); });

            var queryclient = await GetTypedQueryForClient(SelectedDepot.Identifiant);
            var resultInfo = await DataAccessService.Current.Engine.Service_Stock.Engine.Loader.LoadFlowsByDimension(_Service_Logistique, queryclient);

            foreach (var keyValuePair in cacheValidComparePalette)
            {
                Vue_Palette_List_Light pal = keyValuePair.Value.FirstOrDefault(cache => cache.Identifiant == this.Selected_Prise.Palette);
                if (pal != null)
                {
                    double solde = resultInfo.GetSolde(queryclient, pal, Dimension.DimensionTimeEnum.T_lt_1);
                    if (solde < 0)
                    {
                        // Example: a balance of -12 creates a line for 12.
                        await this.CreateLigneCR(pal, Math.Abs(solde), Commande_Client_Restants);
                    }
                }
            }


            return data;
        }

        /// <summary>
        /// Clears and rebuilds the pallet cache after a preparation has changed, then recomputes
        /// PreparationAVeille through ControleMvt. If the cache cannot be rebuilt, the error is
        /// logged and null is returned before ControleMvt runs.
        /// </summary>
        public async Task<DataRequestResult> Reload_PreparationModifiee(int g, Vue_Preparation_Contenu_List _selected, long? id_Preparation_Entete)
        {
            Cache_Clean();

            IEnumerable<Vue_Preparation_Detail_Commande_Client_List> PreparationEnCours;

            //Contenu de la Préparation
            if (id_Preparation_Entete.HasValue)
            {
                PreparationEnCours = await DataAccessService.Current.Vue_Preparation_Detail_Commande_Client_ListDataStore.GetViewListItemsAsync(id_Preparation_Entete, Selected_Commande.Identifiant);
            }
            else
            {
                // Without a header id, the selected content line alone stands for the preparation.
                PreparationEnCours = new List<Vue_Preparation_Detail_Commande_Client_List>() { new Vue_Preparation_Detail_Commande_Client_List().SetProperties(_selected) };
            }

            await Task.Factory.StartNew(() => { Thread.Sleep(100); });

            Dictionary<long, List<Vue_Palette_List_Light>> cacheValidComparePalette = new Dictionary<long, List<Vue_Palette_List_Light>>();
            // Points to the new empty dictionary set up by Cache_Clean, which ConstructCache then
            // fills.
            cacheValidComparePalette = ListPalettesQuai;

            try
            {
                await ConstructCache();
            }
            catch (Exception)
            {
                Logger.New().LogError("Erreur au reload automatique de la préparation");
                return null;
            }

            DataRequestResult dr = null;

            PreparationAVeille = await ControleMvt();

            return dr;
        }
        #endregion

        /// <summary>
        /// True when the client has at least one reservation on this pallet for the article.
        /// </summary>
        public async Task<bool> IsPaletteReservation(long id_Article, long identifiant_Palette)
        {
            return await DataAccessService.Current.Vue_Palette_Reservation_List_By_PaletteDataStore.CountPalettesFromArticlesFromClientAsync(new List<long>() { id_Article }, Selected_Commande.Client, identifiant_Palette) > 0;
        }

        /// <summary>
        /// Reads the pick time threshold of a filiere from CacheHorraireDePrise, and returns null
        /// when it has none. Nothing is awaited.
        /// </summary>
        public async Task<DateTime?> GetSeuilByFiliere(long? filiere)
        {
            if (CacheHorraireDePrise.ContainsKey(filiere))
            {
                return CacheHorraireDePrise[filiere];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// A threshold is found only when exactly one group is given; a null list, an empty list,
        /// several groups or a null id all give null. A group without Liste_Filiere uses its own
        /// Filiere. Otherwise the latest threshold among its filieres is taken, for example 08:00,
        /// 10:30 and none give 10:30.
        /// </summary>
        public async Task<DateTime?> GetSeuilByGroupe(List<long?> groupes)
        {
            Vue_Groupe_List groupe = null;

            //Groupe
            if (groupes?.Count == 1)
            {
                if (groupes[0] == null)
                {
                    return null;
                }

                groupe = await DataAccessService.Current.GroupeDataStore.GetViewItemAsync((long)groupes.First());
                if (groupe.Liste_Filiere == null)
                {
                    return await this.GetSeuilByFiliere(groupe.Filiere);
                }
                else
                {
                    // DateTime.MinValue marks that no filiere had a threshold, and it is turned
                    // into null below.
                    FuzzyDate result = new FuzzyDate(DateTime.MinValue);
                    IEnumerable<Vue_Filiere_List> list = await DataAccessService.Current.FiliereDataStore.GetFilieresMinifierFromIdentifiants(groupe.Liste_Filiere);

                    foreach (var filiere in list)
                    {
                        DateTime? temp = await this.GetSeuilByFiliere(filiere.Identifiant);
                        if (temp != null)
                        {
                            result = FuzzyDate.Max(result, (DateTime)temp);
                        }
                    }

                    if (result.Date == DateTime.MinValue)
                    {
                        return null;
                    }

                    // Rebuilds the date from its ticks with DateTimeKind.Local.
                    return new DateTime(result.Date.Ticks, DateTimeKind.Local);
                }
            }

            return null;
        }
    }
}
