/*
 * Edit form of a supplier closing period. The constructor creates the verification fields, with
 * every date starting at today, then calls EndConstructor. The base class then drives the
 * Initialize_* steps: step 0 queues the load of the supplier list, step 1 picks the edited item's
 * supplier out of that list, and step 5 sets the date rules. SaveAsync copies the chosen
 * supplier's identifier into toAddOrUpdate, then updates or adds it depending on IsEditing.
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
    /// Edit screen of a supplier closing period: the supplier, the closed days and the last day
    /// orders are taken before it.
    /// </summary>
    public class Fournisseur_FermetureEditItemViewModel : ObservableEditItemViewModel<Fournisseur_Fermeture>
    {
        [Reactive] public VerificationField<long> Identifiant { get; set; }
        [Reactive] public VerificationField<Vue_Fournisseur_List> Fournisseur { get; set; }
        [Reactive] public VerificationField<DateTime> Date_Debut { get; set; }
        [Reactive] public VerificationField<DateTime> Date_Fin { get; set; }
        [Reactive] public VerificationField<DateTime> Date_Limite_Commande { get; set; }

        [Reactive] public List<Vue_Fournisseur_List> List_Fournisseur { get; set; }

        public Fournisseur_FermetureEditItemViewModel(Fournisseur_Fermeture item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, ResourceKeys.Fournisseur_Fermeture_Page_Edit_Title_Create, ResourceKeys.Fournisseur_Fermeture_Page_Edit_Title_Update, null, identifierFromAnotherModule)
        {
            Identifiant = new();
            Fournisseur = new();
            // All three dates start equal, so both date rules hold on a new form: today is both
            // after and before today.
            Date_Debut = new(DateTime.Today);
            Date_Fin = new(DateTime.Today);
            Date_Limite_Commande = new(DateTime.Today);
            EndConstructor();
        }

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            // The list is queued with AddLoadListTask rather than assigned here; step 1 depends on
            // it being filled.
            AddLoadListTask(async () =>
            {
                List_Fournisseur = (await DataAccessService.Current.FournisseurDataStore.GetViewItemsAsync(false)).ToList();
            });
        }

        public override async Task Initialize_1_FKAsync(Fournisseur_Fermeture item)
        {
            await base.Initialize_1_FKAsync(item);

            // While List_Fournisseur is null, or no row's Identifiant matches, the supplier stays
            // null and the NotNull rule flags it. For a new form, item is null, so nothing
            // matches.
            Fournisseur.Value = List_Fournisseur?.FirstOrDefault(x => x.Identifiant == item?.Fournisseur);
        }

        public override async Task Initialize_5_VerificationRules(Fournisseur_Fermeture item)
        {
            await base.Initialize_5_VerificationRules(item);

            Fournisseur.ResetVerificationRule(x => Verifications.Object.NotNull(x));
            // The closing ends on or after its first day, and orders are taken up to a day no
            // later than that first day.
            Date_Fin.ResetVerificationRule(x => Verifications.DateTimePicker.SuperiorOrEqual(x, Date_Debut.Value));
            // Example: with Date_Debut on the 10th, a Date_Limite_Commande of the 12th fails and
            // one of the 8th passes.
            Date_Limite_Commande.ResetVerificationRule(x => Verifications.DateTimePicker.InferiorOrEqual(x, Date_Debut.Value));
            // Both rules read Date_Debut.Value, so they are attached to Date_Debut as associated
            // tests.
            Date_Debut.AddTestAssocie(Date_Fin);
            Date_Debut.AddTestAssocie(Date_Limite_Commande);
        }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // An empty supplier is written as 0 rather than left at its previous value.
            toAddOrUpdate.Fournisseur = Fournisseur.Value?.Identifiant ?? 0;

            if (IsEditing)
                return await DataAccessService.Current.Fournisseur_FermetureDataStore.UpdateEntityAsync(toAddOrUpdate);
            else
                return await DataAccessService.Current.Fournisseur_FermetureDataStore.AddEntityAsync(toAddOrUpdate);
        }
    }
}
