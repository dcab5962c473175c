/*
 * Edits a Plan_Controle entity through one verification field per editable value. It loads four
 * lookup lists as separate load tasks, sets the supplier, analysis, article and plan type fields
 * from the entity's stored keys, and keeps a supplier-filtered analysis list and an analysis
 * tooltip in step with the current choices. Verification rules require the three dates to be
 * present and in order and the four lookups to be chosen. SaveAsync sends the entity to the data
 * store as an update or an add, depending on IsEditing. Chats, files and follow-ups are read per
 * plan, and chats and files are tied to a plan by writing its identifier into their Plan_Controle
 * key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Reactive.Linq;

using static SelvoFen.App.Rise.Mvvm.Verifications;
using String = System.String;
using Telerik.Windows.Data;
using Telerik.Windows;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using DynamicData;
using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Plan_ControleEditItemViewModel : Base.ObservableEditItemViewModel<SelvoFen.Entities.Plan_Controle>
    {
        /// <summary>
        /// The base gets the item, a selector that reads its Identifiant (null when there is no
        /// item), and the create and update title keys.
        /// </summary>
        public Plan_ControleEditItemViewModel(SelvoFen.Entities.Plan_Controle item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Plan_Controle_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Plan_Controle_Edit_Title_Update, null, identifierFromAnotherModule)
        {
            // The fields are created here, before EndConstructor, so the later initialize stages
            // can set their values and rules on existing objects.
            Identifiant = new();
            Date_Demande = new();
            Date_Preparation_Commande = new();
            Date_Expedition = new();
            Resultat = new();
            Commentaire = new();
            Verifie = new();
            Fournisseur = new();
            Article_Analyse = new();
            Article = new();
            Type_Plan_Controle = new();
            EndConstructor();
        }

        public override async Task<IEnumerable<Vue_CHAT_List>> GetChatListAsync(SelvoFen.Entities.Plan_Controle item)
        {
            return await DataAccessService.Current.CHATDataStore.GetChatsOfPlan_ControleAsync(item);
        }

        /// <summary>
        /// A null chat is skipped, but the method still returns true.
        /// </summary>
        public override bool SetForeignKeyChat(CHAT chat, long identifier)
        {
            if (chat != null)
            {
                chat.Plan_Controle = identifier;
            }
            return true;
        }

        public override async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFile_LapsListAsync(SelvoFen.Entities.Plan_Controle item)
        {
            return await DataAccessService.Current.FILE_LAPSDataStore.GetFILE_LAPSsOfPlan_ControleAsync(item);
        }

        /// <summary>
        /// The argument is dereferenced without a null check, so a null FILE_LAPS throws here.
        /// </summary>
        public override void SetForeignKeyFile_Laps(FILE_LAPS chat, long identifier)
        {
            chat.Plan_Controle = identifier;
        }

        public override async Task<IEnumerable<Vue_SUIVI_LAPS_List>> GetSuivi_LapsListAsync(SelvoFen.Entities.Plan_Controle item)
        {
            return await DataAccessService.Current.SUIVI_LAPSDataStore.GetSUIVI_LAPSsOfPlan_ControleAsync(item);
        }

        #region Properties

        [Reactive] public VerificationField<Int64> Identifiant { get; set; }
        [Reactive] public VerificationField<DateTime?> Date_Demande { get; set; }
        [Reactive] public VerificationField<DateTime?> Date_Preparation_Commande { get; set; }
        [Reactive] public VerificationField<DateTime?> Date_Expedition { get; set; }
        [Reactive] public VerificationField<Boolean?> Resultat { get; set; }
        [Reactive] public VerificationField<String> Commentaire { get; set; }
        [Reactive] public VerificationField<Boolean?> Verifie { get; set; }
        [Reactive] public VerificationField<Vue_Fournisseur_List> Fournisseur { get; set; }
        [Reactive] public VerificationField<Vue_Analyse_List> Article_Analyse { get; set; }
        [Reactive] public VerificationField<Vue_Article_List> Article { get; set; }
        [Reactive] public VerificationField<Vue_Type_Plan_Controle_List> Type_Plan_Controle { get; set; }
        #endregion Properties

        #region Vue Model Properties

        [Reactive] public String Tooltip_Analyse { get; set; }
        /// <summary>
        /// List_Article_Analyse holds every analysis; List_Article_Analyse2 holds only those of the
        /// selected supplier, or null when no supplier is selected.
        /// </summary>
        [Reactive] public List<Vue_Fournisseur_List> List_Fournisseur { get; set; }
        [Reactive] public List<Vue_Analyse_List> List_Article_Analyse { get; set; }
        [Reactive] public List<Vue_Analyse_List> List_Article_Analyse2 { get; set; }
        [Reactive] public List<Vue_Article_List> List_Article { get; set; }
        [Reactive] public List<Vue_Type_Plan_Controle_List> List_Type_Plan_Controle { get; set; }
        #endregion Vue Model Properties


        protected override void InitializeMoreCommands()
        {
        }

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            // Each load is registered with AddLoadListTask rather than awaited in this method, so
            // the four lists are filled independently of one another.
            AddLoadListTask(async () =>
            {
                List_Article_Analyse = (await DataAccessService.Current.AnalyseDataStore.GetViewItemsAsync(false)).ToList();
            });

            AddLoadListTask(async () =>
            {
                var lists = await DataAccessService.Current.FournisseurDataStore.GetViewItemsAsync(false);
                // Only suppliers flagged IsLaboratoire are offered.
                List_Fournisseur = lists.Where(x => x.IsLaboratoire).ToList();
            });

            AddLoadListTask(async () =>
            {
                List_Article = (await DataAccessService.Current.ArticleDataStore.GetViewItemsAsync(false)).ToList();
            });

            AddLoadListTask(async () =>
            {
                List_Type_Plan_Controle = (await DataAccessService.Current.Type_Plan_ControleDataStore.GetViewItemsAsync(false)).ToList();
            });
        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(SelvoFen.Entities.Plan_Controle item)
        {
            // Task.Delay(0) gives the async method an await; it does no real waiting.
            await Task.Delay(0);

            // These lookups read the lists filled in Initialize_0_LoadListsAsync, so those lists
            // must already be set; a null list would throw. When no entry carries the stored key,
            // for example because item is null, the field's value becomes null.
            Type_Plan_Controle.Value = List_Type_Plan_Controle.FirstOrDefault(x => x.Identifiant == item?.Type_Plan_Controle);
            Fournisseur.Value = List_Fournisseur.FirstOrDefault(x => x.Identifiant == item?.Fournisseur);
            Article_Analyse.Value = List_Article_Analyse.FirstOrDefault(x => x.Identifiant == item?.Article_Analyse);
            Article.Value = List_Article.FirstOrDefault(x => x.Identifiant == item?.Article);

            // WhenAnyValue also emits the current value on subscription, so the filtered list is
            // built at once for the loaded supplier. For example, a supplier with Identifiant 7
            // keeps only analyses whose Fournisseur is 7.
            this.WhenAnyValue(x => x.Fournisseur.Value).Subscribe(x =>
            {
                if (x != null)
                    List_Article_Analyse2 = List_Article_Analyse.Where(cat => cat.Fournisseur == x.Identifiant).ToList();
                else
                    List_Article_Analyse2 = null;
            });

            // The tooltip shows the selected analysis's Contenu and is cleared when the selection
            // is cleared.
            this.WhenAnyValue(x => x.Article_Analyse.Value).Subscribe(x =>
            {
                if (x != null)
                    Tooltip_Analyse = x.Contenu;
                else
                    Tooltip_Analyse = null;
            });
        }

        public override async Task Initialize_5_VerificationRules(SelvoFen.Entities.Plan_Controle item)
        {
            await Task.Delay(0);

            // The dates must run request, then preparation, then shipping. Each rule joins the
            // not-empty check with a comparison against the neighbouring field's current value.
            Date_Demande.ResetVerificationRule(x =>
            {
                // Example: a request date of the 3rd with a preparation date of the 1st breaks the
                // order, so the request field fails.
                return Verifications.OrInferiorOrEqual(Verifications.DateTimePicker.NotEmpty(x),
                    x, Date_Preparation_Commande.Value);
            });
            // The preparation date is linked here because changing it can change whether the
            // request date passes.
            Date_Demande.AddTestAssocie(Date_Preparation_Commande);

            Date_Preparation_Commande.ResetVerificationRule(x =>
            {
                return Verifications.OrSuperiorOrEqual(Verifications.DateTimePicker.NotEmpty(x),
                    x, Date_Demande.Value);
            });
            Date_Preparation_Commande.AddTestAssocie(Date_Demande);

            // Shipping is compared only with preparation. Its order relative to the request date
            // follows from the other two rules.
            Date_Expedition.ResetVerificationRule(x =>
            {
                return Verifications.OrSuperiorOrEqual(Verifications.DateTimePicker.NotEmpty(x),
                    x, Date_Preparation_Commande.Value);
            });
            Date_Expedition.AddTestAssocie(Date_Preparation_Commande);

            // Each of the four lookups must have a selection before the entity can pass
            // verification.
            Type_Plan_Controle.ResetVerificationRule(x =>
            {
                return Verifications.Object.NotNull(x);
            });

            Fournisseur.ResetVerificationRule(x =>
            {
                return Verifications.Object.NotNull(x);
            });

            Article_Analyse.ResetVerificationRule(x =>
            {
                return Verifications.Object.NotNull(x);
            });

            Article.ResetVerificationRule(x =>
            {
                return Verifications.Object.NotNull(x);
            });
        }

        public override async Task<Tuple<bool, Int64>> SaveAsync()
        {
            Tuple<bool, Int64> rslt;

            // IsEditing decides whether the entity is updated or added. toAddOrUpdate is taken
            // from the base as the entity to save.
            if (IsEditing)
            {
                rslt = await DataAccessService.Current.Plan_ControleDataStore.UpdateEntityAsync(toAddOrUpdate);
            }
            else
            {
                rslt = await DataAccessService.Current.Plan_ControleDataStore.AddEntityAsync(toAddOrUpdate);
            }

            // The data store's flag and Int64 value are returned as received.
            return rslt;
        }
    }
}
