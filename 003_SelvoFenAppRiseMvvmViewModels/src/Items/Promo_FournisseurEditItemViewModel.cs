/*
 * Edits a Promo together with its links to Fournisseurs and Articles. Initialize_0_LoadListsAsync
 * fills the candidate list of Fournisseurs, leaving out every entry flagged IsLaboratoire.
 * Initialize_4 then resolves the stored links against that list into Fournisseurs_Base and seeds
 * the editable Fournisseurs field from it. On save, the promo itself is added or updated first.
 * Only when that succeeds are both link tables brought in line, using the difference between the
 * baseline and the edited collections.
 */
namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Threading.Tasks;
    using SelvoFen.App.Rise.Mvvm.Extensions;
    using SelvoFen.Entities;
    using SelvoFen.Entities.Base;
    using SelvoFen.Entities_Lists;
    using SelvoFen.Strings.Enums;
    using ReactiveUI.Fody.Helpers;
    using DATA = SelvoFen.App.Services.DataAccessService;
    using Enums = SelvoFen.App.Enums;
    using Mvvm = SelvoFen.App.Rise.Mvvm;
    using ViewModels = SelvoFen.App.Rise.Mvvm.ViewModels;

    /// <summary>
    /// Extends the promo base with a supplier link collection. Articles_Added and Articles_Removed
    /// used in SaveAsync come from that base.
    /// </summary>
    public class Promo_FournisseurEditItemViewModel : BasePromoEditItemViewModel<Promo>
    {
        #region Constructor
        public Promo_FournisseurEditItemViewModel(Promo item, string identifierFromAnotherModule = null) : base(item, Enums.MainMenus.Catalogues, ResourceKeys.Fournisseurs_1_Module, ResourceKeys.Fournisseurs_1_Module, identifierFromAnotherModule)
        {
            // These three are created here because Initialize_4 appends to Fournisseurs_Base and
            // assigns Fournisseurs.Value without any null check.
            this.Fournisseurs = new Verifications.VerificationField<ObservableCollection<Vue_Fournisseur_List>>();
            this.Fournisseurs_Base = new List<Vue_Fournisseur_List>();
            this.List_Fournisseurs = new List<Vue_Fournisseur_List>();
            EndConstructor();
        }

        #endregion

        #region Properties Management

        [Reactive]
        public Verifications.VerificationField<ObservableCollection<Vue_Fournisseur_List>> Fournisseurs { get; set; }
        [Reactive]
        public List<Vue_Fournisseur_List> Fournisseurs_Base { get; set; }
        /// <summary>
        /// Baseline entries missing from the edited collection, using Contains; a null side counts
        /// as empty. Example: base {A, B}, edited {B, C} gives Removed {A}.
        /// </summary>
        public List<Vue_Fournisseur_List> Fournisseurs_Removed => (this.Fournisseurs_Base ?? new List<Vue_Fournisseur_List>()).Where(x => !(this.Fournisseurs?.Value ?? new ObservableCollection<Vue_Fournisseur_List>()).Contains(x)).ToList();
        /// <summary>
        /// Edited entries missing from the baseline; with the same example, base {A, B} and edited
        /// {B, C}, Added is {C}.
        /// </summary>
        public List<Vue_Fournisseur_List> Fournisseurs_Added => (this.Fournisseurs?.Value ?? new ObservableCollection<Vue_Fournisseur_List>()).Where(x => !(this.Fournisseurs_Base ?? new List<Vue_Fournisseur_List>()).Contains(x)).ToList();

        [Reactive]
        public List<Vue_Fournisseur_List> List_Fournisseurs { get; set; }

        #endregion Properties Management

        #region Load Lists
        /// <summary>
        /// The base lists are queued first. An entry flagged IsLaboratoire never reaches
        /// List_Fournisseurs, so a stored link to one is later dropped from Fournisseurs_Base.
        /// </summary>
        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            this.AddLoadListTask(async () =>
            {
                // Fournisseurs
                this.List_Fournisseurs = (await DATA.Current.FournisseurDataStore.GetViewItemsAsync())
                                                                               .Where(x => !x.IsLaboratoire)
                                                                               .ToList();
            });
        }
        #endregion Load Lists

        #region Item From\To Form
        /// <summary>
        /// Must run after the lists are loaded: each stored link is matched against
        /// List_Fournisseurs by identifier, and a link with no match is left out of
        /// Fournisseurs_Base. A new promo (identifier 0) is looked up with 0.
        /// </summary>
        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Promo item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);
            (await DATA.Current.Promo_FournisseurDataStore.GetItemsLeftAsync(item?.Identifiant ?? 0))
                .ToList()
                .ForEach(x => { var f = List_Fournisseurs.FirstOrDefault(y => y.Identifiant == x.Fournisseur); if (f != null) Fournisseurs_Base.Add(f); });

            // The editable field starts from the stored links, which are the baseline that
            // Fournisseurs_Added and Fournisseurs_Removed compare against.
            this.Fournisseurs.Value = this.Fournisseurs_Base.AsObservableCollection();
        }
        #endregion Item From\To Form

        #region SubChildEditVM

        public override async Task Initialize_5_VerificationRules(Promo item)
        {
            // Task.Delay(0) returns an already completed task, so execution continues
            // synchronously here.
            await Task.Delay(0);

            await base.Initialize_5_VerificationRules(item);

            // Replaces any earlier rule on Fournisseurs with Verifications.Lists.Any over the
            // edited collection.
            this.Fournisseurs.ResetVerificationRule(x => Verifications.Lists.Any(x));
        }
        #endregion

        #region Save Management

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            await base.SaveBaseAsync();

            (bool Result, long Identifier) result = (IsEditing ? await DATA.Current.PromoDataStore.UpdateEntityAsync(this.toAddOrUpdate) : await DATA.Current.PromoDataStore.AddEntityAsync(this.toAddOrUpdate)).ToValueTuple();

            #region MAJ des liens n-n
            // Links are written only after the promo save succeeds. result.Identifier serves both
            // add and update, so a new promo's links carry its newly assigned identifier.
            if (result.Result)
            {
                // Articles
                await this.SaveCollectionMappedNNWithoutIdentifier_Entity(this.Articles_Added,
                                                                          this.Articles_Removed,
                                                                          DATA.Current.Promo_ArticleDataStore,
                                                                          true,
                                                                          result.Identifier,
                                                                          x => new Promo_Article { Article = x.Identifiant,
                                                                                                   Promo = result.Identifier
                                                                          });

                // Fournisseurs
                await this.SaveCollectionMappedNNWithoutIdentifier_Entity(this.Fournisseurs_Added,
                                                                          this.Fournisseurs_Removed,
                                                                          DATA.Current.Promo_FournisseurDataStore,
                                                                          true,
                                                                          result.Identifier,
                                                                          x => new Promo_Fournisseur { Fournisseur = x.Identifiant,
                                                                                                       Promo = result.Identifier
                                                                          });
            }
            #endregion MAJ des liens n-n

            // Only the promo's own save outcome is returned; the awaited link updates do not
            // change it.
            return result.ToTuple();
        }


        #endregion

    }
}
