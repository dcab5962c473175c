/*
 * Backs the contact list page, wiring the CrudPageViewModel overrides to the contact data store
 * and to the contact edit view model. Besides add, duplicate, edit and delete, a right-click
 * action copies the selected contacts into each enterprise of the group their enterprise belongs
 * to. For each target enterprise it looks for an existing contact with the same last and first
 * name, adds a clone when none matches, and reports the created and skipped counts in a flyout.
 */
using FontAwesome.WPF;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;
using SelvoFen.Helpers;
using SelvoFen.Strings.Enums;
using SelvoFen.Strings.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Repertoire
{
    public class ContactsPageViewModel : CrudPageViewModel<Vue_Contact_List>
    {
        #region Public Properties

        public override Func<Vue_Contact_List, long> FuncToGetIdentifier() => x => x.Identifiant;   

        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore() => async (x) => await DataAccessService.Current.ContactDataStore.GetViewItemAsync(x);

        public override SecurityKeys? GetSecurityKey_Add() => SecurityKeys.XRMContact_Add;

        public override SecurityKeys? GetSecurityKey_Edit() => SecurityKeys.XRMContact_Edit;

        public override SecurityKeys? GetSecurityKey_Delete() => SecurityKeys.XRMContact_Delete;

        #endregion

        #region Constructeur

        public ContactsPageViewModel() : base(ResourceKeys.Contacts)
        {
            EndConstructor();
        }

        #endregion

        #region Private Methods

        public override void SetLegende()
        {
            AddLegende("Ne fait plus parti de la société", Brushes.Tomato);
        }

        protected override async Task<IEnumerable<Vue_Contact_List>> GetAllItemsAsync(CancellationToken cts) => await DataAccessService.Current.ContactDataStore.GetViewItemsAsync();

        /// <summary>
        /// Ajoutes the action.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync() => await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new ContactEditItemViewModel(null)));

        /// <summary>
        /// Duplicates the action.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Contact_List item)
        {
            var itemInSelect = await DataAccessService.Current.ContactDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // The edit view model receives the result of Cloner.Clone rather than the fetched
            // contact.
            var itemDuplicate = Cloner.Clone(itemInSelect);
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new ContactEditItemViewModel(itemDuplicate)));
        }

        /// <summary>
        /// Edits the action.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Contact_List item)
        {
            // The contact is fetched again by identifier, with 0 used for a null item, and handed
            // over unchanged.
            var itemUpdate = await DataAccessService.Current.ContactDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new ContactEditItemViewModel(itemUpdate)));
        }

        /// <summary>
        /// Deletes the action.
        /// </summary>
        protected override async Task<bool?> DeleteAsync(Vue_Contact_List item) => await DataAccessService.Current.ContactDataStore.DeleteEntityAsync(item.Identifiant);

        /// <summary>
        /// Queries for deletable.
        /// </summary>
        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Contact_List item)
        {
            // Only two dependency categories are counted for contacts, and a null result counts as
            // 0. Dictionary.Add throws if one of these labels is already present.
            listAssociations.Add("Contacts(s) Hiérachisé", (await DataAccessService.Current.ContactDataStore.GetContactsAsync(item))?.Count() ?? 0);
            listAssociations.Add("Suivi Commercial(s)", (await DataAccessService.Current.ContactDataStore.GetSuivi_Commercial_ContactsAsync(item))?.Count() ?? 0);
            return listAssociations;
        }

        /// <summary>
        /// The label comes from a translation resource key. The lambda ignores its argument and
        /// works on SelectedItems.
        /// </summary>
        protected override List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>> GetActionsSupplementairesMenuClicDroit() => new List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>>
        {
            GenerateActionSupplementaire(Translation.GetTranslation(ResourceKeys.DuplicateContactForInstanceGroup), FontAwesomeIcon.UserCircle, async (x)=> await DupliquerGroupeAsync(), true)
        };

        protected async Task DupliquerGroupeAsync()
        {
            // With a null or empty selection nothing happens, not even a flyout.
            if (SelectedItems?.Any() == true)
            {
               // This call blocks until the user answers, and true means proceed.
               var IsDoube = MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Souhaitez-vous rééllement dupliquer ce(s) contact(s) pour toutes les entreprises du groupe?", true);
               // countW counts contacts actually added, and countE counts target enterprises where
               // a same-name contact already existed. Adds that return false count in neither.
               var countW = 0;
               var countE = 0;
               if (IsDoube)
               { 
                             // Each selected contact is expanded against the group of its own
                             // Entreprise, so contacts from different groups go to different
                             // enterprise lists.
                             await SelectedItems?.ForEachAsync(async (currentItem) => 
                    {
                       // A null enterprise list skips that contact entirely.
                       var entrepriselist = await DataAccessService.Current.GroupeDataStore.GetEntreprisesofGroupeAsync(currentItem?.Entreprise);
                       if (entrepriselist != null)
                        {
                              foreach (var entreprise in entrepriselist)
                                    {
                                    //verificationdouble
                                           var contactexist = false;
                                           var contactlist = await DataAccessService.Current.EntrepriseDataStore.GetContactsAsync(entreprise);
                                                // The match is exact, case-sensitive equality on
                                                // both Nom and Prenom. If the group list includes
                                                // the contact's own enterprise, the contact matches
                                                // itself there and adds one to countE.
                                                if (contactlist != null && contactlist.Count() > 0)
                                                {
                                                    foreach (var contactentreprise in contactlist)
                                                    {
                                                        if (contactentreprise.Nom == currentItem.Nom && contactentreprise.Prenom == currentItem.Prenom)
                                                        {
                                                            contactexist = true;
                                                            break;
                                                        }
                                                    }
                                                }
                                            if (!contactexist )
                                            {
                                                // On the clone, Personne is set to 0 and Entreprise
                                                // to the target's Identifiant before it is added.
                                                // Only Item1 of the returned tuple decides whether
                                                // it counts as created.
                                                var itemDuplicate = Cloner.Clone(currentItem);
                                                itemDuplicate.Personne = 0;
                                                itemDuplicate.Entreprise = entreprise.Identifiant;
                                                if ((await DataAccessService.Current.ContactDataStore.AddEntityAsync(itemDuplicate)).Item1)
                                                    countW += 1;
                                            }
                                            else 
                                             {
                                                countE += 1;
                                             }
                                    }           
                         }
                     });
               }

                  // For example, 3 added and 2 already present shows OK with two lines. With 0
                  // added, KO is shown even when contacts were skipped as existing or the user
                  // declined the confirmation.
                  if (countW > 0)
                    {
                     var e = string.Empty;
                        e = countW.ToString() + " contact(s) ont été créé(s)";
                    if (countE > 0)
                    {
                    e += Environment.NewLine + countE.ToString() + " contact(s) existaient déjà.";
                    }
                 FlyoutService.Current.ShowFlyout("OK",e );
                    }
                     else
                         {
                      FlyoutService.Current.ShowFlyout("KO", "Aucuns contacts n'ont pû être dupliqués");
                         }
            }
        }

        #endregion
    }
}
