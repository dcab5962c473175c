/*
 * Lists the dollar option entries, opens add, duplicate and edit forms for them, deletes them, and
 * adds a right-click action that simulates an exchange gain. The base CrudPageViewModel drives the
 * page: it calls the overrides below for the list rows, the identifier, the security keys and each
 * CRUD step. Every data read and delete goes through DataAccessService.Current. The gain
 * simulation asks the user for a spot rate and classifies each selected option against its
 * barriers and boosted rate. It then mails an HTML summary of the results to the connected
 * employee's professional address.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using List = SelvoFen.Entities_Lists.Vue_Option_Dollar_List;
using Item = SelvoFen.Entities.Option_Dollar;
using ItemEditViewModel = SelvoFen.App.Rise.Mvvm.ViewModels.Items.Option_DollarEditItemViewModel;

using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities.Base;
using SelvoFen.Helpers;
using SelvoFen.Strings;
using SelvoFen.Strings.Enums;
using FontAwesome.WPF;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Gestion
{
    public class Option_DollarPageViewModel : CrudPageViewModel<List>
    {
        #region Properties and variables 

        #endregion

        #region Override : implement abstract functions of BaseCrudPageViewModel

        /// <summary>
        /// The base class uses this selector to match rows by their Identifiant, for example when
        /// it reloads one row through the accessor below.
        /// </summary>
        public override Func<List, long> FuncToGetIdentifier()
        {
            return item => item.Identifiant;
        }

        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
        {
            return async id => await DataAccessService.Current.Option_DollarDataStore.GetViewItemAsync(id);
        }

        public override SecurityKeys? GetSecurityKey_Add()
		{
            return SecurityKeys.Gestion_Option_Dollar_Ajout;
		}

        public override SecurityKeys? GetSecurityKey_Edit()
        {
            return SecurityKeys.Gestion_Option_Dollar_Modification;
        }

        public override SecurityKeys? GetSecurityKey_Delete()
        {
            return SecurityKeys.Gestion_Option_Dollar_Suppression;
        }

        #endregion

        #region Constructors

        public Option_DollarPageViewModel() : base(ResourceKeys.Menu_Option_Dollar)
        {
            EndConstructor();
        }

        #endregion

        #region Method of BaseViewModel : OnlyRead, SearchCommand, Add, Edit, Delete, ShowObject, ShowError

        protected override async Task<IEnumerable<List>> GetAllItemsAsync(CancellationToken cts)
        {
            return await DataAccessService.Current.Option_DollarDataStore.GetViewItemsAsync();
        }

        /// <summary>
        /// Wraps the factory in a completed task, so a blank edit view model is only built when the
        /// lazy wrapper is evaluated.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new ItemEditViewModel()));
        }

        /// <summary>
        /// A null row falls back to identifier 0 before the store lookup. The copy is made with
        /// Cloner rather than by editing the fetched entity.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(List item)
        {
            var itemOriginal = await DataAccessService.Current.Option_DollarDataStore.GetViewItemAsync(item?.Identifiant ?? 0);


            var itemDuplicate = Cloner.Clone(itemOriginal);

            // Clears the label so the duplicate does not carry the source option's name.
            itemDuplicate.Libelle = string.Empty;
            

            // The points are read from the source option before the user is asked, so they are
            // loaded even when copying them is declined.
            var pts = await DataAccessService.Current.Point_De_TermeDataStore.GetItemsOfOptionAsync(itemOriginal.Identifiant);

            var newoption = new ItemEditViewModel(itemDuplicate);
            // Points are only added once the edit view model has finished loading, so they are
            // added to the collection after its load completes.
            await newoption.WaitUntilEndOfLoadingAsync();

            if (MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Voulez-vous dupliquer les points de terme?"))
            {
                foreach(var pt in pts)
                {
                    var newpt = new SelvoFen.App.Rise.Mvvm.ViewModels.Items.Point_De_TermeItemViewModel(pt);
    
                    // Both the point's own identifier and its link to the parent option are reset
                    // to 0, so the copies keep neither the source point's identifier nor the
                    // source option's.
                    newpt.Identifiant = 0;
                    newpt.Option_Dollar = 0;
                    newoption.Point_De_Termes.Add(newpt);
                }
            }

            // Unlike AddAsync, the view model is built eagerly here, and the lazy factory just
            // hands back that same instance.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => newoption));
        }

        /// <summary>
        /// The fetched entity goes straight into the edit view model without a copy, unlike
        /// DuplicateAsync.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(List item)
        {
            var itemOriginal = await DataAccessService.Current.Option_DollarDataStore.GetViewItemAsync(item?.Identifiant ?? 0);

            var itemUpdate = itemOriginal;

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new ItemEditViewModel(itemUpdate)));
        }

        /// <summary>
        /// The nullable result from the store's DeleteEntityAsync is passed back unchanged to the
        /// base class.
        /// </summary>
        protected override async Task<bool?> DeleteAsync(List item)
        {
            var result = await DataAccessService.Current.Option_DollarDataStore.DeleteEntityAsync(item.Identifiant);

            return result;
        }

        #endregion

        #region Generation of clic droit menu

        protected override List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>> GetActionsSupplementairesMenuClicDroit()
        {

            // The single extra action ignores its argument and runs the instance overload, which
            // works on SelectedItems and then refreshes the list.
            var listes = new List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>>
            {
                GenerateActionSupplementaire("Simuler un gain de change", FontAwesomeIcon.Link,
                                                    async x =>
                                                    { await ChangeGainTestAsync(); },
                                                    true)
            };


            return listes;
        }
        /// <summary>
        /// Wraps one row in a one-element list so it follows the same path as a multi-row
        /// selection.
        /// </summary>
        public static async Task ChangeGainTestAsync(List selectedItem)
        {
            await ChangeGainTestAsync(new List<List>() { selectedItem });
        }

        /// <summary>
        /// A null selection does nothing. Otherwise the simulation goes ahead only if the user
        /// confirms the prompt and actually enters a value.
        /// </summary>
        public static async Task ChangeGainTestAsync(IEnumerable<List> selectedItems)
        {
            if(selectedItems != null)
            {
                var tupleresult = MessageBoxService.Current.ShowMessageBoxAndWaitForEntry_Double("Merci de saisir le taux du spot");

                if(tupleresult.Item1 && tupleresult.Item2 != null)
                {
                    var cours_spot = tupleresult.Item2.Value;

                    var gaintotal = 0.0;
                    var message = string.Empty;
                    
                    foreach (var option in selectedItems)
                    {
                        var gaindechange = 0.0;

                        // For a dollar sale, the checks run in order: activating barrier, then KO
                        // barrier, then boosted rate. Only an option that passes all three reaches
                        // the gain computation. A null activating barrier counts as 0, so for any
                        // positive spot that first check is not triggered.
                        if(option.Vente_Dollar == true)
                        { 
                            if(cours_spot < (option.Barriere_ACTIVANTE ?? 0))
                            {
                                message = message + "Option " + option.Libelle + " Barrière activante dépassée. Pas de gain de change. Risque de double vente dollar.(" + option.Montant_USD_MAX.Value.ToString("C2") + " à " + option.Cours_Bonifie.Value.ToString("C3") + ")<br /><br />";
                            }
                            else
                            if(cours_spot > option.Barriere_KO && option.Barriere_KO != null)
                            {
                                message = message + "Option "+ option.Libelle + " Barrière KO franchie. Pas de gain de change. Pas de vente dollar possible.<br /><br />";
                            }
                            else
                            if(cours_spot < option.Cours_Bonifie && option.Cours_Bonifie != null)
                            {
                                message = message + "Option " + option.Libelle + " Cours bonifié franchie. Pas de gain de change. Vente cours spot possible (" + option.Montant_USD.Value.ToString("C2") + ").<br /><br />";
                            }
                            else
                            {
                                // Picks the earliest point not yet fixed whose date is today or
                                // later. Only whether such a point exists affects the result; its
                                // values are not used in the gain.
                                var ptecible = (await DataAccessService.Current.Point_De_TermeDataStore.GetItemsOfOptionAsync(option.Identifiant))?.Where(pts => pts.Cours_Echeance == null && pts.Date_Echeance >= DateTime.Today).OrderBy(pts => pts.Date_Echeance)?.FirstOrDefault();

                                if(ptecible != null)
                                {
                                    // The sign is flipped so a spot above the boosted rate gives a
                                    // positive gain. For example, with 10000 USD, a spot of 1.10
                                    // and a boosted rate of 1.05: -(9090.91 - 9523.81) = 432.90.
                                    gaindechange = ((option.Montant_USD.Value / cours_spot) - (option.Montant_USD.Value / option.Cours_Bonifie.Value)) * -1;
    
                                    message = message + "Option " + option.Libelle + " Gain de change possible (" + gaindechange.ToString("C2") + "). Vente cours bonifié possible (" + option.Montant_USD.Value.ToString("C2") + " à " + option.Cours_Bonifie.Value.ToString("C3") + ").<br /><br />";
                                }
                                else
                                {
                                    message = message + "Option " + option.Libelle + " Pas de point de terme éligible.<br /><br />";
                                }
                            }
                        }
                        else
                        {
                            // The purchase branch mirrors the sale one with the comparisons
                            // reversed. A null activating barrier counts as 100, so the check only
                            // triggers for spots above 100.
                            if(cours_spot  > (option.Barriere_ACTIVANTE ?? 100))
                            {
                                message = message + "Option " + option.Libelle + " Barrière activante dépassée. Pas de gain de change. Risque de double achat dollar.(" + option.Montant_USD_MAX.Value.ToString("C2") + " à " + option.Cours_Bonifie.Value.ToString("C3") + ")<br /><br />";
                            }
                            else
                            if(cours_spot < option.Barriere_KO && option.Barriere_KO != null)
                            {
                                message = message + "Option " + option.Libelle + " Barrière KO franchie. Pas de gain de change. Pas d'achat dollar possible.<br /><br />";
                            }
                            else
                            if(cours_spot > option.Cours_Bonifie && option.Cours_Bonifie != null)
                            {
                                message = message + "Option " + option.Libelle + " Cours bonifié franchie. Pas de gain de change. Achat cours spot possible (" + option.Montant_USD.Value.ToString("C2") + ").<br /><br />";
                            }
                            else
                            {
                                var ptecible = (await DataAccessService.Current.Point_De_TermeDataStore.GetItemsOfOptionAsync(option.Identifiant))?.Where(pts => pts.Cours_Echeance == null && pts.Date_Echeance >= DateTime.Today).OrderBy(pts => pts.Date_Echeance)?.FirstOrDefault();

                                if(ptecible != null)
                                {
                                    // No sign flip is needed here. For example, with 10000 USD, a
                                    // spot of 1.00 and a boosted rate of 1.05: 10000 - 9523.81 =
                                    // 476.19.
                                    gaindechange = (option.Montant_USD.Value / cours_spot) - (option.Montant_USD.Value / option.Cours_Bonifie.Value);
    
                                    message = message + "Option " + option.Libelle + " Gain de change possible (" + gaindechange.ToString("C2") + "). Achat cours bonifié possible (" + option.Montant_USD.Value.ToString("C2") + " à " + option.Cours_Bonifie.Value.ToString("C3") + ").<br /><br />";
                                }
                                else
                                {
                                    message = message + "Option " + option.Libelle + " Pas de point de terme éligible.<br /><br />";
                                }
                            }
                        }

                        // Options that end in any non-gain branch add 0, so the total only sums
                        // the options with an eligible point.
                        gaintotal += gaindechange;
                    }

                    // The total is appended to the body, and amounts use the current culture's
                    // currency format with two or three decimals.
                    message = message + "Total de Gain de change possible : " + gaintotal.ToString("C2");

                            // The recipient is the Email_Pro of the employee linked to the
                            // connected user, and the subject includes the spot rate.
                            var test = MailSender
                                        .InitializeMail((await DataAccessService.Current.SalarieDataStore.GetViewItemAsync(ShellViewModel.Current.ConnectedUser.Salarie)).Email_Pro)
                                        .WithSubject("NORVEX - Simulation des options pour un spot à " + cours_spot.ToString("C3"))
                                        .WithHtmlContent(message);

                            await MailSender.SendMessageAsync(test);
                }
            }
        }
        
        /// <summary>
        /// Runs the simulation on the current selection, then calls SearchCommandAsync(true) to
        /// refresh the list.
        /// </summary>
        protected async Task ChangeGainTestAsync()
        {
            if (SelectedItems != null)
            {
                await ChangeGainTestAsync(SelectedItems); 
                await SearchCommandAsync(true);
            }
        }
            

        #endregion
    }
}
