/*
 * Edits one fee attached to an article, with each editable value wrapped in a VerificationField.
 * Initialization queues loading of the article and fee type lists, then matches the item's ids to
 * entries in those lists. Verification rules then require both an article and a type. SaveAsync
 * sends the base's toAddOrUpdate to the data store's update or add method, depending on IsEditing.
 */
using FontAwesome.Sharp;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.Attributes;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class FAF_ArticleEditItemViewModel : ObservableEditItemViewModel<FAF_Article>
    {
        public FAF_ArticleEditItemViewModel(FAF_Article item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.FAF_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.FAF_Edit_Title_Update, null, identifierFromAnotherModule)
        {
            // The fields are created before EndConstructor so later steps, such as setting
            // Article.Value, never act on a null field.
            Identifiant = new();
            Valeur = new();
            Type_Valeur = new();
            Montant = new();
            Description = new();
            Article = new();
            Type_FAF = new();
            EndConstructor();
        }


        /// <summary>
        /// Méthode de chargement des listes propres à l'élément
        /// </summary>
        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            // These are only queued here; Initialize_4 relies on both lists having been filled.
            AddLoadListTask(async () =>
                List_Article = (await Services.DataAccessService.Current.ArticleDataStore.GetViewItemsAsync(false)).ToList());

            AddLoadListTask(async () =>
                List_Type_FAF = (await Services.DataAccessService.Current.Type_FAFDataStore.GetViewItemsAsync(false)).ToList());
        }

        /// <summary>
        ///     Méthode d'initialisation propres à l'entité associé
        ///         => Faire des initialisations après l'initialisation des méthodes WhenAny
        /// </summary>
        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(FAF_Article item)
        {
            await Task.Delay(0);

            // A null item or an unknown id leaves Value null, which the NotNull rule set in
            // Initialize_5 then rejects.
            Article.Value = List_Article.FirstOrDefault(x => x.Identifiant == item?.Article) ?? null;

            Type_FAF.Value = List_Type_FAF.FirstOrDefault(x => x.Identifiant == item?.Type_FAF) ?? null;
        }

        /// <summary>
        ///     Méthode d'initialisation des règles de vérification.
        ///         => Seront toutes reset après.
        /// </summary>
        public override async Task Initialize_5_VerificationRules(FAF_Article item)
        {
            await Task.Delay(0);

            // Replaces any earlier rule on each field, making both article and fee type required.
            Article.ResetVerificationRule(x => Verifications.Object.NotNull(x));
            Type_FAF.ResetVerificationRule(x => Verifications.Object.NotNull(x));
        }

        /// <summary>
        ///     Méthode de sauvegarde de l'élément en cours d'édition.
        /// </summary>
        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // The returned tuple comes straight from the data store call, for both update and add.
            if (this.IsEditing)
            {
                return await Services.DataAccessService.Current.FAF_ArticleDataStore.UpdateEntityAsync(toAddOrUpdate);
            }
            else
            {
                return await Services.DataAccessService.Current.FAF_ArticleDataStore.AddEntityAsync(toAddOrUpdate);
            }
        }

        #region ---------- FAF_Article

        [Reactive] public VerificationField<long> Identifiant { get; set; }
        [Reactive] public VerificationField<double?> Valeur { get; set; }
        [Reactive] public VerificationField<bool> Type_Valeur { get; set; }
        [Reactive] public VerificationField<double?> Montant { get; set; }
        [Reactive] public VerificationField<string> Description { get; set; }

        [Reactive] public VerificationField<Vue_Article_List> Article { get; set; }
        [Reactive] public VerificationField<Vue_Type_FAF_List> Type_FAF { get; set; }

        [Reactive] public List<Vue_Article_List> List_Article { get; set; }
        [Reactive] public List<Vue_Type_FAF_List> List_Type_FAF { get; set; }

        #endregion ---------- FAF_Article
    }
}
