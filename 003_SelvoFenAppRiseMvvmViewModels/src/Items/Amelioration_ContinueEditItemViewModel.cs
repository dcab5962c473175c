/*
 * Edits one continuous improvement record. The lists of employees and categories are loaded first;
 * Initialize_1_FKAsync then looks up the record's stored identifiers in those lists to fill the
 * selection fields, and the rules step sets which fields must be filled. SaveAsync copies the
 * identifiers of the selected employees and category back onto toAddOrUpdate and sends it to the
 * store, as an update when editing or as a new record otherwise. Chats and attachments are fetched
 * per record and tied to it through the two foreign-key setters.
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
    /// Edit screen of a continuous improvement record: the problem, its analysis and corrective
    /// actions, the people in charge, its category and the evaluation it may come from.
    /// </summary>
    public class Amelioration_ContinueEditItemViewModel : ObservableEditItemViewModel<Amelioration_Continue>
    {
        [Reactive] public VerificationField<long> Identifiant { get; set; }
        [Reactive] public VerificationField<DateTime?> Date_Ouverture { get; set; }
        [Reactive] public VerificationField<Vue_Salarie_List> Responsable { get; set; }
        [Reactive] public VerificationField<Vue_Salarie_List> Responsable2 { get; set; }
        [Reactive] public VerificationField<Vue_Salarie_List> Auteur { get; set; }
        [Reactive] public VerificationField<string> Problematique { get; set; }
        [Reactive] public VerificationField<string> Detail_Problematique { get; set; }
        [Reactive] public VerificationField<string> Actions_Correctives { get; set; }
        [Reactive] public VerificationField<string> Finalite { get; set; }
        [Reactive] public VerificationField<int?> Delai { get; set; }
        [Reactive] public VerificationField<bool?> Etat { get; set; }
        [Reactive] public VerificationField<Vue_Categorie_Amelioration_Continue_List> Categorie_Amelioration_Continue { get; set; }
        [Reactive] public VerificationField<string> Corrections { get; set; }
        [Reactive] public VerificationField<string> Analyse_Cause { get; set; }
        [Reactive] public VerificationField<string> Efficacite_AC { get; set; }
        [Reactive] public VerificationField<bool> Action_Corrective_ToDo { get; set; }
        [Reactive] public VerificationField<long?> Entreprise_Evaluation { get; set; }
        [Reactive] public VerificationField<long?> Fournisseur_Evaluation { get; set; }
        [Reactive] public VerificationField<bool> Non_Conformite { get; set; }

        /// <summary>
        /// Reference of this record as the evaluation screens show it ("Amélioration Continue N°"
        /// followed by its identifier); empty for a new record.
        /// </summary>
        [Reactive] public string MappedInformation_Amelioration_Continue { get; set; }

        [Reactive] public List<Vue_Salarie_List> List_Salarie { get; set; }
        [Reactive] public List<Vue_Categorie_Amelioration_Continue_List> List_Categorie_Amelioration_Continue { get; set; }

        /// <summary>
        /// A null item means a new record. The base receives the identifier and problem selectors,
        /// the two title keys for create and update, and identifierFromAnotherModule, all passed on
        /// unchanged.
        /// </summary>
        public Amelioration_ContinueEditItemViewModel(Amelioration_Continue item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, ResourceKeys.Amelioration_Continue_Edit_Title_Create, ResourceKeys.Amelioration_Continue_Edit_Title_Update, x => x?.Problematique, identifierFromAnotherModule)
        {
            Identifiant = new();
            // A new record opens today.
            Date_Ouverture = new(DateTime.Today);
            Responsable = new();
            Responsable2 = new();
            Auteur = new();
            Problematique = new();
            Detail_Problematique = new();
            Actions_Correctives = new();
            Finalite = new();
            Delai = new();
            Etat = new();
            Categorie_Amelioration_Continue = new();
            Corrections = new();
            Analyse_Cause = new();
            Efficacite_AC = new();
            Action_Corrective_ToDo = new();
            Entreprise_Evaluation = new();
            Fournisseur_Evaluation = new();
            Non_Conformite = new();
            // Called last, once every verification field has been created.
            EndConstructor();
        }

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            // Each loader is queued rather than awaited here. List_Salarie feeds Responsable,
            // Responsable2 and Auteur, and the category list feeds
            // Categorie_Amelioration_Continue, in Initialize_1_FKAsync.
            AddLoadListTask(async () =>
            {
                List_Salarie = (await DataAccessService.Current.SalarieDataStore.GetViewItemsAsync(false)).ToList();
            });
            AddLoadListTask(async () =>
            {
                List_Categorie_Amelioration_Continue = (await DataAccessService.Current.Categorie_Amelioration_ContinueDataStore.GetViewItemsAsync(false)).ToList();
            });
        }

        public override async Task Initialize_1_FKAsync(Amelioration_Continue item)
        {
            await base.Initialize_1_FKAsync(item);

            // A null list or an identifier with no match leaves the field null. For a new record,
            // item?.Responsable is null, no employee matches it, and the field starts empty until
            // the user picks one.
            Responsable.Value = List_Salarie?.FirstOrDefault(x => x.Identifiant == item?.Responsable);
            Responsable2.Value = List_Salarie?.FirstOrDefault(x => x.Identifiant == item?.Responsable2);
            // A new record is written by the connected user.
            Auteur.Value = List_Salarie?.FirstOrDefault(x => x.Identifiant == (item != null ? item.Auteur : ShellViewModel.Current.ConnectedUser?.Identifiant));
            Categorie_Amelioration_Continue.Value = List_Categorie_Amelioration_Continue?.FirstOrDefault(x => x.Identifiant == item?.Categorie_Amelioration_Continue);

            // item.Identifiant is read only after the check finds it non-zero, so item cannot be
            // null there. Identifiant 42 gives "Amélioration Continue N°42", while 0 or a missing
            // item gives an empty string.
            MappedInformation_Amelioration_Continue = (item?.Identifiant ?? 0) != 0 ? "Amélioration Continue N°" + item.Identifiant : string.Empty;
        }

        public override async Task Initialize_5_VerificationRules(Amelioration_Continue item)
        {
            await base.Initialize_5_VerificationRules(item);

            // The date, first responsible, author and category are required, and the problem must
            // be non-blank and at most 255 characters. Responsable2, the remaining text fields,
            // Delai, Etat and the evaluation links get no rule here.
            Date_Ouverture.ResetVerificationRule(x => Verifications.DateTimePicker.NotEmpty(x));
            Responsable.ResetVerificationRule(x => Verifications.Object.NotNull(x));
            Auteur.ResetVerificationRule(x => Verifications.Object.NotNull(x));
            Categorie_Amelioration_Continue.ResetVerificationRule(x => Verifications.Object.NotNull(x));
            Problematique.ResetVerificationRule(x => Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 255));
        }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // Required links fall back to 0 when nothing is selected. Responsable2 keeps null
            // because the entity accepts no second responsible.
            toAddOrUpdate.Responsable = Responsable.Value?.Identifiant ?? 0;
            toAddOrUpdate.Responsable2 = Responsable2.Value?.Identifiant;
            toAddOrUpdate.Auteur = Auteur.Value?.Identifiant ?? 0;
            toAddOrUpdate.Categorie_Amelioration_Continue = Categorie_Amelioration_Continue.Value?.Identifiant ?? 0;

            // Both store calls answer with (success, identifier).
            if (IsEditing)
                return await DataAccessService.Current.Amelioration_ContinueDataStore.UpdateEntityAsync(toAddOrUpdate);
            else
                return await DataAccessService.Current.Amelioration_ContinueDataStore.AddEntityAsync(toAddOrUpdate);
        }

        /// <summary>
        /// Returns the chats the store links to this record.
        /// </summary>
        public override async Task<IEnumerable<Vue_CHAT_List>> GetChatListAsync(Amelioration_Continue item)
        {
            return await DataAccessService.Current.CHATDataStore.GetChatsOfAmelioration_ContinueAsync(item);
        }

        /// <summary>
        /// Ties the chat to the record by its identifier. A null chat is left alone, and the method
        /// returns true in both cases.
        /// </summary>
        public override bool SetForeignKeyChat(CHAT chat, long identifier)
        {
            if (chat != null)
                chat.Amelioration_Continue = identifier;

            return true;
        }

        /// <summary>
        /// Returns the attachments the store links to this record.
        /// </summary>
        public override async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFile_LapsListAsync(Amelioration_Continue item)
        {
            return await DataAccessService.Current.FILE_LAPSDataStore.GetFILE_LAPSsOfAmelioration_ContinueAsync(item);
        }

        /// <summary>
        /// Ties the attachment to the record by its identifier, with no return value.
        /// </summary>
        public override void SetForeignKeyFile_Laps(FILE_LAPS file, long identifier)
        {
            file.Amelioration_Continue = identifier;
        }
    }
}
