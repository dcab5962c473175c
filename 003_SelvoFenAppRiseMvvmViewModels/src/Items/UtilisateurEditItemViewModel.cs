/*
 * Edits one user record. Stage 0 queues tasks that fill the employee, depot, security group,
 * ticket type and printer lists. Stage 4 reads those lists to turn the entity's stored ids into
 * selected items, so the lists must be loaded by then. Stage 4 also wires two reactions: a new
 * employee can rebuild the login, and a new security group resets the nested security view model.
 * SaveAsync stores the nested security record first so its id can go on the user, then saves the
 * user, then updates ticket-type links by comparing the edited collection with the snapshot taken
 * at load.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class UtilisateurEditItemViewModel : ObservableEditItemViewModel<Utilisateur>
    {
        /// <summary>
        /// The base receives an id selector, a login selector, create and update title keys, and
        /// the id passed from another module.
        /// </summary>
        public UtilisateurEditItemViewModel(Utilisateur item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Utilisateur_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Utilisateur_Edit_Title_Update, x => x?.Login, identifierFromAnotherModule)
        {
            // Every field exists before EndConstructor, so later stages can assign .Value without
            // null checks.
            Identifiant = new();
            Login = new();
            Password = new();
            Conge_Valideur = new();
            IsTabletteMode = new();
            Salarie = new();
            Depot = new();
            Security = new();
            Security_Group = new();
            EtiquettePrinterName = new();
            PreparationPalettePrinterName = new();
            PreparationBonLivraisonPrinterName = new();
            Type_Tickets = new();
            // An empty snapshot lets Type_Tickets_Removed and Type_Tickets_Added run before any
            // links are loaded.
            Type_Tickets_Base = new List<Vue_Type_Ticket_List>();
            EndConstructor();
        }

        #region Properties

        [Reactive] public Verifications.VerificationField<long> Identifiant { get; set; }
        [Reactive] public Verifications.VerificationField<string> Login { get; set; }
        [Reactive] public Verifications.VerificationField<string> Password { get; set; }
        [Reactive] public Verifications.VerificationField<bool> Conge_Valideur { get; set; }
        [Reactive] public Verifications.VerificationField<bool?> IsTabletteMode { get; set; }
        [Reactive] public Verifications.VerificationField<Vue_Salarie_List> Salarie { get; set; }
        [Reactive] public Verifications.VerificationField<Vue_Depot_List> Depot { get; set; }
        [Reactive] public Verifications.VerificationField<SecurityEditItemViewModel> Security { get; set; }
        [Reactive] public Verifications.VerificationField<Vue_Security_Group_List> Security_Group { get; set; }
        [Reactive] public Verifications.VerificationField<string> EtiquettePrinterName { get; set; }
        [Reactive] public Verifications.VerificationField<string> PreparationPalettePrinterName { get; set; }
        [Reactive] public Verifications.VerificationField<string> PreparationBonLivraisonPrinterName { get; set; }
        [Reactive] public List<string> List_Imprimantes { get; set; }
        [Reactive] public List<Vue_Salarie_List> List_Salarie { get; set; }
        [Reactive] public List<Vue_Depot_List> List_Depot { get; set; }
        [Reactive] public List<Vue_Security_Group_List> List_Security_Group { get; set; }
        [Reactive] public List<Vue_Type_Ticket_List> List_Type_Tickets { get; set; }
        [Reactive] public Verifications.VerificationField<ObservableCollection<Vue_Type_Ticket_List>> Type_Tickets { get; set; }
        [Reactive] public List<Vue_Type_Ticket_List> Type_Tickets_Base { get; set; }

        /// <summary>
        /// Lists snapshot entries that are missing from the edited collection; with snapshot {A,B}
        /// and collection {B,C}, this gives {A} and Added gives {C}. Matching uses the items'
        /// equality, and the collection built at load holds the same objects as the snapshot, so
        /// unchanged entries match.
        /// </summary>
        public List<Vue_Type_Ticket_List> Type_Tickets_Removed => (Type_Tickets_Base ?? new List<Vue_Type_Ticket_List>()).Where(x => !(Type_Tickets?.Value ?? new ObservableCollection<Vue_Type_Ticket_List>()).Contains(x)).ToList();

        public List<Vue_Type_Ticket_List> Type_Tickets_Added => (Type_Tickets?.Value ?? new ObservableCollection<Vue_Type_Ticket_List>()).Where(x => !(Type_Tickets_Base ?? new List<Vue_Type_Ticket_List>()).Contains(x)).ToList();

        #endregion

        #region Initialisation

        public override async Task Initialize_0_LoadListsAsync()
        {
            // Signalement loading async list
            await base.Initialize_0_LoadListsAsync();

            // Each lookup list is loaded by its own queued task, and a null result from a store
            // leaves that list null.
            AddLoadListTask(async () =>
            {
                var list = await DataAccessService.Current.SalarieDataStore.GetViewItemsAsync();
                // Employees flagged Parti are dropped, so a user's own employee may be missing
                // here; stage 4 adds it back.
                List_Salarie = list?.Where(x => !x.Parti)?.ToList();

            });

            AddLoadListTask(async () =>
            {
                List_Depot = (await DataAccessService.Current.DepotDataStore.GetViewItemsAsync())?.ToList();
            });

            AddLoadListTask(async () =>
            {
                List_Security_Group = (await DataAccessService.Current.Security_GroupDataStore.GetViewItemsAsync())?.ToList();
            });

            AddLoadListTask(async () =>
            {
                List_Type_Tickets = (await DataAccessService.Current.Type_TicketDataStore.GetViewItemsAsync(false))?.ToList();
            });

            AddLoadListTask(async () =>
            {
                List_Imprimantes = (await DataAccessService.Current.UtilisateurDataStore.GetPrintersAvailable())?.ToList();
            });

        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Utilisateur item)
        {
            // Initialize with element properties
            await Task.Delay(0);
            // The entity's employee is chosen. When the entity has none, as for a new user, the
            // connected user's employee is selected instead.
            Salarie.Value = List_Salarie?.FirstOrDefault(x => x.Identifiant == item?.Salarie || (item?.Salarie == default && x.Identifiant == ShellViewModel.Current.ConnectedUser?.Salarie));
            // The employee was probably filtered out as Parti, so it is fetched alone and
            // appended, letting the selection show it.
            if (Salarie.Value == null && item?.Salarie != null)
            {
                // Chargement du salarié
                var salarie = await DataAccessService.Current.SalarieDataStore.GetViewItemAsync(item?.Salarie);
                if (salarie != null)
                {
                    List_Salarie?.Add(salarie);
                    Salarie.Value = List_Salarie?.FirstOrDefault(x => x.Identifiant == item?.Salarie);
                }                
            }
            Depot.Value = List_Depot?.FirstOrDefault(x => x.Identifiant == item?.Depot);
            Security_Group.Value = List_Security_Group?.FirstOrDefault(x => x.Identifiant == item?.Security_Group);

            // Skip(1) ignores the value emitted on subscription, so setting the selection during
            // load does not touch the login.
            AddToWhenAnys(this.WhenAnyValue(x => x.Salarie.Value).Skip(1).Subscribe(x =>
            {
                if (x != null)
                {
                    // Confirmation is asked only when a login already exists.
                    if (string.IsNullOrEmpty(Login.Value) || MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Souhaitez-vous réinitialiser le nom d'utilisateur ?", true))
                    {
                        Login.Value = string.Empty;
                        // For Prenom "marie" and Nom "dupont" the login becomes "MDUPONT". A
                        // one-letter Prenom adds no initial, giving "DUPONT".
                        if ((x.Prenom ?? string.Empty).Length > 1)
                        {
                            Login.Value += x.Prenom.Substring(0, 1).ToUpper();
                        }
                        Login.Value += (x.Nom ?? string.Empty).ToUpper();
                    }
                }
            }));

            // The stored security is loaded only when both the security id and the group id are
            // set; otherwise a blank security view model is created.
            if (item?.Security != null && item?.Security_Group != null)
            {
                var security = await DataAccessService.Current.SecurityDataStore.GetViewItemAsync(item.Security);
                Vue_Security_Group_List security_Group = await DataAccessService.Current.Security_GroupDataStore.GetViewItemAsync(item.Security_Group);
                Security.Value = new SecurityEditItemViewModel(security, security_Group, null);
            }
            else
            {
                Security.Value = new SecurityEditItemViewModel(null, null, null);
            }

            // Security.Value is set just above, and it must be, because this subscription has no
            // Skip and fires at once with the current group.
            AddToWhenAnys(this.WhenAnyValue(x => x.Security_Group.Value)
                .Subscribe(x =>
            {
                Security.Value.ResetSecurity_Group(x);
            }));

            // Types de ticket
            Type_Tickets_Base = new List<Vue_Type_Ticket_List>();
            (await DataAccessService.Current.Utilisateur_Type_TicketDataStore.GetItemsLeftAsync(item?.Identifiant ?? 0))?.ToList()?.ForEach(x =>
            {
                // Link rows are read for the user's id, or for 0 on a new user. Each row's
                // Type_Ticket id is resolved to the matching entry in List_Type_Tickets.
                Type_Tickets_Base.Add(List_Type_Tickets.FirstOrDefault(y => y.Identifiant == x.Type_Ticket));
            });

            // The collection is a copy, so adding or removing ticket types leaves
            // Type_Tickets_Base as the saved state for the diff.
            Type_Tickets.Value = new ObservableCollection<Vue_Type_Ticket_List>(Type_Tickets_Base);
        }

        public override async Task Initialize_5_VerificationRules(Utilisateur item)
        {
            await Task.Delay(0);
            // Login and Password must be non-blank and at most 255 characters.
            Login.ResetVerificationRule(x => Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 255));
            Password.ResetVerificationRule(x => Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 255));
            Conge_Valideur.ResetVerificationRule(x => Verifications.Object.NotNull(x));
            Security_Group.ResetVerificationRule(x => Verifications.Object.NotNull(x));
            // Security is valid only when the nested view model validates its own properties; no
            // message is given.
            Security.ResetVerificationRule(async x => new Tuple<bool, string>(await x.ValidatePropertiesAsync() ? Verifications.OK : Verifications.KO, string.Empty));
        }

        #endregion

        #region Save

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            Tuple<bool, long> retour;
            // The selections are written back to the entity as ids.
            toAddOrUpdate.Salarie = Salarie.Value?.Identifiant;
            toAddOrUpdate.Depot = Depot?.Value?.Identifiant;
            // When no security group is selected, the entity stores 0.
            toAddOrUpdate.Security_Group = Security_Group.Value?.Identifiant ?? 0;
            if (Security.Value != null)
            {
                // An id of 0 or null means the security record is not stored yet, so it is added;
                // otherwise it is updated.
                if (Security?.Value?.Identifiant?.Value == 0 || Security?.Value?.Identifiant?.Value == null)
                {
                    // Need to add
                    var security = await Security.Value.GetEntityToSaveAsync();
                    // The rights are copied onto the entity before the call to the store.
                    Security.Value.SetRightsOnSecurity(security);

                    var result = await DataAccessService.Current.SecurityDataStore.AddEntityAsync(security);
                    if (result.Item1)
                    {
                        // When the add fails, toAddOrUpdate.Security keeps its previous value and
                        // the user save still goes ahead.
                        toAddOrUpdate.Security = result.Item2;
                    }
                }
                else
                {
                    var security = await Security.Value.GetEntityToSaveAsync();
                    Security.Value.SetRightsOnSecurity(security);
                    await DataAccessService.Current.SecurityDataStore.UpdateEntityAsync(security);
                }
            }

            // IsEditing chooses between updating the user and adding a new one.
            if (IsEditing)
            {
                retour = await DataAccessService.Current.UtilisateurDataStore.UpdateEntityAsync(toAddOrUpdate);
            }
            else
            {
                retour = await DataAccessService.Current.UtilisateurDataStore.AddEntityAsync(toAddOrUpdate);
            }

            // Links are written only after the user save succeeds. They use the returned id, so a
            // new user gets links with its new identifier.
            if (retour.Item1)
            {
                // Added ticket types become new Utilisateur_Type_Ticket rows built by the factory,
                // and removed ones are passed as the entries to drop.
                await SaveCollectionMappedNNWithoutIdentifier_Entity(Type_Tickets_Added, Type_Tickets_Removed, DataAccessService.Current.Utilisateur_Type_TicketDataStore, true, retour.Item2, (x) => new Utilisateur_Type_Ticket() { 
                   Type_Ticket = x.Identifiant, Utilisateur = retour.Item2
                });
            }

            return retour;
        }

        #endregion
    }
}
