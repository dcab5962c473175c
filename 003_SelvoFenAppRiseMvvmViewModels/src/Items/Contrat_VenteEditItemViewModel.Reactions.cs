/*
 * Wires the reactive rules of a sales contract edit view model in two initialization steps. The
 * first step derives read-only flags (grid and combo enablement, selection presence, imported
 * origin, tarif button visibility) and subscribes to client, date, depot and global-contract
 * changes to reset client- and date-dependent state, reload delivery addresses and adjust header
 * comments. The second step computes one "has details" flag per detail version list, keeps each in
 * sync through ListChanged, and selects the highest non-empty version. The combo rule from the
 * first step reacts again once the second step sets Has_Detail_Version1.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class Contrat_VenteEditItemViewModel : BaseContratEditItemViewModel<Contrat_Vente>
    {
        public override async Task Initialize_3_WhenAnyAsync(Contrat_Vente item)
        {
            // Base wiring runs first, then the sales-specific reactions are layered on top of it.
            await base.Initialize_3_WhenAnyAsync(item);

            this.WhenAnyValue(x => x.Contrat_Vente_Contenu_Selectionne).Select(x => x != null).ToPropertyEx(this, x => x.Has_Contrat_Vente_Contenu_Selectionne);

            // The depot is always required. With a depot, the grid is enabled for a global
            // contract, or when a client is set and either an address is chosen or the forced
            // department is non-blank. For example, depot set, client null and global true gives
            // true; a null depot gives false whatever the rest.
            Observable.CombineLatest(
                this.WhenAnyValue(x => x.Depot.Value),
                this.WhenAnyValue(x => x.Client.Value),
                this.WhenAnyValue(x => x.Adresse_Entreprise.Value),
                this.WhenAnyValue(x => x.IsContrat_Global.Value),
                this.WhenAnyValue(x => x.Dep_Client_Force.Value),
                (x, y, z, c, d) => (x != null && (y != null && (z != null || !string.IsNullOrWhiteSpace(d)) || c))).ToPropertyEx(this, x => x.DataGridEnabled);


            // Null is treated as empty and so gives false. "12345678" gives true, while "32345678"
            // or a 7-character "1234567" gives false.
            this.WhenAnyValue(x => x.Numero.Value).Select(x => (x ?? string.Empty).Length == 8 && ((x ?? string.Empty).StartsWith("1") || (x ?? string.Empty).StartsWith("2"))).ToPropertyEx(this, x => x.IsImportedFromAlta);

            /* Client */
            this.WhenAnyValue(x => x.Client.Value).Subscribe(x =>
            {
                // Resets client-dependent values so nothing computed for the previous client is
                // reused; WhenAnyValue also emits once at subscription, so this runs at setup too.
                actualClient = null;
                detailsContratsAchats_avecClient.Clear();
            });

            this.WhenAnyValue(x => x.Client.Value, x => x.Date_Debut.Value).Subscribe(x =>
            {
                groupeADate = null;
                actualgroupe = null;
            });

            this.WhenAnyValue(x => x.Client.Value, x => x.Date_Fin.Value).Subscribe(x =>
            {
                detailsDuDernierContrat = null;
            });

            this.WhenAnyValue(x => x.Date_Debut.Value, x => x.Date_Fin.Value).Subscribe(x =>
            {
                // These values depend only on the contract period, so they are cleared whenever
                // either date changes.
                tarifsMoyens.Clear();
                tarifsMoyensAppro.Clear();
                prixAchatsAtDate_Articles.Clear();
            });

            this.WhenAnyValue(x => x.Client.Value, x => x.Date_Debut.Value, x => x.Date_Fin.Value).Subscribe(x =>
            {
                margesGroupes.Clear();
            });

            // Skip(1) ignores the value present at initialization, so a loaded contract keeps its
            // saved address and transport flag. Only later client changes reload the address list
            // and pick the default delivery address, which is null if none is flagged. A null
            // client gives Forfait_Transport false.
            this.WhenAnyValue(x => x.Client.Value).Skip(1).Subscribe(async x => {

                var adersses = await SelvoFen.App.Services.DataAccessService.Current.EntrepriseDataStore.GetAdresse_EntreprisesAsync(x?.Identifiant);

                List_Adresse_Entreprise = adersses.ToList<SelvoFen.Entities_Lists.Vue_Adresse_Entreprise_List>();
                Adresse_Entreprise.Value = List_Adresse_Entreprise?.FirstOrDefault(y => y.MappedInformation_Default_For_Livraison);

                Forfait_Transport.Value = x?.Forfait_Transport ?? false;
            });

            // Item3 is the global flag. The button is hidden for global contracts, or when both
            // depot and client are set and the client has a tarif available.
            this.WhenAnyValue(x => x.Depot.Value, x => x.Client.Value, x => x.IsContrat_Global.Value).Select(x => x.Item3 || ((x.Item1 != null && x.Item2 != null) && (bool)x.Item2?.TarifAvailable)).ToPropertyEx(this, x => x.HideTarifGeneratorButton);
            /* On cache completement le client si le contrat est global pour eviter au gecko de cliquer sur le client, ce qui permet de parametrer un contrat fourre tout */
            this.WhenAnyValue(x => x.IsContrat_Global.Value).Skip(1).Subscribe(x =>
            {
                // Clearing the client also triggers the client subscriptions above, which reload
                // addresses for a null identifier and reset Forfait_Transport to false.
                if (x) Client.Value = null;
            });


            this.WhenAnyValue(x => x.Client.Value).Skip(1).Subscribe(async x =>
            {
                // The client's forced department is copied only when none is set yet, so an
                // existing value is kept.
                if (x != null && Dep_Client_Force.Value == null)
                {
                    Dep_Client_Force.Value = x?.Dep_Client_Force;
                }
            });

            this.WhenAnyValue(x => x.Forfait_Transport.Value).Skip(1).Subscribe(async x =>
            {
                var str = "Transport en SUS - Voir grille Franco ci-dessous" + Environment.NewLine;
                if (x)
                {
                    // Turning the flag on appends the line once per change. Turning it off removes
                    // every occurrence of that exact text, including its trailing newline.
                    Commentaire_En_Tete.Value += str;
                }
                else
                {
                    Commentaire_En_Tete.Value = Commentaire_En_Tete.Value?.Replace(str, string.Empty);
                }

            });

            this.WhenAnyValue(x => x.IsContrat_Global.Value, x => x.Dep_Client_Force.Value, x => x.Has_Detail_Version1).Subscribe(x => { 
                // Contract combos are locked for global contracts and once version-1 details
                // exist. The client combo is always enabled for the user with Identifiant 1.
                // Otherwise it is enabled when a forced department is set, and else follows
                // ComboBoxEnabled.
                ComboBoxEnabled = (!x.Item3 && !x.Item1); 
                ComboBoxEnabled_Client = ((EntityWithoutCreationInformations)ShellViewModel.Current.ConnectedUser).Identifiant == 1 ? true : (string.IsNullOrWhiteSpace(x.Item2) ? ComboBoxEnabled : true);
            });
        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Contrat_Vente item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);

            // Each version gets an initial flag here and a ListChanged handler that recomputes it,
            // so the flag follows additions and removals.
            Has_Detail_Version1 = Details_Version1.Value?.Any() ?? false;

            Details_Version1.Value.ListChanged += (s,e) => { Has_Detail_Version1 = Details_Version1.Value?.Any() ?? false; };

            Has_Detail_Version2 = Details_Version2.Value?.Any() ?? false;

            Details_Version2.Value.ListChanged += (s, e) => { Has_Detail_Version2 = Details_Version2.Value?.Any() ?? false; };

            Has_Detail_Version3 = Details_Version3.Value?.Any() ?? false;

            Details_Version3.Value.ListChanged += (s, e) => { Has_Detail_Version3 = Details_Version3.Value?.Any() ?? false; };

            Has_Detail_Version4 = Details_Version4.Value?.Any() ?? false;

            Details_Version4.Value.ListChanged += (s, e) => { Has_Detail_Version4 = Details_Version4.Value?.Any() ?? false; };

            Has_Detail_Version5 = Details_Version5.Value?.Any() ?? false;

            Details_Version5.Value.ListChanged += (s, e) => { Has_Detail_Version5 = Details_Version5.Value?.Any() ?? false; };

            Has_Detail_Version6 = Details_Version6.Value?.Any() ?? false;

            Details_Version6.Value.ListChanged += (s, e) => { Has_Detail_Version6 = Details_Version6.Value?.Any() ?? false; };

            Has_Detail_Version7 = Details_Version7.Value?.Any() ?? false;

            Details_Version7.Value.ListChanged += (s, e) => { Has_Detail_Version7 = Details_Version7.Value?.Any() ?? false; };

            Has_Detail_Version8 = Details_Version8.Value?.Any() ?? false;

            Details_Version8.Value.ListChanged += (s, e) => { Has_Detail_Version8 = Details_Version8.Value?.Any() ?? false; };

            Has_Detail_Version9 = Details_Version9.Value?.Any() ?? false;

            Details_Version9.Value.ListChanged += (s, e) => { Has_Detail_Version9 = Details_Version9.Value?.Any() ?? false; };

            Has_Detail_Version10 = Details_Version10.Value?.Any() ?? false;

            Details_Version10.Value.ListChanged += (s, e) => { Has_Detail_Version10 = Details_Version10.Value?.Any() ?? false; };

            // Opens the highest-numbered version that has details. For example, if versions 2 and
            // 5 have rows, only Details_Version5_Selected is set. When all lists are empty,
            // version 1 is selected.
            if (Details_Version10.Value.Any()) Details_Version10_Selected = true;
            else if (Details_Version9.Value.Any()) Details_Version9_Selected = true;
            else if (Details_Version8.Value.Any()) Details_Version8_Selected = true;
            else if (Details_Version7.Value.Any()) Details_Version7_Selected = true;
            else if (Details_Version6.Value.Any()) Details_Version6_Selected = true;
            else if (Details_Version5.Value.Any()) Details_Version5_Selected = true;
            else if (Details_Version4.Value.Any()) Details_Version4_Selected = true;
            else if (Details_Version3.Value.Any()) Details_Version3_Selected = true;
            else if (Details_Version2.Value.Any()) Details_Version2_Selected = true;
            else Details_Version1_Selected = true;
        }

    }
}
