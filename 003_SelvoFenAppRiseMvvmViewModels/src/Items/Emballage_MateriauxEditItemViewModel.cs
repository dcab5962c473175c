/*
 * Edits one packaging material: its code, family and material name as verified fields, plus the
 * list of its per-kilo prices in euros. After the entity is loaded, the price rows belonging to it
 * are fetched and wrapped, and a remove command takes the selected row out of that list. Saving
 * first checks and adjusts the price periods, then adds or updates the material. Only when that
 * succeeds does it save new, changed and deleted price rows linked to the material's Identifiant.
 */
using DynamicData;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;
using NLog;
using ReactiveUI.Fody.Helpers;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using static SelvoFen.App.Rise.Mvvm.Verifications;

using System.Reactive.Disposables;
using System.Reactive.Threading.Tasks;
using ReactiveUI;
using System.Reactive;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using System.Windows.Controls;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Emballage_MateriauxEditItemViewModel : ObservableEditItemViewModel<Emballage_Materiaux>
    {
        /// <summary>
        /// The base receives how to read the identifier and the display code, plus the title
        /// resource keys for create and update mode.
        /// </summary>
        public Emballage_MateriauxEditItemViewModel(Emballage_Materiaux item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Emballage_Materiaux_Page_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Emballage_Materiaux_Page_Edit_Title_Update, x => x?.Code, identifierFromAnotherModule)
        {
            Identifiant = new();
            Code = new();
            Famille = new();
            Materiaux = new();
            // The deleted list starts empty, so SaveAsync always has a deleted list to pass even
            // when nothing was removed.
            ListPrix_Euro_Kilo_Emballage_Materiaux_Supprimes = new();
            EndConstructor();
        }

        [Reactive] public VerificationField<long> Identifiant { get; set; }
        [Reactive] public VerificationField<string> Code { get; set; }
        [Reactive] public VerificationField<string> Famille { get; set; }
        [Reactive] public VerificationField<string> Materiaux { get; set; }
        [Reactive] public BindingList<Prix_Euro_Kilo_Emballage_MateriauxItemViewModel> ListPrix_Euro_Kilo_Emballage_Materiaux { get; set; }

        [Reactive] public Prix_Euro_Kilo_Emballage_MateriauxItemViewModel Prix_Euro_Kilo_Emballage_Materiaux_Selectionne { get; set; }
        [Reactive] public List<Prix_Euro_Kilo_Emballage_MateriauxItemViewModel> ListPrix_Euro_Kilo_Emballage_Materiaux_Supprimes { get; set; }
        public ReactiveUI.ReactiveCommand<object, Unit> RemovePrix_Euro_Kilo_Emballage_MateriauxCommand { get; private set; }

        private async void RemovePrix_Euro_Kilo_Emballage_MateriauxCommandAsync(object sender)
        {
            await Task.Delay(0);
            var list = this.ListPrix_Euro_Kilo_Emballage_Materiaux;
            if (list == null)
                return;
            // The deleted list is passed along with the selected row. SaveAsync later hands that
            // same list to the price store as the rows to delete.
            list.TryToRemove(Prix_Euro_Kilo_Emballage_Materiaux_Selectionne, ListPrix_Euro_Kilo_Emballage_Materiaux_Supprimes);
        }

        private void InitializeRemovePrix_Euro_Kilo_Emballage_MateriauxCommand()
        {
            RemovePrix_Euro_Kilo_Emballage_MateriauxCommand = Command.Create<object>(RemovePrix_Euro_Kilo_Emballage_MateriauxCommandAsync, this);
        }

        protected override void InitializeMoreCommands()
        {
            InitializeRemovePrix_Euro_Kilo_Emballage_MateriauxCommand();
        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Emballage_Materiaux? item)
        {
            // A new material with no AssociatedItem queries with Identifiant 0.
            var innerlist = await DataAccessService.Current.Prix_Euro_Kilo_Emballage_MateriauxDataStore.GetItemsOfEmballage_MateriauxAsync(AssociatedItem?.Identifiant ?? 0);
            ListPrix_Euro_Kilo_Emballage_Materiaux = new BindingList<Prix_Euro_Kilo_Emballage_MateriauxItemViewModel>(innerlist.Select(x => new Prix_Euro_Kilo_Emballage_MateriauxItemViewModel(x)).ToList());
        }

        public override async Task Initialize_5_VerificationRules(Emballage_Materiaux? item)
        {
            await Task.Delay(0);
            Code.ResetVerificationRule(x => x.NotEmptyOrWhitespace());
            Famille.ResetVerificationRule(x => x.NotEmptyOrWhitespace());
            Materiaux.ResetVerificationRule(x => x.NotEmptyOrWhitespace());
        }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            Tuple<bool, long> retour;

            // More than one new open-ended price (start date, no end date) would give overlapping
            // periods. In that case the save is refused with (false, 0) before anything is
            // written.
            if (ListPrix_Euro_Kilo_Emballage_Materiaux.Count(x => x.Identifiant == 0
            && x.Date_Debut.HasValue
            && !x.Date_Fin.HasValue) > 1)
                return new Tuple<bool, long>(false, 0);

            // When a new price arrives while saved prices are still open, each open saved price is
            // closed on the day before the new row's start date. A new start on day N gives an end
            // on day N-1.
            if (ListPrix_Euro_Kilo_Emballage_Materiaux.Any(x => x.Identifiant == 0))
            {
                if (ListPrix_Euro_Kilo_Emballage_Materiaux.Any(x => x.Identifiant > 0 && !x.Date_Fin.HasValue))
                {
                    BindingList<Prix_Euro_Kilo_Emballage_MateriauxItemViewModel> NewList = new BindingList<Prix_Euro_Kilo_Emballage_MateriauxItemViewModel>();

                    foreach (var item in ListPrix_Euro_Kilo_Emballage_Materiaux)
                    {
                        if (item.Identifiant > 0 && item.Date_Fin == null)
                        {
                            // Only the first new row in the list is consulted. If it has no start
                            // date, the save stops with (false, 0) and the material is not
                            // written.
                            if (this.ListPrix_Euro_Kilo_Emballage_Materiaux.FirstOrDefault(x => x.Identifiant == 0).Date_Debut != null)
                            {
                                item.Date_Fin = this.ListPrix_Euro_Kilo_Emballage_Materiaux.FirstOrDefault(x => x.Identifiant == 0).Date_Debut.Value.AddDays(-1);
                            }
                            else
                                return new Tuple<bool, long>(false, 0);
                        }

                        NewList.Add(item);
                    }

                    // The rebuilt list holds the same rows in the same order, with the open saved
                    // ones now closed.
                    ListPrix_Euro_Kilo_Emballage_Materiaux = NewList;
                }
            }

            // IsEditing chooses between updating and adding the material entity toAddOrUpdate.
            if (IsEditing)
                retour = await DataAccessService.Current.Emballage_MateriauxDataStore.UpdateEntityAsync(toAddOrUpdate);
            else
                retour = await DataAccessService.Current.Emballage_MateriauxDataStore.AddEntityAsync(toAddOrUpdate);

            if (retour.Item1)
            {
                // New rows are saved only when they have a Montant, so a new row left without an
                // amount is dropped. Rows with an Identifiant go as updates and removed rows as
                // deletions. The callback sets each row's Emballage_Materiaux to the Identifiant
                // returned in retour.Item2.
                await SaveCollectionMappedNNWithIdentifier_ItemViewModel(ListPrix_Euro_Kilo_Emballage_Materiaux.Where(x => x.Identifiant == 0 && x.Montant != null).ToList(), ListPrix_Euro_Kilo_Emballage_Materiaux.Where(x => x.Identifiant != 0).ToList(), ListPrix_Euro_Kilo_Emballage_Materiaux_Supprimes, DataAccessService.Current.Prix_Euro_Kilo_Emballage_MateriauxDataStore, (x) => {

                    x.Emballage_Materiaux = retour.Item2;
                });
            }

            

            return retour;
        }
    }
}
