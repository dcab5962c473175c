/*
 * Configures a CRUD page of commercial follow-up entries over Vue_Suivi_Commercial_List by
 * overriding hooks of CrudPageViewModel. Lists, lookups and deletes go through
 * DataAccessService.Current.Suivi_CommercialDataStore. The list is ordered newest event first, and
 * add, duplicate and edit return LazyViewModel wrappers whose factories build a
 * Suivi_CommercialEditItemViewModel. The page also adds one legend entry and two right-click
 * actions. Each action opens a prefilled mail for the row selected at click time, through the
 * static Compte_RenduAsync or RelanceAsync.
 */
using FontAwesome.WPF;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.Helpers;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using SelvoFen.Strings.Enums;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media;
using Telerik.Windows.Data;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Repertoire
{
    public class Suivi_CommerciauxPageViewModel : CrudPageViewModel<Vue_Suivi_Commercial_List>
    {
        #region FuncToGetIdentifier

        /// <summary> Func to get identifier from item </summary>
        public override Func<Vue_Suivi_Commercial_List, long> FuncToGetIdentifier()
        {
            return new Func<Vue_Suivi_Commercial_List, long>(x => x.Identifiant);
        }

        #endregion FuncToGetIdentifier

        #region AccesToGetViewItemFuncOfDatastore

        /// <summary> Acces to Func GetViewItem() of datastore </summary>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
        {
            // The awaited store result is returned as object to match the Task<object> delegate
            // the base override expects.
            return new Func<long, Task<object>>(async x => await DataAccessService.Current.Suivi_CommercialDataStore.GetViewItemAsync(x));
        }

        #endregion AccesToGetViewItemFuncOfDatastore

        #region Securite

        /// <summary> Get SecurityKey to add </summary>
        /// <returns> SecurityKey </returns>
        public override SecurityKeys? GetSecurityKey_Add()
        {
            return SecurityKeys.AddSuivi_Commercial;
        }

        /// <summary> Get SecurityKey to edit </summary>
        /// <returns> SecurityKey </returns>
        public override SecurityKeys? GetSecurityKey_Edit()
        {
            return SecurityKeys.ModifySuivi_Commercial;
        }

        /// <summary> Get SecurityKey to delete </summary>
        /// <returns> SecurityKey </returns>
        public override SecurityKeys? GetSecurityKey_Delete()
        {
            return SecurityKeys.DeleteSuivi_Commercial;
        }

        #endregion Securite

        #region Constructors

        /// <summary> Constructor with parameters </summary>
        public Suivi_CommerciauxPageViewModel() : base(ResourceKeys.Suivi_Commercial, null)
        {
            EndConstructor();
        }

        #endregion Constructors

        #region Legende

        /// <summary>
        /// Adds a single legend entry that pairs the label with the AntiqueWhite brush. Nothing is
        /// awaited, so the method finishes synchronously.
        /// </summary>
        public async override void SetLegende()
        {
            AddLegende("RDV à venir", Brushes.AntiqueWhite);
        }

        #endregion Legende

        #region CreateQuerablesItemsAsync

        /// <summary> Get items function</summary>
        /// <param name="cts"> Task cancellation token </param>
        protected override async Task<IEnumerable<Vue_Suivi_Commercial_List>> GetAllItemsAsync(CancellationToken cts)
        {
            // OrderByDescending on Date_Evenement puts the latest event first: an entry dated the
            // 10th of a month comes before one dated the 5th. The sort is deferred until the
            // sequence is enumerated.
            return (await DataAccessService.Current.Suivi_CommercialDataStore.GetViewItemsAsync())
                .OrderByDescending(sc => sc.Date_Evenement);
        }

        #endregion CreateQuerablesItemsAsync

        #region Adders

        /// <summary> Add function (Bt_Add clic action) </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Suivi_CommercialEditItemViewModel(null), false));
        }

        #endregion Adders

        #region Duplicaters

        /// <summary> Duplicate function (Bt_Duplicate clic action) </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Suivi_Commercial_List item)
        {
            // A null row falls back to id 0 before the lookup. The clone, not the fetched object,
            // goes to the edit view model.
            var itemRead = await DataAccessService.Current.Suivi_CommercialDataStore.GetViewItemAsync((item?.Identifiant ?? 0));
            var itemDuplicate = Cloner.Clone(itemRead);
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Suivi_CommercialEditItemViewModel(itemDuplicate), false));
        }

        #endregion Duplicaters

        #region Editers

        /// <summary> Edit function (Bt_Edit clic action) </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Suivi_Commercial_List item)
        {
            var itemRead = await DataAccessService.Current.Suivi_CommercialDataStore.GetViewItemAsync((item?.Identifiant ?? 0));
            // Same reference as itemRead, so edits apply to the object the store returned.
            var itemUpdate = itemRead;
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Suivi_CommercialEditItemViewModel(itemUpdate), false));
        }

        #endregion Editers

        #region Deleter

        /// <summary> Delete clic action </summary>
        protected override async Task<bool?> DeleteAsync(Vue_Suivi_Commercial_List item)
        {
            // item must be non-null, because Identifiant is read without a check.
            var response = await DataAccessService.Current.Suivi_CommercialDataStore.DeleteEntityAsync(item.Identifiant);
            return response;
        }

        #endregion Deleter

        #region EvenementSupplementaire
        /// <summary> Ajout d'actions Supplémentaires dans le MenuClicDroit </summary>
        protected override List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>> GetActionsSupplementairesMenuClicDroit()
        {
            // Both lambdas ignore their argument x and read SelectedItem when clicked, not when
            // this list is built, so each mail uses whichever row is selected at that moment.
            return new List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>>()
            {
                GenerateActionSupplementaire("Compte Rendu", FontAwesomeIcon.CheckSquare, async x => await Compte_RenduAsync(SelectedItem), true),
                GenerateActionSupplementaire("Relance", FontAwesomeIcon.CheckSquare, async x => await RelanceAsync(SelectedItem), true),
            };
        }
        #endregion

        #region Mail
        public async static Task Compte_RenduAsync(Vue_Suivi_Commercial_List selectedItem)
        {
            // The subject starts with the tag that SuiviTags builds from the prefix and this row's
            // Identifiant, followed by a dash. A null selectedItem throws here.
            var suivi = SuiviTags.GetTag("SCOCR", selectedItem.Identifiant) + " - ";
            List<string> attachments = null;
            string messageBody = string.Empty;

            // The body is HTML: lines are separated with <br />, and it holds only a greeting and
            // an opening sentence.
            messageBody = "Bonjour, "
                + " <br />"
                + "Vous trouverez ci-dessous les différents points abordés lors de notre dernier RDV."
                + "<br />"
                + "<br />";

            // The date uses the format dd/MM/yyyy, and in a .NET custom format the slash is
            // replaced by the current culture's date separator. No attachments are sent, since the
            // list stays null.
            OutlookManipulator.OpenNewMailAndTestOutlookInstalled(string.Empty, ExchangeMail.MAIL_SUIVI, suivi + " Compte Rendu RDV SELLEVIO du " + selectedItem.Date_Evenement.ToString("dd/MM/yyyy"), attachments, messageBody);
        }

        public async static Task RelanceAsync(Vue_Suivi_Commercial_List selectedItem)
        {
            // Same flow as Compte_RenduAsync, with a different tag prefix, body and subject
            // wording. Nothing is awaited, so the returned Task is already complete.
            var suivi = SuiviTags.GetTag("SCORL", selectedItem.Identifiant) + " - ";
            List<string> attachments = null;
            string messageBody = string.Empty;

            messageBody = "Bonjour, "
                + " <br />"
                + "Lors de notre dernier RDV"
                + "<br />"
                + "<br />";

            OutlookManipulator.OpenNewMailAndTestOutlookInstalled(string.Empty, ExchangeMail.MAIL_SUIVI, suivi + " Relance suite RDV SELLEVIO du " + selectedItem.Date_Evenement.ToString("dd/MM/yyyy"), attachments, messageBody);
        }
        #endregion
    }
}
