using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Edit screen for one lab analysis; the numbered Initialize steps run in order, so later steps
    /// rely on lists loaded earlier.
    /// </summary>
    public class AnalyseEditItemViewModel : ObservableEditItemViewModel<Analyse>
    {
        public AnalyseEditItemViewModel(Analyse item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Analyse_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Analyse_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            Identifiant = new();
            Libelle = new();
            Prix = new();
            Quantite_UVC = new();
            Contenu = new();
            Fournisseur = new();
            EndConstructor();
        }

        #region [ Props ]

        // proprietes classiques
        [Reactive] public Verifications.VerificationField<long> Identifiant { get; set; }
        /// <summary>
        /// The label must not be empty or whitespace and is at most 45 characters; a 46-character
        /// label fails validation.
        /// </summary>
        [Reactive] public Verifications.VerificationField<string> Libelle { get; set; }
        [Reactive] public Verifications.VerificationField<double?> Prix { get; set; }
        [Reactive] public Verifications.VerificationField<int?> Quantite_UVC { get; set; }
        [Reactive] public Verifications.VerificationField<string> Contenu { get; set; }

        // et maintenant le(s) many to one (celles d'entités)
        [Reactive] public Verifications.VerificationField<Vue_Fournisseur_List> Fournisseur { get; set; }

        // et maintenant les listes (celles de datagrids etc...)
        [Reactive] public List<Vue_Fournisseur_List> List_Labo { get; set; }


        #endregion [ Props ]


        #region [ Methods ]

        protected override void InitializeMoreCommands()
        {
            return;
        }

        /// <summary>
        /// Charger les listes (après les commandes)
        /// </summary>
        public override async Task Initialize_0_LoadListsAsync()
        {
            // The base lists are loaded first; the supplier load is only queued here and runs with
            // the other list tasks.
            await base.Initialize_0_LoadListsAsync();

            // Les fournisseurs
            AddLoadListTask(async () => List_Labo = (await DataAccessService.Current.FournisseurDataStore.GetViewItemsAsync(false)).Where(x => x.IsLaboratoire).ToList());
        }

        /// <summary>
        /// Récupérer les many to one pour la bonne sélection dans les "combo box"
        /// (après initialisation des 'MasterData', et récupération la sélection en cours d'édition)
        /// </summary>
        /// <param name="item"></param>
        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Analyse item)
        {
            // Completes at once, so the override keeps the async signature with no real wait.
            await Task.Delay(0);

            // Only laboratory suppliers are in List_Labo, so a record whose supplier is not a
            // laboratory, or a new record with a null item, leaves Fournisseur null and fails the
            // NotNull rule until a laboratory is picked. This runs after the list load, so
            // List_Labo must already be set.
            Fournisseur.Value = List_Labo.FirstOrDefault(x => x.Identifiant == item?.Fournisseur);
        }

        /// <summary>
        /// Mettre en place les règles de validations
        /// et abonnements à certaine props en vue du SaveableAndCanceable
        /// et l'IsDirty de l'item (l'entité Base)
        /// REMPLISSAGE DES VerificationRules
        /// Et des ItemPropertyChanging éventuels, (Changed mis dans ResetVerificationRules)
        /// et des triggers divers
        /// </summary>
        public override async Task Initialize_5_VerificationRules(Analyse item)
        {
            await Task.Delay(0);

            // classiques
            Libelle.ResetVerificationRule(x => Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 45));

            // et many to one
            Fournisseur.ResetVerificationRule(x => Verifications.Object.NotNull(x));
        }

        /// <summary>
        /// IsEditing picks update for an existing record and add for a new one; both return the
        /// success flag and the record identifier.
        /// </summary>
        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            return IsEditing ? await DataAccessService.Current.AnalyseDataStore.UpdateEntityAsync(this.toAddOrUpdate)
                             : await DataAccessService.Current.AnalyseDataStore.AddEntityAsync(this.toAddOrUpdate);
        }

        #endregion [ Methods ]
    }
}
