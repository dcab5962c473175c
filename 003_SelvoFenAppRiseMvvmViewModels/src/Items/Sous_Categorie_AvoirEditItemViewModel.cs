/*
 * Edits a Sous_Categorie_Avoir whose parent category is stored as an identifier but chosen in the
 * form from a list of view rows. The list is loaded in Initialize_0. Initialize_4 maps the stored
 * identifier to a row. SaveAsync maps the chosen row back to an identifier before adding or
 * updating.
 */
namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using SelvoFen.Entities;
    using SelvoFen.Entities.Base;
    using SelvoFen.Entities_Lists;
    using SelvoFen.Strings.Enums;
    using ReactiveUI.Fody.Helpers;
    using DATA = SelvoFen.App.Services.DataAccessService;
    using Enums = SelvoFen.App.Enums;
    using Mvvm = SelvoFen.App.Rise.Mvvm;
    using ViewModels = SelvoFen.App.Rise.Mvvm.ViewModels;
    public class Sous_Categorie_AvoirEditItemViewModel : ViewModels.Items.Base.ObservableEditItemViewModel<Sous_Categorie_Avoir>
    {
        public Sous_Categorie_AvoirEditItemViewModel(Sous_Categorie_Avoir item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Sous_Categorie_Avoir_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Sous_Categorie_Avoir_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            Identifiant = new();
            Libelle = new();
            // Holds the selected view row rather than the identifier kept on the entity.
            Categorie_Avoir = new();
            Coefficient = new();
            EndConstructor();
        }


        #region Properties Management

        [Reactive]
        public Verifications.VerificationField<long> Identifiant { get; set; }

        [Reactive]
        public Verifications.VerificationField<string> Libelle { get; set; }

        [Reactive]
        public Verifications.VerificationField<Vue_Categorie_Avoir_List> Categorie_Avoir { get; set; }

        [Reactive]
        public Verifications.VerificationField<double> Coefficient { get; set; }

        [Reactive]
        public List<Vue_Categorie_Avoir_List> List_Categorie_Avoir { get; set; }

        #endregion Properties Management

        #region Load Lists
        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            this.AddLoadListTask(async () =>
            {
                // Catégories de type d'avoir
                this.List_Categorie_Avoir = (await DATA.Current.Categorie_AvoirDataStore.GetViewItemsAsync()).ToList();
            });
        }
        #endregion Load Lists

        #region Item From\To Form
        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Sous_Categorie_Avoir item)
        {
            await Task.Delay(0);

            // Needs List_Categorie_Avoir loaded first. A null item or an identifier with no
            // matching row leaves the value null, which the NotNull rule below then reports.
            this.Categorie_Avoir.Value = this.List_Categorie_Avoir.FirstOrDefault(x => x.Identifiant == item?.Categorie_Avoir);
        }
        #endregion Item From\To Form

        #region SubChildEditVM

        public override async Task Initialize_5_VerificationRules(Sous_Categorie_Avoir item)
        {
            await Task.Delay(0);

            this.Libelle.ResetVerificationRule(x => Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 255));

            // A category must be picked, because SaveAsync derives the stored identifier from this
            // selection.
            this.Categorie_Avoir.ResetVerificationRule(x => Verifications.Object.NotNull(x));

            // Coefficient is checked with Verifications.Double.NotEmpty.
            this.Coefficient.ResetVerificationRule(x => Verifications.Double.NotEmpty(x));
        }
        #endregion

        #region Save Management

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // Copies the chosen row's identifier onto the entity; with no selection it falls back
            // to 0.
            this.toAddOrUpdate.Categorie_Avoir = this.Categorie_Avoir.Value?.Identifiant ?? 0;
            return IsEditing ? await DATA.Current.Sous_Categorie_AvoirDataStore.UpdateEntityAsync(this.toAddOrUpdate) : await DATA.Current.Sous_Categorie_AvoirDataStore.AddEntityAsync(this.toAddOrUpdate);
        }
        #endregion
    }
}
