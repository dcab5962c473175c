/*
 * Edits one article comment for supplier orders: the article list is loaded first, the stored
 * article key is matched against it, and both fields get required-value rules. Saving writes the
 * chosen article's key, then adds or updates the comment through its data store. The base class
 * receives the identifier and comment-text selectors and the create and update title keys, and
 * EndConstructor is called once every field exists.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Strings.Enums;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Edit screen of the comment printed for an article on supplier orders: the article, chosen
    /// from the article list, and the comment text.
    /// </summary>
    public class Commentaire_Article_Commande_FournisseurEditItemViewModel : ObservableEditItemViewModel<Commentaire_Article_Commande_Fournisseur>
    {
        [Reactive] public VerificationField<long> Identifiant { get; set; }
        [Reactive] public VerificationField<Vue_Article_List> Article { get; set; }
        [Reactive] public VerificationField<string> Commentaire { get; set; }

        [Reactive] public List<Vue_Article_List> List_Article { get; set; }

        public Commentaire_Article_Commande_FournisseurEditItemViewModel(Commentaire_Article_Commande_Fournisseur item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, ResourceKeys.Commentaire_Article_Commande_Fournisseur_Edit_Title_Create, ResourceKeys.Commentaire_Article_Commande_Fournisseur_Edit_Title_Update, x => x?.Commentaire, identifierFromAnotherModule)
        {
            Identifiant = new();
            Article = new();
            Commentaire = new();
            EndConstructor();
        }

        /// <summary>
        /// Queues the article list load through AddLoadListTask instead of awaiting it here;
        /// Initialize_1_FKAsync reads List_Article to resolve the stored key and finds nothing
        /// while it is still null.
        /// </summary>
        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            AddLoadListTask(async () =>
            {
                List_Article = (await DataAccessService.Current.ArticleDataStore.GetViewItemsAsync(false)).ToList();
            });
        }

        public override async Task Initialize_1_FKAsync(Commentaire_Article_Commande_Fournisseur item)
        {
            await base.Initialize_1_FKAsync(item);

            // A new comment, or an article no longer in the list, leaves the choice empty.
            Article.Value = List_Article?.FirstOrDefault(x => x.Identifiant == item?.Article);
        }

        public override async Task Initialize_5_VerificationRules(Commentaire_Article_Commande_Fournisseur item)
        {
            // An article must be chosen, and the comment must contain at least one character that
            // is not whitespace.
            await base.Initialize_5_VerificationRules(item);

            Article.ResetVerificationRule(x => Verifications.Object.NotNull(x));
            Commentaire.ResetVerificationRule(x => Verifications.String.NotEmptyOrWhitespace(x));
        }

        /// <summary>
        /// The choice holds a list row, not the stored key, so only its Identifiant is copied to
        /// the entity; an empty choice writes null. IsEditing then picks update for an existing
        /// comment or add for a new one, and the store's result tuple is returned unchanged.
        /// </summary>
        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            toAddOrUpdate.Article = Article.Value?.Identifiant;

            if (IsEditing)
                return await DataAccessService.Current.Commentaire_Article_Commande_FournisseurDataStore.UpdateEntityAsync(toAddOrUpdate);
            else
                return await DataAccessService.Current.Commentaire_Article_Commande_FournisseurDataStore.AddEntityAsync(toAddOrUpdate);
        }
    }
}
