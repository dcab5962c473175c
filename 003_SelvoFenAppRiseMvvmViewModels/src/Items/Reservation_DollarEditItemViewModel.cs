/*
 * Edits a dollar reservation. The constructor creates one verification field for each editable
 * value. The numbered Initialize overrides then load the selection lists, wire the reactive
 * handlers, copy the loaded record into fields and selections, and install validation rules. The
 * handlers cap the amount at the selected envelope's remaining balance, show a euro conversion
 * hint, take the supplier from a chosen order, invoice or credit note, and clear bank ids when
 * their flags are unticked. Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny looks items up
 * in lists filled by Initialize_0_LoadListsAsync, so it depends on running after that stage.
 * SaveAsync updates or adds according to IsEditing.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using Newtonsoft.Json;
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
    /// <summary>
    /// View model for editing a dollar reservation
    /// </summary>
    public class Reservation_DollarEditItemViewModel : Base.ObservableEditItemViewModel<Reservation_Dollar>
    {
        /// <summary>
        /// The base receives a selector for the identifier, a selector for the label, the two title
        /// resource keys and the optional identifier from another module.
        /// </summary>
        public Reservation_DollarEditItemViewModel(Reservation_Dollar item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Reservation_Dollar_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Reservation_Dollar_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            // Every verification field is created here, before EndConstructor, so later handlers
            // and rules can read .Value without a null check. The lists, InfoBulle_Total_Converti
            // and Enveloppe_Dollar_Init are not created here.
            Identifiant = new();
            Libelle = new();
            Montant = new();
            Transit = new();
            Non_Debite = new();
            Transit_Banque = new();
            Non_Debite_Banque = new();
            Date_Paiement = new();
            Deblocage_Financier_Enveloppe = new();
            Enveloppe_Dollar = new();
            Commande_Fournisseur = new();
            Facture_Fournisseur = new();
            Avoir_Fournisseur = new();
            Fournisseur = new();
            Transit_Banque_Selected = new();
            Non_Debite_Banque_Selected = new();
            EndConstructor();
        }

        #region Implements abstract
        /// <summary>
        /// Asks the chat data store for the chats attached to this reservation.
        /// </summary>
        public override async Task<IEnumerable<Vue_CHAT_List>> GetChatListAsync(Reservation_Dollar item)
            => await DataAccessService.Current.CHATDataStore.GetChatsOfReservation_DollarAsync(item);

        /// <summary>
        /// Returns true in every case, including a null chat, which is then left untouched.
        /// </summary>
        public override bool SetForeignKeyChat(CHAT chat, long identifier)
        {
            if (chat != null)
            {
                chat.Reservation_Dollar = identifier;
            }

            return true;
        }

        public override async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFile_LapsListAsync(Reservation_Dollar item)
            => await DataAccessService.Current.FILE_LAPSDataStore.GetFILE_LAPSsOfReservation_DollarAsync(item);

        /// <summary>
        /// Unlike SetForeignKeyChat, there is no null check here, so a null argument throws
        /// NullReferenceException.
        /// </summary>
        public override void SetForeignKeyFile_Laps(FILE_LAPS chat, long identifier)
            => chat.Reservation_Dollar = identifier;

        public override async Task<IEnumerable<Vue_SUIVI_LAPS_List>> GetSuivi_LapsListAsync(Reservation_Dollar item)
            => await DataAccessService.Current.SUIVI_LAPSDataStore.GetSUIVI_LAPSsOfReservation_DollarAsync(item);

        #endregion

        #region Entity Fields
        #pragma warning disable 108,114
        [ReactiveAttribute] public VerificationField<long> Identifiant { get; set; }
        [ReactiveAttribute] public VerificationField<string> Libelle { get; set; }
        [ReactiveAttribute] public VerificationField<double?> Montant { get; set; }
        [ReactiveAttribute] public VerificationField<bool> Transit { get; set; }
        [ReactiveAttribute] public VerificationField<bool> Non_Debite { get; set; }
        [ReactiveAttribute] public VerificationField<int?> Transit_Banque { get; set; }
        [ReactiveAttribute] public VerificationField<int?> Non_Debite_Banque { get; set; }
        [ReactiveAttribute] public VerificationField<DateTime?> Date_Paiement { get; set; }
        [ReactiveAttribute] public VerificationField<Vue_Deblocage_Financier_Enveloppe_List> Deblocage_Financier_Enveloppe { get; set; }
        [ReactiveAttribute] public VerificationField<Vue_Enveloppe_Dollar_List> Enveloppe_Dollar { get; set; }
        [ReactiveAttribute] public VerificationField<Vue_Commande_Fournisseur_List> Commande_Fournisseur { get; set; }
        [ReactiveAttribute] public VerificationField<Vue_Facture_Fournisseur_List> Facture_Fournisseur { get; set; }
        [ReactiveAttribute] public VerificationField<Vue_Avoir_Fournisseur_List> Avoir_Fournisseur { get; set; }
        /// <summary>
        /// Holds either "Soit X €" or an empty string. It is written by the Montant and
        /// Enveloppe_Dollar handlers.
        /// </summary>
        [ReactiveAttribute] public string InfoBulle_Total_Converti { get; set; }
        #pragma warning restore 108,114
        /// <summary>
        /// Set from the record during load, and replaced whenever a non-null order, invoice or
        /// credit note is chosen.
        /// </summary>
        [ReactiveAttribute] public VerificationField<Vue_Fournisseur_List> Fournisseur { get; set; }
        
        /// <summary>
        /// The envelope found for the record at load time. It decides whether the record's stored
        /// amount is added back to the balance during capping.
        /// </summary>
        [ReactiveAttribute] public Vue_Enveloppe_Dollar_List Enveloppe_Dollar_Init { get; set; }
        /// <summary>
        /// Item1 is the bank id copied into Transit_Banque, and Item2 is the text for the entry.
        /// </summary>
        [ReactiveAttribute] public VerificationField<Tuple<int?, string>> Transit_Banque_Selected { get; set; }
        [ReactiveAttribute] public VerificationField<Tuple<int?, string>> Non_Debite_Banque_Selected { get; set; }

        #endregion

        [ReactiveAttribute] public List<Vue_Enveloppe_Dollar_List> List_Enveloppe_Dollar { get; set; }
        [ReactiveAttribute] public List<Vue_Commande_Fournisseur_List> List_Commande_Fournisseur { get; set; }
        [ReactiveAttribute] public List<Vue_Fournisseur_List> List_Fournisseur { get; set; }
        [ReactiveAttribute] public List<Vue_Facture_Fournisseur_List> List_Facture_Fournisseur { get; set; }
        [ReactiveAttribute] public List<Vue_Avoir_Fournisseur_List> List_Avoir_Fournisseur { get; set; }
        [ReactiveAttribute] public List<Vue_Deblocage_Financier_Enveloppe_List> List_Deblocage_Financier_Enveloppe { get; set; }
        [ReactiveAttribute] public List<Tuple<int?, string>> List_Transit_Banques { get; set; }
        /// <summary>
        /// Unlike its neighbours, this property has no ReactiveAttribute, so assigning it raises no
        /// change notification.
        /// </summary>
        public List<Tuple<int?, string>> List_Non_Debite_Banques { get; set; }


        #region Constructor
        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            // Keeps only envelopes that are valid today and still have a positive balance.
            // Positive-amount envelopes come first, then the list is ordered by start date and
            // then end date. Example: envelopes with amounts 0 and 200 put the 200 one first,
            // whatever its dates.
            AddLoadListTask(async () =>
            {
                List_Enveloppe_Dollar = (await DataAccessService.Current.Enveloppe_DollarDataStore.GetNonSoldeAndDateValideItemsAsync(DateTime.Today))
                        ?.Where(x => x.MappedInformation_Solde > 0)
                        ?.OrderByDescending(ed => ed.Montant > 0)
                        ?.ThenBy(ed => ed.Date_Debut)
                        ?.ThenBy(ed => ed.Date_Fin)
                        ?.ToList();
                // The null-conditional chain gives null when the data store returns null, and this
                // replaces that null with an empty list.
                if (List_Enveloppe_Dollar is null)
                    List_Enveloppe_Dollar = new();
            });

            AddLoadListTask(async () =>
            {
                var list = await DataAccessService.Current.Commande_FournisseurDataStore.GetCommandeDollarSansFactureNiReservationAsync();
                List_Commande_Fournisseur = list.ToList() ?? new();
            });

            AddLoadListTask(async () =>
            {
                var list = await DataAccessService.Current.FournisseurDataStore.GetViewItemsAsync();
                List_Fournisseur = list.ToList() ?? new();
            });
        }

        public override async Task Initialize_4_FromEntitySpecifics_BeforeInitiateWhenAny(Reservation_Dollar item)
        {
            await base.Initialize_4_FromEntitySpecifics_BeforeInitiateWhenAny(item);

            {
                // Matches Item1 against the record's bank id. With a null item, only an entry
                // whose Item1 is null can match.
                Non_Debite_Banque_Selected.Value = List_Non_Debite_Banques.FirstOrDefault(b => b.Item1 == item?.Non_Debite_Banque);
            }

            {
                Transit_Banque_Selected.Value = List_Transit_Banques.FirstOrDefault(b => b.Item1 == item?.Transit_Banque);
            }
        }

        public override async Task Initialize_3_WhenAnyAsync(Reservation_Dollar item)
        {
            await base.Initialize_3_WhenAnyAsync(item);

            // When any dependson other fields
            this.WhenAnyValue(x => x.Montant.Value).Skip(1).Subscribe(x =>
            {
                // The conversion divides the amount by Valeur_Euro_Devise. Example: amount 1100 at
                // rate 1.1 gives "Soit 1000 €". When there is no envelope, no rate, or a rate of
                // exactly 1, the hint is empty. A null amount counts as 0.
                string convert = (Enveloppe_Dollar.Value?.Valeur_Euro_Devise ?? 1.0) != 1
                                    ? "Soit " + Math.Round(Montant.Value.GetValueOrDefault() / (Enveloppe_Dollar.Value?.Valeur_Euro_Devise ?? 1.0), 2).ToString() + " €"
                                    : string.Empty;
                InfoBulle_Total_Converti = convert;

                // No capping happens without a selected envelope.
                if (Enveloppe_Dollar.Value != null)
                {
                    double solde = Enveloppe_Dollar.Value?.MappedInformation_Solde ?? 0;

                    // When editing and the envelope is still the one loaded at start, the stored
                    // amount is added to the balance before comparing. For a new reservation, or
                    // after switching envelope, nothing is added. Example: balance 500, amount 800
                    // on a new reservation gives 500 < 800, so the amount is capped.
                    double reservationMontant = IsEditing && Enveloppe_Dollar_Init?.Identifiant == Enveloppe_Dollar.Value?.Identifiant ? item?.Montant ?? 0.0 : 0.0;

                    // When Montant.Value is null, the lifted comparison is false, so an empty
                    // amount is never capped.
                    if ((solde + reservationMontant) < Montant.Value)
                    {
                        // Keeps the amount the user typed, so the message can report what is left
                        // over. Example: 800 typed against a 500 cap reports 300 formatted with
                        // two decimals (N2).
                        double montant = (double)Montant.Value;
                        // Writing Montant re-enters the Montant handler. On that pass the amount
                        // equals the cap, so the cap does not fire again.
                        Montant.Value = solde + reservationMontant;
                        MessageBoxService.Current.ShowMessageBoxInformation(string.Concat("Le montant alloué a été modifié selon le solde restant de l'enveloppe.", Environment.NewLine, " Merci de créer une réservation supplémentaire de ", (montant - Montant.Value)?.ToString("N2"), "$ sur une autre enveloppe."), true);
                    }
                }
            });
            
            // Repeats the Montant handler's hint and cap when the envelope changes. A smaller
            // balance can then shrink an amount that was already entered. After that, it compares
            // the transit bank with the envelope's bank.
            this.WhenAnyValue(x => x.Enveloppe_Dollar.Value).Skip(1).Subscribe(x =>
            {
                string convert = (Enveloppe_Dollar.Value?.Valeur_Euro_Devise ?? 1.0) != 1
                                    ? "Soit " + Math.Round(Montant.Value.GetValueOrDefault()/(Enveloppe_Dollar.Value?.Valeur_Euro_Devise ?? 1.0), 2).ToString() + " €"
                                    : string.Empty;
                InfoBulle_Total_Converti = convert;

                if (Enveloppe_Dollar.Value != null)
                { 
                    double solde = Enveloppe_Dollar.Value?.MappedInformation_Solde ?? 0;

                    double reservationMontant = IsEditing && Enveloppe_Dollar_Init?.Identifiant == Enveloppe_Dollar.Value?.Identifiant ? item?.Montant ?? 0.0 : 0.0;

                    if ((solde + reservationMontant) < Montant.Value) 
                    {
                        double montant = (double)Montant.Value;
                        Montant.Value = solde + reservationMontant;
                        MessageBoxService.Current.ShowMessageBoxInformation(string.Concat("Le montant alloué a été modifié selon le solde restant de l'enveloppe.", Environment.NewLine, " Merci de créer une réservation supplémentaire de ", (montant - Montant.Value)?.ToString("N2"), "$ sur une autre enveloppe."), true);
                    }
                }

                // Shows the warning but still accepts the value.
                if (Transit_Banque.Value == Enveloppe_Dollar.Value?.Banque)
                {
                    MessageBoxService.Current.ShowMessageBoxInformation("Attention, la banque de transit sélectionnée est la même que la banque de l'enveloppe sélectionnée, cette configuration n'est pas conseillée.", true);
                }
            });

            // Subscribes to Montant a second time. A negative amount replaces the envelope list
            // with GetViewItemsAsync's result instead of the date- and balance-filtered list.
            this.WhenAnyValue(x => x.Montant.Value).Skip(1).Subscribe(async x =>
            {
                if (x.HasValue && x < 0)
                {
                    List_Enveloppe_Dollar = (await DataAccessService.Current.Enveloppe_DollarDataStore.GetViewItemsAsync()).ToList();
                }
            });

            // A null order leaves the supplier unchanged. An order whose supplier is not in
            // List_Fournisseur sets the supplier to null.
            this.WhenAnyValue(x => x.Commande_Fournisseur.Value).Skip(1).Subscribe(async x =>
            {
                if (x is not null)
                {
                    Fournisseur.Value = List_Fournisseur.FirstOrDefault(f => f.Identifiant == x.Fournisseur);
                }
            });

            this.WhenAnyValue(x => x.Facture_Fournisseur.Value).Skip(1).Subscribe(async x =>
            {
                if (x is not null)
                {
                    Fournisseur.Value = List_Fournisseur.FirstOrDefault(f => f.Identifiant == x.Fournisseur);
                }
            });

            this.WhenAnyValue(x => x.Avoir_Fournisseur.Value).Skip(1).Subscribe(async x =>
            {
                if (x is not null)
                {
                    Fournisseur.Value = List_Fournisseur.FirstOrDefault(f => f.Identifiant == x.Fournisseur);
                }
            });

            // Only applies when creating. The envelope list is reloaded for the new payment date,
            // or for today when the date is cleared, with the same filter and order as the initial
            // load.
            this.WhenAnyValue(x => x.Date_Paiement.Value).Skip(1).Subscribe(async x =>
            {
                if (!IsEditing)
                {
                    List_Enveloppe_Dollar = (await DataAccessService.Current.Enveloppe_DollarDataStore.GetNonSoldeAndDateValideItemsAsync(x ?? DateTime.Today))
                        ?.Where(ed => ed.MappedInformation_Solde > 0)
                        ?.OrderByDescending(ed => ed.Montant > 0)
                        ?.ThenBy(ed => ed.Date_Debut)
                        ?.ThenBy(ed => ed.Date_Fin)
                        ?.ToList();
                    if (List_Enveloppe_Dollar is null)
                        List_Enveloppe_Dollar = new();
                }
            });

            // Unticking clears the bank id. Ticking leaves it unchanged, and the Transit_Banque
            // rule then requires a value.
            this.WhenAnyValue(x => x.Transit.Value).Skip(1).Subscribe(async x =>
            {
                if (!x)
                    Transit_Banque.Value = null;
            });

            this.WhenAnyValue(x => x.Non_Debite.Value).Skip(1).Subscribe(async x =>
            {
                if (!x)
                    Non_Debite_Banque.Value = null;
            });

            this.WhenAnyValue(x => x.Transit_Banque_Selected.Value).Subscribe(async x =>
            {
                // This handler has no Skip, so it also runs at subscription. A cleared selection
                // writes null.
                Transit_Banque.Value = x?.Item1;

                // Shows the same warning as the envelope handler, here when the transit bank
                // changes.
                if (Transit_Banque.Value == Enveloppe_Dollar.Value?.Banque)
                {
                    MessageBoxService.Current.ShowMessageBoxInformation("Attention, la banque de transit sélectionnée est la même que la banque de l'enveloppe sélectionnée, cette configuration n'est pas conseillée.", true);
                }
            });

            this.WhenAnyValue(x => x.Non_Debite_Banque_Selected.Value).Subscribe(async x =>
            {
                // As with the transit bank, a cleared selection writes null here.
                Non_Debite_Banque.Value = x?.Item1;
            });
        }

        /// <summary>
        /// Runs after the handlers exist, so every assignment in this method fires them.
        /// </summary>
        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Reservation_Dollar item)
        {
            // Brings the transit selection in line with the raw bank id that is already held in
            // Transit_Banque.
            Transit_Banque_Selected.Value = List_Transit_Banques.FirstOrDefault(r => r.Item1 == Transit_Banque.Value);

            // Awaiting a zero delay returns an already completed task, so execution simply
            // continues.
            await Task.Delay(0);

            // When editing, an envelope or order linked to the record can be absent from the
            // filtered lists, for example an envelope whose balance is now zero. It is fetched and
            // appended so it can still be selected.
            if (item is not null)
            {
                //// Chargement si edit et élément non présent dans la liste.

                if (!List_Enveloppe_Dollar.Any(ed => ed.Identifiant == item.Enveloppe_Dollar))
                {
                    Vue_Enveloppe_Dollar_List enveloppe_List = await DataAccessService.Current.Enveloppe_DollarDataStore.GetViewItemAsync(item.Enveloppe_Dollar);
                    List_Enveloppe_Dollar.Add(enveloppe_List);
                }
                if (!List_Commande_Fournisseur.Any(ed => ed.Identifiant == item.Commande_Fournisseur))
                {
                    Vue_Commande_Fournisseur_List commande_List = await DataAccessService.Current.Commande_FournisseurDataStore.GetViewItemAsync(item.Commande_Fournisseur);
                    // Only the order lookup skips a null result. The envelope lookup above appends
                    // whatever it gets back.
                    if (commande_List != null)
                        List_Commande_Fournisseur.Add(commande_List);
                }
            }

            // The invoice, credit note and release lists hold at most the record's own linked
            // item, and are empty when nothing is linked.
            List_Facture_Fournisseur = new();
            if (item?.Facture_Fournisseur is not null)
            {
                List_Facture_Fournisseur.Add(await DataAccessService.Current.Facture_FournisseurDataStore.GetViewItemAsync(item.Facture_Fournisseur));
            }
            List_Avoir_Fournisseur = new();
            if (item?.Avoir_Fournisseur is not null)
            {
                List_Avoir_Fournisseur.Add(await DataAccessService.Current.Avoir_FournisseurDataStore.GetViewItemAsync(item.Avoir_Fournisseur));
            }
            List_Deblocage_Financier_Enveloppe = new();
            if (item?.Deblocage_Financier_Enveloppe is not null)
            {
                List_Deblocage_Financier_Enveloppe.Add(await DataAccessService.Current.Deblocage_Financier_EnveloppeDataStore.GetViewItemAsync(item.Deblocage_Financier_Enveloppe));

            }

            // This is captured before Enveloppe_Dollar.Value is assigned, because that assignment
            // fires the envelope handler, which reads Enveloppe_Dollar_Init to decide whether to
            // add back the stored amount.
            Enveloppe_Dollar_Init = List_Enveloppe_Dollar.FirstOrDefault(ed => ed.Identifiant == item?.Enveloppe_Dollar);

            //// Assignations.
            Enveloppe_Dollar.Value = List_Enveloppe_Dollar.FirstOrDefault(ed => ed.Identifiant == item?.Enveloppe_Dollar);
            // The Commande_Fournisseur, Facture_Fournisseur and Avoir_Fournisseur assignments fire
            // handlers that set Fournisseur from the chosen document. The final line then sets the
            // record's own supplier, so the record's value is the one that remains.
            Commande_Fournisseur.Value = List_Commande_Fournisseur.FirstOrDefault(ed => ed.Identifiant == item?.Commande_Fournisseur);
            Facture_Fournisseur.Value = List_Facture_Fournisseur.FirstOrDefault(ed => ed.Identifiant == item?.Facture_Fournisseur);
            Avoir_Fournisseur.Value = List_Avoir_Fournisseur.FirstOrDefault(ed => ed.Identifiant == item?.Avoir_Fournisseur);
            Deblocage_Financier_Enveloppe.Value = List_Deblocage_Financier_Enveloppe.FirstOrDefault(ed => ed.Identifiant == item?.Deblocage_Financier_Enveloppe);
            Fournisseur.Value = List_Fournisseur.FirstOrDefault(f => f.Identifiant == item?.Fournisseur);
        }

        public override async Task Initialize_5_VerificationRules(Reservation_Dollar item)
        {
            await Task.Delay(0);

            Libelle.ResetVerificationRule(
                (string x) =>
                {
                    // The label must not be empty or whitespace, and is limited to 255 characters.
                    return x.NotEmptyOrWhitespace().AndMaxSize(x, 255);
                });

            Montant.ResetVerificationRule(
                (double? x) =>
                {
                    // Only requires that an amount is present. Its sign and its size against the
                    // balance are handled by the handlers, not here.
                    return x.NotEmpty();
                });

            Enveloppe_Dollar.ResetVerificationRule(
                (Vue_Enveloppe_Dollar_List x) =>
                {
                    return x.NotNull();
                });

            Transit_Banque.ResetVerificationRule(
                (int? x) =>
                {
                    // A transit bank is required only while Transit is ticked. Otherwise the rule
                    // returns OK with an empty message.
                    return Transit.Value ? x.NotEmpty() : new Tuple<bool, string>(Verifications.OK, string.Empty); ;
                });
            // Transit's value changes this rule's outcome, and AddTestAssocie ties Transit to this
            // field.
            Transit_Banque.AddTestAssocie(Transit);

            Non_Debite_Banque.ResetVerificationRule(
                (int? x) =>
                {
                    // Applies the same rule to Non_Debite: the bank is required only while the
                    // flag is ticked.
                    return Non_Debite.Value ? x.NotEmpty() : new Tuple<bool, string>(Verifications.OK, string.Empty); ;
                });
            Non_Debite_Banque.AddTestAssocie(Non_Debite);


        }

        #endregion Constructor

        #region Implement abstract methods

        /// <summary>
        /// Sends toAddOrUpdate to the reservation data store, updating when editing and adding
        /// otherwise. The store's bool and long pair is returned unchanged.
        /// </summary>
        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            if (IsEditing)
                return await DataAccessService.Current.Reservation_DollarDataStore.UpdateEntityAsync(toAddOrUpdate);
            else
            {
                return await DataAccessService.Current.Reservation_DollarDataStore.AddEntityAsync(toAddOrUpdate);
            }
        }
        #endregion

    }
}
