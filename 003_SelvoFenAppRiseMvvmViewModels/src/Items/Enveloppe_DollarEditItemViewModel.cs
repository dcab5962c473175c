/*
 * Edit view model for a dollar envelope record: it wraps each editable property in a verification
 * field, loads related lists, and saves through the envelope data store. The base class receives
 * the identifier and number selectors and the create/update title keys. The initialization
 * overrides load the invoice, credit, reservation and release lists, tie the bank selection to the
 * bank number, and attach validation rules. The chat, file and follow-up hooks fetch the rows
 * linked to the envelope and set their foreign key to it.
 */
using System.Linq;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;

// ReSharper disable once CheckNamespace
namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items {

    using System;
    using System.Collections.Generic;
    using ReactiveUI;
    using SelvoFen.App.Services;
    using SelvoFen.Entities;
    using SelvoFen.Entities_Lists;
    using System.Threading.Tasks;

    #region Entité EnveloppeDollarEditItemViewModel

    public class Enveloppe_DollarEditItemViewModel : ObservableEditItemViewModel<Enveloppe_Dollar>  {
        /// <summary>
        /// Both arguments are optional. The base receives selectors for the Identifiant and Numero
        /// of a possibly null item, so a new record yields null from each.
        /// </summary>
        public Enveloppe_DollarEditItemViewModel(Enveloppe_Dollar item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Enveloppe_Dollar_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Enveloppe_Dollar_Edit_Title_Update, x => x?.Numero, identifierFromAnotherModule)
        {
            // Every field is created before EndConstructor runs, so later initialization steps
            // find non-null fields.
            Identifiant = new();
            Numero = new();
            Date_Debut = new();
            Date_Fin = new();
            Montant = new();
            Valeur_Euro_Devise = new();
            Banque = new();
            Banque_Selected = new();
            EndConstructor();
        }


        /// <summary>
        /// Identifiant (Calcule)
        /// </summary>
        [ReactiveUI.Fody.Helpers.Reactive] public Verifications.VerificationField<long> Identifiant { get; set; }

        /// <summary>
        /// N°
        /// </summary>
        [ReactiveUI.Fody.Helpers.Reactive] public Verifications.VerificationField<string> Numero { get; set; }

        /// <summary>
        /// Date début
        /// </summary>
        [ReactiveUI.Fody.Helpers.Reactive] public Verifications.VerificationField<DateTime?> Date_Debut { get; set; }

        /// <summary>
        /// Date fin
        /// </summary>
        [ReactiveUI.Fody.Helpers.Reactive] public Verifications.VerificationField<DateTime?> Date_Fin { get; set; }

        /// <summary>
        /// Montant
        /// </summary>
        [ReactiveUI.Fody.Helpers.Reactive] public Verifications.VerificationField<double?> Montant { get; set; }

        /// <summary>
        /// Valeur euro/dollar
        /// </summary>
        [ReactiveUI.Fody.Helpers.Reactive] public Verifications.VerificationField<double?> Valeur_Euro_Devise { get; set; }


        /// <summary>
        /// Banque du compte
        /// </summary>
        [ReactiveUI.Fody.Helpers.Reactive] public Verifications.VerificationField<int> Banque { get; set; }

        /// <summary>
        /// Holds the bank chosen in a picker as a (bank number, label) pair; the Banque field
        /// mirrors its first element.
        /// </summary>
        [ReactiveUI.Fody.Helpers.Reactive] public Verifications.VerificationField<Tuple<int?, string>> Banque_Selected { get; set; }

        /// <summary>
        /// Facture du fournisseurs de cette enveloppe en Dollar
        /// </summary>

        [ReactiveUI.Fody.Helpers.Reactive]
        public List<Vue_Enveloppe_Dollar_Facture_Fournisseur_List> List_Factures { get; set; }

        /// <summary>
        /// Avoirs du fournisseurs de cette enveloppe en Dollar
        /// </summary>

        [ReactiveUI.Fody.Helpers.Reactive]
        public List<Vue_Enveloppe_Dollar_Avoir_Fournisseur_List> List_Avoirs { get; set; }

        /// <summary>
        /// Reservations de dollars arrivés
        /// </summary>

        [ReactiveUI.Fody.Helpers.Reactive]
        public List<Vue_Reservation_Dollar_List> List_Reservations { get; set; }

        /// <summary>
        /// Deblocages financiers base Dollars
        /// </summary>

        [ReactiveUI.Fody.Helpers.Reactive]
        public List<Vue_Deblocage_Financier_Enveloppe_List> List_Deblocages { get; set; }

        /// <summary>
        /// Source list searched when the Banque value is mapped back to a selected pair.
        /// </summary>
        [ReactiveUI.Fody.Helpers.Reactive]
        public List<Tuple<int?, string>> List_Banques { get; set; }

        #region SynchronizeWithTable Chat
        public override async Task<IEnumerable<Vue_CHAT_List>> GetChatListAsync(Enveloppe_Dollar item)
        {
            // Returns the chats attached to the given envelope.
            return await DataAccessService.Current.CHATDataStore.GetChatsOfEnveloppe_DollarAsync(item);
        }
        public override bool SetForeignKeyChat(CHAT chat, long identifier)
        {
            // A null chat is skipped, and the method still reports success.
            if (chat is not null)
                chat.Enveloppe_Dollar = identifier;
            return true;
        }
        #endregion

        #region SynchronizeWithTable File_Laps
        public override async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFile_LapsListAsync(Enveloppe_Dollar item)
        {
            return await DataAccessService.Current.FILE_LAPSDataStore.GetFILE_LAPSsOfEnveloppe_DollarAsync(item);
        }
        public override void SetForeignKeyFile_Laps(FILE_LAPS chat, long identifier)
        {
            // Sets the file row's envelope foreign key to the saved identifier.
            chat.Enveloppe_Dollar = identifier;
        }
        #endregion

        #region SynchronizeWithTable Suivi_Laps
        public override async Task<IEnumerable<Vue_SUIVI_LAPS_List>> GetSuivi_LapsListAsync(Enveloppe_Dollar item)
        {
            return await DataAccessService.Current.SUIVI_LAPSDataStore.GetSUIVI_LAPSsOfEnveloppe_DollarAsync(item);
        }
        #endregion


        /// <summary>
        /// Initialisation des listes et des associations
        /// </summary>
        /// <returns></returns>

        public override async Task Initialize_0_LoadListsAsync()
        {
            // The base lists are queued before the envelope-specific ones.
            await base.Initialize_0_LoadListsAsync();

            // Passes the nullable identifier, so a new envelope with no associated item asks for
            // items of null.
            AddLoadListTask(
                async() => List_Factures = (await DataAccessService.Current.Enveloppe_Dollar_Facture_FournisseurDataStore.
                    GetItemsOfEnveloppeAsync(AssociatedItem?.Identifiant)).   ToList());

            AddLoadListTask(
                async () => List_Avoirs = (await DataAccessService.Current.Enveloppe_Dollar_Avoir_FournisseurDataStore.
                    GetItemsOfEnveloppeAsync(AssociatedItem?.Identifiant)).ToList());

            AddLoadListTask(
                async () =>
                {
                    // Unlike the invoice and credit loads, this one substitutes 0 when there is no
                    // associated item.
                    var reservations = (await DataAccessService.Current.Reservation_DollarDataStore.
                            GetItemsOfEnveloppeAsync(AssociatedItem?.Identifiant ?? 0));
                    // Keeps only reservations tied to neither a supplier invoice nor a supplier
                    // credit, so a reservation with either link set is dropped.
                    List_Reservations = reservations.
                        Where(r => !r.Facture_Fournisseur.HasValue && ! r.Avoir_Fournisseur.HasValue).ToList();
                });

            AddLoadListTask(
                async () =>List_Deblocages = (await DataAccessService.Current.Deblocage_Financier_EnveloppeDataStore.
                    GetItemsOfEnveloppeAsync(AssociatedItem?.Identifiant ?? 0)).ToList()); 
        }

        /// <summary>
        /// Synchronisation des champs avec les propriétés de l'objet (Liste, Calculé)
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Enveloppe_Dollar item)
        {
            // Picks the pair whose number equals the current bank. If no pair matches, the
            // selection is null.
            Banque_Selected.Value = List_Banques.FirstOrDefault(r => r.Item1 == this.Banque!.Value);
            // WhenAnyValue emits the current selection as soon as it subscribes, so the Banque
            // value is rewritten immediately. With Banque 5 and a matching pair, it stays 5.
            this.WhenAnyValue(x => x.Banque_Selected!.Value).Subscribe(async x =>
            {
                // With no selection, Banque falls back to 3. For example, if Banque is 5 but the
                // list has no pair for 5, the null selection resets it to 3.
                Banque.Value = x?.Item1 ?? 3;
            });
            // The awaited zero delay completes at once and only gives the async method an await.
            await Task.Delay(0);
        }

        /// <summary>
        /// Test de vérification des champs
        /// </summary>

        public override async Task Initialize_5_VerificationRules(Enveloppe_Dollar item)
        {
            await Task.Delay(0);

            // The start date must be filled and not later than the end date's current value. A
            // start after the end fails here, and the end date fails its mirror rule below.
            Date_Debut.ResetVerificationRule(x =>
                Verifications.DateTimePicker.NotEmpty(x).AndInferiorOrEqual(x, Date_Fin.Value));
            // Each date rule reads the other field, so the two fields are associated in both
            // directions.
            Date_Debut.AddTestAssocie(Date_Fin);

            Date_Fin.ResetVerificationRule(x =>
                Verifications.DateTimePicker.NotEmpty(x).AndSuperiorOrEqual(x, Date_Debut.Value));
            Date_Fin.AddTestAssocie(Date_Debut);

            // Numero must contain a non-blank character and be at most 30 characters long.
            Numero.ResetVerificationRule(x =>
                Verifications.String.NotEmptyOrWhitespace(x).AndMaxSize(x, 30));
            // The amount and the exchange value each only need to be filled; they have no range
            // limit.
            Montant.ResetVerificationRule(x => Verifications.Double.NotEmpty(x));

            Valeur_Euro_Devise.ResetVerificationRule(x => Verifications.Double.NotEmpty(x));

            // The bank number must be non-empty; the selection handler above keeps it filled,
            // falling back to 3.
            Banque.ResetVerificationRule(x => Verifications.Int.NotEmpty(x));
        }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // IsEditing chooses between updating the existing row and adding a new one. Either
            // branch returns the data store's (success flag, identifier) pair for toAddOrUpdate.
            if (IsEditing)
                return await DataAccessService.Current.Enveloppe_DollarDataStore.UpdateEntityAsync(toAddOrUpdate);
            else
                return await DataAccessService.Current.Enveloppe_DollarDataStore.AddEntityAsync(toAddOrUpdate);
        }
    }

    #endregion
}
