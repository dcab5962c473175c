/*
 * Edits one sales objective through VerificationField wrappers for each field. Step 0 queues loads
 * of the salesperson list from GetCommerciauxAsync, sorted by Nom, and the sector list kept to RHD
 * or industry sectors. Step 3 subscribes to salesperson changes to look up and preselect that
 * person's sector. Step 4 then copies the item's salesperson and sector into the fields and voids
 * any lookup this triggered. Step 5 sets the validation rules, and SaveAsync updates or adds the
 * entity depending on IsEditing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading.Tasks;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using static SelvoFen.App.Rise.Mvvm.Verifications;


namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Objectif_CommerciauxEditItemViewModel : ObservableEditItemViewModel<Objectif_Commerciaux>
    {
        /// <summary>
        /// The base receives the item, a selector for its key, the create and update title resource
        /// keys, a null argument and an optional identifier from another module.
        /// </summary>
        public Objectif_CommerciauxEditItemViewModel(Objectif_Commerciaux item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Objectif_Commerciaux_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Objectif_Commerciaux_Edit_Title_Update, null, identifierFromAnotherModule)
        {
            // Every field is given an instance before EndConstructor, so later steps that read or
            // set .Value find an object.
            Identifiant = new();
            Salarie = new();
            Secteur = new();
            Annee = new();
            CA = new();
            Poids = new();
            Marge = new();
            EndConstructor();
        }

        protected override void InitializeMoreCommands() { base.InitializeMoreCommands(); }



        // Informations
        [Reactive] public VerificationField<long> Identifiant { get; set; }
        [Reactive] public VerificationField<Vue_Salarie_List> Salarie { get; set; }
        [Reactive] public VerificationField<Vue_Secteur_List> Secteur { get; set; }
        [Reactive] public VerificationField<int> Annee { get; set; }
        [Reactive] public VerificationField<double> CA { get; set; }
        [Reactive] public VerificationField<double> Poids { get; set; }
        [Reactive] public VerificationField<double> Marge { get; set; }



        [Reactive] public List<Vue_Salarie_List> List_Salarie { get; set; }
        [Reactive] public List<Vue_Secteur_List> List_Secteur { get; set; }

        /// <summary>
        /// Bumped on every salesperson change and by step 4. Example: changes to A (version 1) and
        /// then B (version 2). If A's lookup returns last, 1 differs from 2 and its sector is
        /// dropped.
        /// </summary>
        private int _secteurLookupVersion;





        // Defines the initialize steps specific for this entity

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            AddLoadListTask(async () => { List_Salarie = (await DataAccessService.Current.SalarieDataStore.GetCommerciauxAsync())?.OrderBy(x => x.Nom)?.ToList(); }); 
            AddLoadListTask(async () => { List_Secteur = (await DataAccessService.Current.SecteurDataStore.GetViewItemsAsync())?.Where(secteur => secteur.IsRHD || secteur.IsIndustrie)?.ToList(); }); 
        }

        // Defines the initialize steps specific for this entity
      

        public override async Task Initialize_3_WhenAnyAsync(Objectif_Commerciaux item)
        {
            await base.Initialize_3_WhenAnyAsync(item);

            // Handles changes in FKs and subs
            // When any sub is set, then...
            this.WhenAnyValue(x => x.Salarie.Value).Skip(1).Subscribe(async x => {

                // The handler is async void inside Subscribe, so rapid changes can finish out of
                // order (older results are dropped) and an exception from the lookup is not observed here.
                var version = ++_secteurLookupVersion;
                if (x != null)
                {
                    var secteur = await DataAccessService.Current.SalarieDataStore.GetSecteurAsync(x.Identifiant);
                    if (version != _secteurLookupVersion) return;
                    var secteurid = secteur?.Identifiant;
                    // A salesperson without a sector is compared against 0. That selects a list
                    // entry whose Identifiant is 0 if there is one, otherwise null.
                    Secteur.Value = List_Secteur?.FirstOrDefault(s => s.Identifiant == (secteurid == null ? 0 : secteurid));
                }
                else
                {
                    // The version was already bumped above, so a lookup still pending for an
                    // earlier salesperson cannot refill the sector.
                    Secteur.Value = null;
                }
                

            });  

          
        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Objectif_Commerciaux item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);

            // With a null item this compares against null and finds no match, leaving the
            // salesperson unset.
            Salarie.Value = List_Salarie?.FirstOrDefault(x => x.Identifiant == (item?.Salarie));

            if ((item?.Salarie != null))
            {
                // Covers a salesperson stored on the objective who is missing from the commerciaux
                // list. The person is fetched by id and appended, so the selection can still be
                // shown.
                if (Salarie.Value == null)
                { 
                    // If the fetch returns null, nothing is added and the selection stays
                    // null.
                    var fetched = await DataAccessService.Current.SalarieDataStore.GetViewItemAsync(item?.Salarie ?? 0);
                    if (fetched != null) List_Salarie.Add(fetched); 
                    Salarie.Value = List_Salarie?.FirstOrDefault(x => x.Identifiant == item?.Salarie);
                }
            }

            // Set after the salesperson; any async lookup it triggered is then discarded so it
            // cannot replace this value.
            Secteur.Value = List_Secteur?.FirstOrDefault(x => x.Identifiant == item?.Secteur);
            // Example: setting Salarie above left the version at 3 and its lookup captured 3. This
            // makes it 4, so that lookup returns at the version check.
            _secteurLookupVersion++;
        }

        public override async Task Initialize_5_VerificationRules(Objectif_Commerciaux item)
        {
            await Task.Delay(0);

            // A salesperson and a sector are both required.
            Salarie.ResetVerificationRule(x => Verifications.Object.NotNull(x));

            Secteur.ResetVerificationRule(x => Verifications.Object.NotNull(x));

            // The year must be non-empty, positive and pass AndSuperior against 2022. CA, Poids
            // and Marge must each be non-empty and positive.
            Annee.ResetVerificationRule(x => Int.NotEmpty(x)
                                                    .AndPositive(x)
                                                    .AndSuperior(x, 2022));

            CA.ResetVerificationRule(x => Verifications.Double.NotEmpty(x)
                                                .AndPositive(x));

            Poids.ResetVerificationRule(x => Verifications.Double.NotEmpty(x)
                                                .AndPositive(x));

            Marge.ResetVerificationRule(x => Verifications.Double.NotEmpty(x)
                                                .AndPositive(x));

        }



        // Saving.
        public override async Task<System.Tuple<bool, long>> SaveAsync()
        {
            // IsEditing picks UpdateEntityAsync or AddEntityAsync for toAddOrUpdate. The store's
            // bool and long pair is returned unchanged, without calling the base SaveAsync.
            var result = (IsEditing ? await DataAccessService.Current.Objectif_CommerciauxDataStore.UpdateEntityAsync(toAddOrUpdate) : await DataAccessService.Current.Objectif_CommerciauxDataStore.AddEntityAsync(toAddOrUpdate));

            return result;
        }

    }

}
