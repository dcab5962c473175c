/*
 * Edit view model for a Commentaire_Article: it loads the client and article lists, preselects the
 * entries that match the item's Client and Article identifiers, and requires at least one of the
 * two before saving. Step 4 reads List_Client and List_Article without a null check, so the list
 * tasks queued in step 0 must have completed by then. Saving either updates or adds through the
 * Commentaire_Article data store, depending on IsEditing.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using Newtonsoft.Json;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Commentaire_ArticleEditItemViewModel : ObservableEditItemViewModel<Commentaire_Article>
    {
        public Commentaire_ArticleEditItemViewModel(Commentaire_Article item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Commentaire_Article_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Commentaire_Article_Edit_Title_Update, null, identifierFromAnotherModule)
        {
            Identifiant = new();
            Commentaire = new();
            Preparation = new();
            Client = new();
            Article = new();
            EndConstructor();
        }

        #region vérifications
        [Reactive] public VerificationField<long?> Identifiant { get; set; }

        [Reactive] public VerificationField<string> Commentaire { get; set; }
        [Reactive] public VerificationField<bool> Preparation { get; set; }

        [Reactive] public VerificationField<Vue_Client_List> Client { get; set; }
        [Reactive] public VerificationField<Vue_Article_List> Article { get; set; }

        #endregion

        #region propriétés

        [Reactive] public List<Vue_Client_List> List_Client { get; set; }
        [Reactive] public List<Vue_Article_List> List_Article { get; set; }

        #endregion

        #region Initialisation

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            // Each list is copied into a List with ToList and assigned only inside its queued
            // task, not when Initialize_0_LoadListsAsync returns.
            AddLoadListTask(async () => List_Client = (await DataAccessService.Current.ClientDataStore.GetViewItemsAsync()).ToList());
            AddLoadListTask(async () => List_Article = (await DataAccessService.Current.ArticleDataStore.GetViewItemsAsync()).ToList());
        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Commentaire_Article item = null)
        {
            await Task.Delay(0);
            // With a null item the lookup compares against null, so normally nothing matches and
            // FirstOrDefault leaves Value null.
            Client.Value = List_Client.FirstOrDefault(x => x.Identifiant == item?.Client);
            Article.Value = List_Article.FirstOrDefault(x => x.Identifiant == item?.Article);
        }

        public override async Task Initialize_5_VerificationRules(Commentaire_Article item = null)
        {
            await Task.Delay(0);
            // Each rule passes when either field has a value. For example, with Client null and
            // Article set both fields are OK, but with both null both report the KO message.
            Client.ResetVerificationRule(x => Article.Value != null || x != null ? new(OK, string.Empty) : new(KO, "Un client ou un article est obligatoire."));
            Client.AddTestAssocie(Article);

            Article.ResetVerificationRule(x => Client.Value != null || x != null ? new(OK, string.Empty) : new(KO, "Un client ou un article est obligatoire."));
            Article.AddTestAssocie(Client);
        }

        #endregion

        #region Sauvegarde

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // Both branches send the same toAddOrUpdate entity and return the data store's
            // Tuple<bool, long> unchanged.
            if (IsEditing)
                return await DataAccessService.Current.Commentaire_ArticleDataStore.UpdateEntityAsync(toAddOrUpdate);
            else
                return await DataAccessService.Current.Commentaire_ArticleDataStore.AddEntityAsync(toAddOrUpdate);
        }

        #endregion
    }
}
