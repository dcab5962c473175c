/*
 * Edits one Conge record. It loads employee and leave-type lists, resolves the record's current
 * values against them, and wires reactive subscriptions that recompute the day count and keep
 * linked fields in step. It then installs verification rules, and on save checks for formation
 * entries overlapping the leave before adding or updating it. Initialize_4 reads the lists filled
 * by the tasks queued in Initialize_0, so it depends on those tasks having finished. Two values
 * are shared across stages: FromMyConges, set in the constructor and used at initialisation, and
 * backValide, captured at initialisation and compared in SaveAsync.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;

using SelvoFen.Helpers;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.Strings;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class CongeEditItemViewModel : ObservableEditItemViewModel<Conge>
    {
        /// <summary>
        /// The lambda passed to the base reads the entity's Identifiant and tolerates a null item,
        /// so the same constructor serves both creation (item null) and update.
        /// </summary>
        public CongeEditItemViewModel(Conge item = null, bool fromMyConges = false, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Conge_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Conge_Edit_Title_Update, null, identifierFromAnotherModule)
        {
            // Every VerificationField is allocated here because later stages dereference .Value on
            // all of them without null checks.
            Identifiant = new();
            Date_Debut = new();
            Date_Fin = new();
            Valide = new();
            Nombre_Jour = new();
            Debut = new();
            Fin = new();
            Commentaire = new();
            Commentaire_Valide = new();
            Conge_Valideur = new();
            Routine_Envoye_Creation = new();
            Routine_Envoye_Validation = new();
            Salaire = new();
            Commentaire_Salaire = new();
            Mode_Recuperation = new();
            Commentaire_Recuperation = new();
            Salarie = new();
            Salarie_Valide = new();
            Type_Conge = new();
            Text_Conge = new();
            // Opened from the page of my own leaves.
            FromMyConges = fromMyConges;
            // Called last, once every field above exists.
            EndConstructor();
        }
 
        #region "VerificationFields"
        /// <summary>
        /// When true, Initialize_4 preselects the connected user's Salarie instead of the one
        /// stored on the item.
        /// </summary>
        private bool FromMyConges = false;
        /// <summary>
        /// Valide of the loaded item, or null for a new one. SaveAsync compares it with the current
        /// Valide to detect a change in validation state.
        /// </summary>
        private bool? backValide = null;
        #endregion

        #region "Fields"
        [Reactive]
        public VerificationField<long> Identifiant { get; set; }
        [Reactive]
        public VerificationField<DateTime?> Date_Debut { get; set; }
        [Reactive]
        public VerificationField<DateTime?> Date_Fin { get; set; }
        [Reactive]
        public VerificationField<bool?> Valide { get; set; }
        /// <summary>
        /// True when no employee could be resolved at initialisation, including for a new leave not
        /// opened from the user's own leaves.
        /// </summary>
        [Reactive]
        public bool SalarieIsNotSet { get; set; }
        [Reactive]
        public VerificationField<double?> Nombre_Jour { get; set; }
        [Reactive]
        public VerificationField<bool?> Debut { get; set; }
        [Reactive]
        public VerificationField<bool?> Fin { get; set; }
        [Reactive]
        public VerificationField<string> Commentaire { get; set; }
        [Reactive]
        public VerificationField<string> Commentaire_Valide { get; set; }
        [Reactive]
        public VerificationField<bool> Conge_Valideur { get; set; }
        /// <summary>
        /// A plain bool rather than a VerificationField. When true, TestNbJrs accepts any day
        /// count.
        /// </summary>
        [Reactive]
        public Boolean Conge_Salaire { get; set; }
        [Reactive]
        public VerificationField<bool> Routine_Envoye_Creation { get; set; }
        [Reactive]
        public VerificationField<bool> Routine_Envoye_Validation { get; set; }
        [Reactive]
        public VerificationField<bool> Salaire { get; set; }
        [Reactive]
        public VerificationField<string> Commentaire_Salaire { get; set; }
        [Reactive]
        public VerificationField<bool> Mode_Recuperation { get; set; }
        [Reactive]
        public VerificationField<string> Commentaire_Recuperation { get; set; }
        [Reactive]
        public VerificationField<Vue_Salarie_List> Salarie { get; set; }
        [Reactive]
        public VerificationField<Vue_Salarie_List> Salarie_Valide { get; set; }
        [Reactive]
        public VerificationField<Vue_Type_Conge_List> Type_Conge { get; set; }

        [Reactive]
        public VerificationField<string> Text_Conge { get; set; }

        /// <summary>
        /// Filled by the same query as List_Salarie_Valide but kept separate, so an employee
        /// appended to one list for display does not appear in the other.
        /// </summary>
        [Reactive]
        public List<Vue_Salarie_List> List_Salarie { get; set; }
        [Reactive]
        public List<Vue_Salarie_List> List_Salarie_Valide { get; set; }
        /// <summary>
        /// A filtered subset of List_Type_Conge_All that depends on the selected employee. It is
        /// rebuilt by the Salarie subscription in Initialize_4.
        /// </summary>
        [Reactive]
        public List<Vue_Type_Conge_List> List_Type_Conge { get; set; }
        [Reactive]
        public List<Vue_Type_Conge_List> List_Type_Conge_All { get; set; }
        #endregion

        #region Listes
        public async override Task<IEnumerable<Vue_CHAT_List>> GetChatListAsync(Conge item)
        {
            return await DataAccessService.Current.CHATDataStore.GetChatsOfCongeAsync(item);
        }
        /// <summary>
        /// Sets the chat's Conge foreign key when a chat is given. Returns true whether or not a
        /// chat was passed.
        /// </summary>
        public override Boolean SetForeignKeyChat(CHAT chat, long identifier)
        {
            if (chat != null)
                chat.Conge = identifier;
            return true;
        }
        public async override Task<IEnumerable<Vue_FILE_LAPS_List>> GetFile_LapsListAsync(Conge item)
        {
            return await DataAccessService.Current.FILE_LAPSDataStore.GetFILE_LAPSsOfCongeAsync(item);
        }
        /// <summary>
        /// Links the file entry to the leave by writing the identifier into its Conge column.
        /// </summary>
        public override void SetForeignKeyFile_Laps(FILE_LAPS chat, long identifier)
        {
            chat.Conge = identifier;
        }
        public async override Task<IEnumerable<Vue_SUIVI_LAPS_List>> GetSuivi_LapsListAsync(Conge item)
        {
            return await DataAccessService.Current.SUIVI_LAPSDataStore.GetSUIVI_LAPSsOfCongeAsync(item); 
        }
        #endregion

        protected override void InitializeMoreCommands()
        {
        }

        /// <summary>
        /// The three lists load through queued tasks. Only employees with Parti false are kept,
        /// sorted by Nom.
        /// </summary>
        public async override Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            this.AddLoadListTask(async () =>
            {
                List_Salarie = (await DataAccessService.Current.SalarieDataStore.GetViewItemsAsync(false)).Where(x => x.Parti == false).OrderBy(x => x.Nom).ToList();
            });

            this.AddLoadListTask(async () =>
            {
                List_Salarie_Valide = (await DataAccessService.Current.SalarieDataStore.GetViewItemsAsync(false)).Where(x => x.Parti == false).OrderBy(x => x.Nom).ToList();
            });

            this.AddLoadListTask(async () =>
            {
                // OrderBy on a bool puts false first, so types with a non-null Is_CP_RTT come
                // before those with null; each group is then sorted by Libelle.
                List_Type_Conge_All = (await DataAccessService.Current.Type_CongeDataStore.GetViewItemsAsync(false))?.OrderBy(x => x.Is_CP_RTT == null).ThenBy(x => x.Libelle).ToList();
            });
            
            // Set directly rather than through a task. It stays empty until the Salarie
            // subscription fills it.
            List_Type_Conge = new List<Vue_Type_Conge_List>();
        }

        public async override Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Conge item)
        {
            await Task.Delay(0);

            // Only the first enterprise parameter row is used. Text_Conge becomes null when no row
            // exists.
            var Param_Entreprise = (await DataAccessService.Current.Parametre_EntrepriseDataStore.GetViewItemsAsync(false)).FirstOrDefault();
            Text_Conge.Value = Param_Entreprise?.Text_Conge;
            backValide = item?.Valide;

            // For example, with FromMyConges true the connected user's Salarie id is matched,
            // whatever the item holds. Otherwise the item's Salarie is matched, or null for a new
            // item.
            this.Salarie.Value = this.List_Salarie.FirstOrDefault(x => x.Identifiant == (this.FromMyConges ? ShellViewModel.Current.ConnectedUser?.Salarie : item?.Salarie));
            this.Salarie_Valide.Value = this.List_Salarie_Valide.FirstOrDefault(x => x.Identifiant == item?.Salarie_Valide);
            // An employee filtered out of the active list (Parti true) is fetched on its own and
            // appended, so an existing leave still shows its employee.
            if (this.Salarie.Value == null && item?.Salarie != null)
            {
                var newSalarie = await DataAccessService.Current.SalarieDataStore.GetViewItemAsync(item?.Salarie, false);
                if (newSalarie != null)
                {
                    this.List_Salarie.Add(newSalarie);

                    this.Salarie.Value = this.List_Salarie.FirstOrDefault(x => x.Identifiant == item?.Salarie);
                }
            }
            this.SalarieIsNotSet = this.Salarie.Value == null;

            // At this point List_Type_Conge is normally still the empty list from Initialize_0, so
            // an existing type is then copied in from List_Type_Conge_All.
            this.Type_Conge.Value = this.List_Type_Conge?.FirstOrDefault(x => x.Identifiant == item?.Type_Conge);
            if (this.Type_Conge.Value == null && item?.Type_Conge != null)
            {

                this.List_Type_Conge.Add(this.List_Type_Conge_All.FirstOrDefault(tc => tc.Identifiant == item?.Type_Conge));
                this.Type_Conge.Value = this.List_Type_Conge.FirstOrDefault(tc => tc.Identifiant == item?.Type_Conge);
            }

            //lis la value Salarie ValueChanged (et même s'il est appelé lorsque le View s'initialise, l'opération est sans conséquence grave)
            this.WhenAnyValue(x => x.Salarie.Value).Subscribe(x =>
            {
                if (x != null)
                {
                    this.List_Type_Conge = this.List_Type_Conge_All?.Where(tc => 
                        (tc.Absence_Forfait_Jour == false || x?.Forfait_Jour == true ) && 
                        (tc.Is_CP_RTT != false || x?.Forfait_Jour != true) &&
                        (tc.IsExceptionnel == false || x?.Forfait_Jour != true)
                    ).ToList();
                }
                else
                    this.List_Type_Conge = new List<Vue_Type_Conge_List>();
            });
            // Skip(1) drops the initial emission, so an existing leave keeps its stored
            // Nombre_Jour until the user changes a date or a half-day flag. The last argument is
            // true unless the employee's Forfait_Jour is true; a null Forfait_Jour gives true
            // through the ?? operator.
            this.WhenAnyValue(x => x.Date_Debut.Value, x => x.Date_Fin.Value, x => x.Debut.Value, x => x.Fin.Value).Skip(1).Subscribe(x => {
                Nombre_Jour.Value = WorkingDays.CalculIntervalle(x.Item1, x.Item2, x.Item3, x.Item4, !Salarie.Value?.Forfait_Jour ?? true);
            });

            // Skip(1) keeps loading from overwriting the stored validator. Afterwards, setting
            // Valide to true or false records the connected user as validator, and clearing it
            // back to null clears the validator.
            this.WhenAnyValue(x => x.Valide.Value).Skip(1).Subscribe(async x =>
            {
                if (x != null)
                {
                    this.Salarie_Valide.Value = List_Salarie_Valide.FirstOrDefault(y => y.Identifiant == ShellViewModel.Current.ConnectedUser.Salarie);
                    this.Salarie_Valide.Value = this.List_Salarie_Valide.FirstOrDefault(y => y.Identifiant == ShellViewModel.Current.ConnectedUser.Salarie);
                    // The fallback fetch runs only when the item already had a validator. It loads
                    // the connected user's record and appends it, so the picker can show it.
                    if (this.Salarie_Valide.Value == null && item?.Salarie_Valide != null)
                    {
                        var newSalarie = await DataAccessService.Current.SalarieDataStore.GetViewItemAsync(ShellViewModel.Current.ConnectedUser.Salarie, false);
                        if (newSalarie != null)
                        {
                            this.List_Salarie_Valide.Add(newSalarie);
                            this.Salarie_Valide.Value = this.List_Salarie_Valide.FirstOrDefault(y => y.Identifiant == ShellViewModel.Current.ConnectedUser.Salarie);
                        }
                    }
                } else
                    this.Salarie_Valide.Value = null;
            });

            // For an exceptional type, Debut and Fin are kept equal: a change to Fin is copied to
            // Debut, and the next subscription does the reverse.
            this.WhenAnyValue(x => x.Fin.Value).Skip(1).Subscribe(x =>
            {
                if (this.Type_Conge?.Value?.IsExceptionnel == true)
                    this.Debut.Value = x;
            });

            this.WhenAnyValue(x => x.Debut.Value).Skip(1).Subscribe(x =>
            {
                if (this.Type_Conge?.Value?.IsExceptionnel == true)
                    this.Fin.Value = x;
            });
        }
         
        public override async Task Initialize_5_VerificationRules(Conge item)
        {
            await Task.Delay(0);

            this.Date_Debut.ResetVerificationRule(x =>
            {
                // Once Valide is set, the leave counts as decided and its dates are no longer
                // checked.
                if (this.Valide.Value != null)
                {
                    return new Tuple<bool, string>(Verifications.OK, string.Empty);
                }
                // Only calendar days are compared, so the time parts of the two pickers do not
                // matter.
                if (Type_Conge?.Value?.IsExceptionnel == true)
                {
                    if (Date_Debut?.Value?.Date != Date_Fin?.Value?.Date)
                    {
                        return new Tuple<bool, string>(Verifications.KO, "Un congé exceptionnel doit commencer et finir la même journée.");
                    }
                }
                // Otherwise a start date is required and must not be after Date_Fin.
                return Verifications.AndInferiorOrEqual(Verifications.DateTimePicker.NotEmpty(x), x, (DateTime?)Date_Fin.Value);
            });
            // Linked to Date_Fin, mirrored below, because each date rule reads the other date.
            this.Date_Debut.AddTestAssocie(Date_Fin);

            this.Date_Fin.ResetVerificationRule(x =>
            {
                if (this.Valide.Value != null)
                {
                    return new Tuple<bool, string>(Verifications.OK, string.Empty);
                }
                if (Type_Conge?.Value?.IsExceptionnel == true)
                {
                    if (Date_Debut?.Value?.Date != Date_Fin?.Value?.Date)
                    {
                        return new Tuple<bool, string>(Verifications.KO, "Un congé exceptionnel doit commencer et finir la même journée.");
                    }

                }
                // Mirrors the start rule: an end date is required and must not be before
                // Date_Debut.
                return Verifications.AndSuperiorOrEqual(Verifications.DateTimePicker.NotEmpty(x), x, (DateTime?)Date_Debut.Value);
            });
            this.Date_Fin.AddTestAssocie(Date_Debut);

            // The only asynchronous rule, because TestNbJrs may query a balance from the data
            // store.
            this.Nombre_Jour.ResetVerificationRule(async x => await TestNbJrs(x));            

            this.Debut.ResetVerificationRule(x => {
                // Across several days, Debut false is rejected. On a single day Debut must equal
                // Fin; for example, Debut true with Fin false on the same date fails. A null Debut
                // passes on a multi-day range.
                if (this.Date_Debut?.Value?.Date != this.Date_Fin?.Value?.Date)
                {
                    if (x == false)
                    {
                        return new Tuple<bool, string>(Verifications.KO, "Un congé sur un créneau de date ne peut commencer par un matin");
                    }
                }
                else if (x != this.Fin.Value)
                {
                    return new Tuple<bool, string>(Verifications.KO, "Un congé sur une (demi-)journée doit être du même type (ex.: matin-matin, journée-journée, après-midi-après-midi)");
                }
                return new Tuple<bool, string>(Verifications.OK, string.Empty);
            });
            this.Debut.AddTestAssocie(Fin);

            this.Fin.ResetVerificationRule(x => {
                // Across several days, Fin true is rejected. On a single day it must match Debut.
                if (this.Date_Debut?.Value?.Date != this.Date_Fin?.Value?.Date)
                {
                    if (x == true)
                    {
                        return new Tuple<bool, string>(Verifications.KO, "Un congé sur un créneau de date ne peut finir par un après-midi");
                    }
                }
                else if (x != this.Debut.Value)
                {
                    return new Tuple<bool, string>(Verifications.KO, "Un congé sur une (demi-)journée doit être du même type (ex.: matin-matin, journée-journée, après-midi-après-midi)");
                }
                return new Tuple<bool, string>(Verifications.OK, string.Empty);
            });
            this.Fin.AddTestAssocie(Debut);

            this.Commentaire_Recuperation.ResetVerificationRule(x =>
            {
                // Only an empty string fails; a null comment passes.
                if (Type_Conge?.Value?.IsExceptionnel == true && x == string.Empty)
                {
                    return new Tuple<bool, string>(Verifications.KO, "Merci de remplir la partie commentaire de récupération");
                }
                return new Tuple<bool, string>(Verifications.OK, string.Empty);
            });

            this.Commentaire_Valide.ResetVerificationRule(x =>
            {
                // Required only when Valide is false. As above, null passes.
                if (this.Valide.Value == false && x == string.Empty)
                {
                    return new Tuple<bool, string>(Verifications.KO, "Merci de remplir la partie commentaire de Refus");
                }
                return new Tuple<bool, string>(Verifications.OK, string.Empty);
            });

            // Both selections are required whatever the validation state.
            this.Salarie.ResetVerificationRule(x => Verifications.Object.NotNull(x));
            this.Type_Conge.ResetVerificationRule(x => Verifications.Object.NotNull(x));
            
            // Debut and Fin depend on the type through the exceptional-type subscriptions. The day
            // count and the type are linked both ways because TestNbJrs reads Type_Conge.
            this.Fin.AddTestAssocie(Type_Conge);
            this.Debut.AddTestAssocie(Type_Conge);
            this.Fin.AddTestAssocie(Type_Conge);

            this.Nombre_Jour.AddTestAssocie(Type_Conge);
            this.Type_Conge.AddTestAssocie(Nombre_Jour);
        }
        /// <summary>
        /// Applies the checks in order. First, the Conge_Salaire or Conge_Valideur overrides. Then
        /// the half-day restriction. Then a blocking balance check for types with Is_CP_RTT false.
        /// Finally, warning-only balance checks for types with Is_CP_RTT true. A null count fails
        /// at the end.
        /// </summary>
        public async Task<Tuple<bool, string>> TestNbJrs(double? x)
        {
            if (this.Conge_Salaire == true || this.Conge_Valideur.Value == true)
            {
                return new Tuple<bool, string>(Verifications.OK, string.Empty);
            }
            if (x != null)
            {
                // The fractional part detects half days. For example, 2.5 % 1 is 0.5, so it is
                // tested, while 3 % 1 is 0.
                if (x % 1 == 0.5)
                {
                    if (Type_Conge?.Value?.Is_CP_RTT == true)
                    {
                        return new Tuple<bool, string>(Verifications.KO, "Un CP ne peut être posé sur une demi journée (utilisez plutôt un demi RTT)");
                    }
                }
                // The balance check applies only to types with Is_CP_RTT false that are not yet
                // validated as true.
                if (this.Type_Conge?.Value?.Is_CP_RTT == false && this.Valide.Value != true)
                {
                    double Solde = 0;
                    // For the current year, the balances held on the selected employee are used.
                    // Other years are asked from the data store, which is given the leave's own
                    // Identifiant.
                    if (this.Date_Fin.Value.Value.Year == DateTime.Today.Year)
                    {
                        // A non-Forfait_Jour or unknown employee uses the RTT balance, and a
                        // Forfait_Jour one uses the AFJ balance. The branch below applies the same
                        // split through Forfait_Jour ?? false.
                        if (!Salarie.Value?.Forfait_Jour ?? true)
                            Solde = Salarie.Value?.Solde_RTT_N_Dynamique ?? 0;
                        else
                            Solde = Salarie.Value?.Solde_AFJ_N_Dynamique ?? 0;
                    }
                    else
                    {
                        if (Salarie.Value?.Forfait_Jour ?? false)
                        {
                            Solde = await DataAccessService.Current.CongeDataStore.GetSoldeAFJWithYearAndSalarieAsync(this.Date_Fin.Value.Value.Year, this.Salarie.Value.Identifiant, this.Identifiant.Value) ;
                        } else
                        {
                            Solde = await DataAccessService.Current.CongeDataStore.GetSoldeRTTWithYearAndSalarieAsync(this.Date_Fin.Value.Value.Year, this.Salarie.Value.Identifiant, this.Identifiant.Value);
                        }
                    }
                    // For example, a balance of 2 with a count of 2.5 gives -0.5, which fails.
                    // Exactly 0 passes.
                    if ((Solde - x) < 0)
                    {
                        return new Tuple<bool, string>(Verifications.KO, "Le solde de RTT ne peut être Négatif");
                    }
                }

                if (this.Type_Conge?.Value?.Is_CP_RTT == true && this.Valide.Value != true)
                {
                    double Solde_N = 0;
                    double Solde_N_Free = 0;
                    // The cutoff is 31 May of the current year while today is on or before it.
                    // From 1 June it becomes 31 May of the following year.
                    var dateetestforfait = new DateTime(DateTime.Today.Year + (DateTime.Today > new DateTime(DateTime.Today.Year, 5, 31) ? 1 :0), 5, 31);
                    // Days on or before the cutoff go to Solde_N, and days after it go to
                    // Solde_N_Free. A range that straddles the cutoff is split at the cutoff date,
                    // which is passed to both calculations.
                    if ((this.Date_Debut.Value <= dateetestforfait) && (this.Date_Fin.Value <= dateetestforfait))
                        Solde_N = WorkingDays.CalculIntervalle(this.Date_Debut.Value, this.Date_Fin.Value, null, null, !this.Salarie.Value?.Forfait_Jour ?? true);
                    if ((this.Date_Debut.Value > dateetestforfait) && (this.Date_Fin.Value > dateetestforfait))
                        Solde_N_Free = WorkingDays.CalculIntervalle(this.Date_Debut.Value, this.Date_Fin.Value, null, null, !this.Salarie.Value?.Forfait_Jour ?? true);

                    if ((this.Date_Debut.Value <= dateetestforfait) && (this.Date_Fin.Value > dateetestforfait))
                    {
                        Solde_N = WorkingDays.CalculIntervalle(this.Date_Debut.Value, dateetestforfait, null, null, !this.Salarie.Value?.Forfait_Jour ?? true);
                        Solde_N_Free = WorkingDays.CalculIntervalle(dateetestforfait, this.Date_Fin.Value, null, null, !this.Salarie.Value?.Forfait_Jour ?? true);
                    }
                    // These checks only show warnings. The rule still returns OK, so a negative
                    // balance does not block the save. A null employee balance turns into 0
                    // through ?? and shows no warning.
                    if (Solde_N_Free > 0)
                    {
                        if ((this.Salarie.Value?.Solde_Conge_N_Dynamique - Solde_N_Free ?? 0) < 0)
                        {
                            MessageBoxService.Current.ShowMessageBoxInformation("Attention votre solde de congé pour l'année prochaine sera négatif, vous allez prendre des congés anticipés", true);
                        }
                    }
                    if (Solde_N > 0)
                    {
                        if ((this.Salarie.Value?.Solde_Conge_NmoinsUn_Dynamique - Solde_N ?? 0) < 0)
                        {
                            MessageBoxService.Current.ShowMessageBoxInformation("Attention votre solde de congé sera négatif au 31/05, vous allez prendre des congés anticipés et ils seront déduis sur l'excercice suivant.", true);
                        }
                    }
                }
                return new Tuple<bool, string>(Verifications.OK, string.Empty);
            }
            // Reached only when the day count is null.
            return new Tuple<bool, string>(Verifications.KO, "Un congé doit avoir un nombre de jour valide");
        }
        /// <summary>
        /// Walks each day from Date_Debut to Date_Fin and stops at the first formation found for
        /// the employee. If either date is null the comparison is false and the loop does not run.
        /// A null employee is queried as id 0.
        /// </summary>
        public async override Task<Tuple<bool, long>> SaveAsync()
        {
            Boolean Return = false;
            Vue_Formation_List Formation_List = null;

            DateTime? Date = this.Date_Debut.Value?.Date;

            while (Date <= this.Date_Fin.Value?.Date)
            {
                //test si pas de cours pendant le congé
                Formation_List = (await DataAccessService.Current.FormationDataStore.GetFormationWithSalarieDateAsync(this.Salarie.Value?.Identifiant ?? 0, Date ?? DateTime.Today))?.FirstOrDefault();
                if (Formation_List != null)
                {
                    Return = true;
                    break;
                }
                Date = Date?.AddDays(1);
            }

            if (Return)
            {
                // If the user declines, nothing is saved and (false, -99) is returned. If the user
                // continues, a notification mail naming the employee and the formation is sent
                // before saving.
                if (!MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Votre congé est en conflit avec une formation (" + Formation_List.Intitule + "), Souhaitez vous quand même continuer ?", true))
                {
                    return new Tuple<bool, long>(false, -99);
                }

                await MailSender.SendMessageAsync(
                   MailSender.WithSubject(
                       MailSender.InitializeMail("responsable.formation@entreprise.example")
                       .WithCC("assistante.rh@entreprise.example")
                   , "Pose de congé sur formation" )
                   .WithHtmlContent($"Attention, <br /><br />Le salarié {Salarie.Value.MappedInformation_Fullname} a demandé un congé malgré l'alerte de conflit formation. ({Formation_List.Intitule})")
                );
            }

            // A change of Valide since loading resets Routine_Envoye_Validation on the entity to
            // persist, so that flag no longer reflects the earlier state.
            if (backValide != Valide.Value)
            {
                toAddOrUpdate.Routine_Envoye_Validation = false;
            }

            // IsEditing chooses between update and add. The data store's tuple is returned
            // unchanged.
            var Result = IsEditing ? await DataAccessService.Current.CongeDataStore.UpdateEntityAsync(toAddOrUpdate) : await DataAccessService.Current.CongeDataStore.AddEntityAsync(toAddOrUpdate);

            return Result;
        }
    }
}
