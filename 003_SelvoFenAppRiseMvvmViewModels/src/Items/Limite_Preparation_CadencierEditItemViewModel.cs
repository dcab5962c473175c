/*
 * View model for creating or editing one Limite_Preparation_Cadencier. The day is edited through a
 * picker: Jour_Selected holds a (number, name) pair from List_Jours, and Jour holds only its
 * number. The initialization steps first set the picker from the loaded Jour, then keep Jour in
 * step with the picker, then attach the checks for day, weight and pallet count. Saving adds or
 * updates the entity depending on IsEditing.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Limite_Preparation_CadencierEditItemViewModel : ObservableEditItemViewModel<Limite_Preparation_Cadencier>
    {
        /// <summary>
        /// Passes the base a selector that reads Identifiant as the item's key, plus title resource
        /// keys for create and update.
        /// </summary>
        public Limite_Preparation_CadencierEditItemViewModel(Limite_Preparation_Cadencier item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Limite_Preparation_Cadencier_Page_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Limite_Preparation_Cadencier_Page_Edit_Title_Update, null, identifierFromAnotherModule)
        {
            Identifiant = new();
            Client = new();
            Jour_Selected = new();
            Jour = new();
            Poids = new();
            Nb_Palette = new();
            // The days 1 to 7 that Jour's rule accepts, in the week's order (Lundi first).
            List_Jours = new List<Tuple<int?, string>>
            {
                new Tuple<int?, string>(1, "Lundi"),
                new Tuple<int?, string>(2, "Mardi"),
                new Tuple<int?, string>(3, "Mercredi"),
                new Tuple<int?, string>(4, "Jeudi"),
                new Tuple<int?, string>(5, "Vendredi"),
                new Tuple<int?, string>(6, "Samedi"),
                new Tuple<int?, string>(7, "Dimanche"),
            };
            // Runs only after every field and List_Jours exist.
            EndConstructor();
        }

        [Reactive]
        public VerificationField<long> Identifiant { get; set; }
        public VerificationField<Vue_Client_List> Client { get; set; }
        [Reactive]
        public List<Vue_Client_List> List_Client { get; set; }
        [Reactive]
        public VerificationField<Tuple<int?, string>> Jour_Selected { get; set; }
        [Reactive]
        public VerificationField<int?> Jour { get; set; }
        [Reactive]
        public List<Tuple<int?, string>> List_Jours { get; set; }
        [Reactive]
        public VerificationField<int> Poids { get; set; }
        [Reactive]
        public VerificationField<int> Nb_Palette { get; set; }

        public override async Task Initialize_1_FKAsync(Limite_Preparation_Cadencier item)
        {
            await base.Initialize_1_FKAsync(item);
            // Matches on Item1, so a Jour that is null or outside 1 to 7 leaves the picker empty
            // (null).
            Jour_Selected.Value = List_Jours.FirstOrDefault(r => r.Item1 == Jour.Value);
        }

        public override async Task Initialize_3_WhenAnyAsync(Limite_Preparation_Cadencier item)
        {
            // LISTEN TO CHANGES OF THE VERIFICATION FIELDS
            this.WhenAnyValue(x => x.Jour_Selected.Value).Subscribe((x) => Jour.Value = x?.Item1);
        }

        public override async Task Initialize_5_VerificationRules(Limite_Preparation_Cadencier item)
        {
            // VALUE VERIFICATION RULES
            await Task.Delay(0);
            // Accepts values above 0 and at most 7: 0 fails, 7 passes, 8 fails.
            Jour.ResetVerificationRule(x => Int.InferiorOrEqualDouble(x, 7).AndSuperior(x, 0));
            // Weight must be positive, so 0 fails.
            Poids.ResetVerificationRule(x => Int.Superior(x, 0));
            Nb_Palette.ResetVerificationRule(x => Int.Superior(x, 0));
        }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // IsEditing picks the store call: update an existing record, or add a new one. Either
            // way the store's (bool, long) result is returned unchanged.
            if (IsEditing)
            {
                return await DataAccessService.Current.Limite_Preparation_CadencierDataStore.UpdateEntityAsync(toAddOrUpdate);
            }
            else
            {
                return await DataAccessService.Current.Limite_Preparation_CadencierDataStore.AddEntityAsync(toAddOrUpdate);
            }
        }
    }
}
