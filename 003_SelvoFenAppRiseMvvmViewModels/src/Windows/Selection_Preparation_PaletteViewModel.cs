/*
 * Lets the user pick a palette for an article's preparation and enforces the reservation rules
 * before accepting the pick. Initialize loads the candidate palettes for the selected depot. It
 * tags each one as blocked, reserved to this client or its group, reserved to someone else, or
 * free, and fills List. A subscription on List_Selected then checks each pick. Blocked palettes
 * are refused, and picks that clash with a reservation can swap reservation links in the data
 * store, each swap logged with automatic chat entries. Only an accepted pick sets Result to true
 * and invokes Close, which must be assigned before the user selects a row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows;
using FontAwesome.Sharp;
using SelvoFen.App;
using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using SelvoFen.App.Rise.Mvvm.Extensions;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Entities_Views;
using SelvoFen.Extensions;
using SelvoFen.Helpers;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Splat;
using Splat.ModeDetection;
using DialogResult = System.Windows.Forms.DialogResult;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Windows
{
    public class Selection_Preparation_PaletteViewModel : ObservableViewModel, IDisposable
    {
        #region Action

        #region Close

        /// <summary>
        /// Invoked with no null check once a selection passes every rule, right after Result is set
        /// to true.
        /// </summary>
        public Action Close;

        #endregion

        #endregion Action

        #region Public Properties

        /// <summary>
        /// Filled from the constructor tuple and read only by Initialize. A null value is queried
        /// as 0 through GetValueOrDefault.
        /// </summary>
        private readonly long? idArticle;
        /// <summary>
        /// When set, the date-filtered list is the one shown. When null, the full list is shown,
        /// but the filtered list is still built with today's date and used for the hidden-palettes
        /// count.
        /// </summary>
        private readonly DateTime? dluomini;
        /// <summary>
        /// Reservations held by this client, or by the group the store returns for it, make a row
        /// pink and ReserveToMe.
        /// </summary>
        private readonly long? idClient;

        /// <summary>
        /// Starts false and becomes true only just before Close when a pick is accepted, so the
        /// caller can tell an accepted pick from a dismissed window.
        /// </summary>
        [Reactive] public bool Result { get; set; }
        /// <summary>
        /// Initialize fills this list. When no date is given, it replaces the list with a sorted
        /// copy, and [Reactive] raises the change notification for that replacement.
        /// </summary>
        [Reactive] public BindingList<Vue_Palette_List_Light_Whith_Color> List { get; set; }
        /// <summary>
        /// Bound to the grid's selected row. Each change after the first runs the validation
        /// handler set up in the constructor.
        /// </summary>
        [Reactive] public Vue_Palette_List_Light_Whith_Color List_Selected { get; set; }

        #endregion Public Properties

        #region Public Constructors

        /// <summary>
        /// Tuple items are, in order, the article id, the minimum DLUO date and the client id. List
        /// is created empty so both the handler and Initialize have an instance to work on.
        /// </summary>
        public Selection_Preparation_PaletteViewModel(Tuple<long?, DateTime?, long?> _tuple)
        {
            Result = false;
            idArticle = _tuple.Item1;
            dluomini = _tuple.Item2;
            idClient = _tuple.Item3;
            List = new BindingList<Vue_Palette_List_Light_Whith_Color>();

            // WhenAnyValue emits the current value on subscription, so Skip(1) drops that initial
            // value. The async lambda runs as a fire-and-forget handler: Subscribe does not wait
            // for the store calls or dialogs inside it.
            this.WhenAnyValue(x => x.List_Selected).Skip(1).Subscribe(async x =>
            {
                if (x == null)
                    return;

                // Blocked rows, coloured Tomato by Initialize, are refused before any reservation
                // logic runs.
                if (x?.Bloque == true)
                {
                    MessageBoxService.Current.ShowMessageBoxInformation($"Palette bloquée, veuillez demander le déblocage pour pouvoir l'utiliser", true);

                    return;
                }

                // Reserve is set only on rows held by another client (Plum). If this client holds
                // rows in the list, the pick is offered as a swap with one of them. Otherwise the
                // picked row's reservation is moved to an exchangeable replacement.
                if (x?.Reserve == true)
                {
                    if (List.Any(y => y.ReserveToMe))
                    {
                        // The partner must be this client's row with exactly the same remaining
                        // quantity. OrderByDescending on the bool puts same-lot rows first.
                        // Example: the pick is lot A with 40 left and the client holds (lot B, 40)
                        // and (lot A, 40), so the lot A row is chosen. A row with 35 left is never
                        // a candidate.
                        Vue_Palette_List_Light_Whith_Color b = List?.Where(y => y.Quantite_Restante == x.Quantite_Restante && y.ReserveToMe).OrderByDescending(y => y.Lot == x.Lot).FirstOrDefault();

                        if (b != null)
                        {
                            if (MessageBoxService.Current.ShowMessageBoxAndWaitReponse($"Ce client a des palettes réservées et celle-ci n'en fait pas partie{Environment.NewLine}Vous pouvez l'échanger avec la palette {b.Numero} dans la réservation. Souhaitez vous procéder à l'échange?", true))
                            {
                                // Récupération des réservations
                                var liaison1 = (await DataAccessService.Current.Palette_Reservation_PaletteDataStore.GetItemsRightAsync(x.Identifiant)).FirstOrDefault();
                                // Each link ties one palette to one reservation. Only the first
                                // link found for each palette is used.
                                var liaison2 = (await DataAccessService.Current.Palette_Reservation_PaletteDataStore.GetItemsRightAsync(b.Identifiant)).FirstOrDefault();

                                if (liaison1 != null && liaison2 != null)
                                {
                                    var resa1 = await DataAccessService.Current.Palette_ReservationDataStore.GetViewItemAsync(liaison1?.Palette_Reservation, false);
                                    var resa2 = await DataAccessService.Current.Palette_ReservationDataStore.GetViewItemAsync(liaison2?.Palette_Reservation, false);

                                    // Different lots require both reservations to allow switching,
                                    // while same-lot swaps skip this test. Example: lots A and B
                                    // with resa1.Switch true and resa2.Switch null: the swap is
                                    // refused and the message lists only b's number.
                                    if (b.Lot != x.Lot && // Si le lot est différent
                                        (resa1?.Switch != true || resa2?.Switch != true))   // on verifie qu'il ne contient pas de palette non échangeable
                                    {
                                        string res = string.Empty;

                                        if (resa1?.Switch != true)
                                            res += $"{x.Numero}";

                                        if (resa2?.Switch != true)
                                            res += $"{(res != string.Empty ? ", " : string.Empty)}{b.Numero}";

                                        MessageBoxService.Current.ShowMessageBoxInformation($"Echec de l'échange car une des palette de l'échange n'est pas échangeable. ({res}) Echange interdit dans la réservation.", true);

                                        return;
                                    }
                                    // Inversion
                                    liaison1.Palette = b.Identifiant;
                                    // Swapping the Palette fields makes each link point at the
                                    // other palette. The links are saved as new rows first, and
                                    // the old pairs are removed only after both saves succeed.
                                    liaison2.Palette = x.Identifiant;

                                    // The && short-circuits. If the first save succeeds and the
                                    // second fails, liaison1's new row is deleted again and the old
                                    // rows are kept, so the dialog reports failure.
                                    bool saved1 = (await DataAccessService.Current.Palette_Reservation_PaletteDataStore.AddItemAsync(liaison1)).Item1;

                                    if (saved1
                                        && (await DataAccessService.Current.Palette_Reservation_PaletteDataStore.AddItemAsync(liaison2)).Item1)
                                    {
                                        // Old pairs are deleted by reservation id and the palette
                                        // they used to hold: x for the first reservation, b for
                                        // the second.
                                        await DataAccessService.Current.Palette_Reservation_PaletteDataStore.DeleteItemAsync(liaison1.Palette_Reservation, x.Identifiant);
                                        await DataAccessService.Current.Palette_Reservation_PaletteDataStore.DeleteItemAsync(liaison2.Palette_Reservation, b.Identifiant);

                                        // Marking the pick as this client's makes the later
                                        // unreserved-pick check skip it, so the selection is
                                        // accepted after the messages.
                                        x.ReserveToMe = true;

                                        // Création des chat
                                        await ChatGenerator.GenerateAndInsertChatAutomatic($"Echange de palette, suppression de la palette {x.Numero} et ajout de la palette {b.Numero}", liaison1.Palette_Reservation, (chat, id) => chat.Reservation_Campagne = id, false);
                                        // The two entries describe the same swap from each
                                        // reservation's side, so the palette numbers appear in
                                        // opposite order.
                                        await ChatGenerator.GenerateAndInsertChatAutomatic($"Echange de palette, suppression de la palette {b.Numero} et ajout de la palette {x.Numero}", liaison2.Palette_Reservation, (chat, id) => chat.Reservation_Campagne = id, false);

                                        MessageBoxService.Current.ShowMessageBoxInformation($"Echange de resérvation terminé avec succès.", true);
                                    }
                                    else
                                    {
                                        if (saved1)
                                            await DataAccessService.Current.Palette_Reservation_PaletteDataStore.DeleteItemAsync(liaison1.Palette_Reservation, b.Identifiant);

                                        MessageBoxService.Current.ShowMessageBoxInformation("Echec de la sauvegarde de l'échange. Echange annulé.", true);
                                        return;
                                    }
                                }
                                else
                                {
                                    MessageBoxService.Current.ShowMessageBoxInformation("Echec de récupération des réservations. Echange annulé.", true);
                                    return;
                                }
                            }
                            else
                            {
                                return;
                            }
                        }
                        else
                        {
                            // No reserved row with the same quantity exists, so no swap is offered
                            // and the user is sent to the pink rows.
                            MessageBoxService.Current.ShowMessageBoxInformation($"Palette réservée au(x) client(s) : {Environment.NewLine}{x.ClientsReservees}{Environment.NewLine}Merci de selectionner une palette rose.", true);
                            return;
                        }
                    }
                    else
                    {
                        // This client holds no rows here. The store is asked for an exchangeable
                        // palette that can take over the pick's reservation, and a null answer
                        // refuses the pick.
                        var resa = await DataAccessService.Current.PaletteDataStore.GetFirstPaletteEchangeableAsync(x.Identifiant);

                        if (resa != null)
                        {
                            // Récupération des réservations
                            var liaison1 = (await DataAccessService.Current.Palette_Reservation_PaletteDataStore.GetItemsRightAsync(x.Identifiant)).FirstOrDefault();

                            if (liaison1 != null)
                            {
                                // Récupération des informations de réservations
                                var resa1 = await DataAccessService.Current.Palette_ReservationDataStore.GetViewItemAsync(liaison1?.Palette_Reservation, false);

                                // The reservation must allow switching. The inner repeat of this
                                // test always holds here, so the message names only x.
                                if (resa1?.Switch != true)
                                {
                                    string res = string.Empty;

                                    if (resa1?.Switch != true)
                                        res += $"{x.Numero}";

                                    MessageBoxService.Current.ShowMessageBoxInformation($"Echec de l'échange car une des palette de l'échange n'est pas échangeable. ({res})", true);
                                    return;
                                }
                                // The old palette id is kept because liaison1.Palette is
                                // overwritten next, and the old row is deleted by that id after
                                // the new row is saved.
                                long palette = liaison1.Palette;

                                liaison1.Palette = resa.Identifiant;

                                // On success the reservation leaves x for resa. x keeps its
                                // Reserve flag in the list, and control falls through to
                                // acceptance because the client has no reserved rows.
                                if ((await DataAccessService.Current.Palette_Reservation_PaletteDataStore.AddItemAsync(liaison1)).Item1)
                                {
                                    await DataAccessService.Current.Palette_Reservation_PaletteDataStore.DeleteItemAsync(liaison1.Palette_Reservation, palette);

                                    await ChatGenerator.GenerateAndInsertChatAutomatic($"Echange de palette, suppression de la palette {x.Numero} et ajout de la palette {resa.Numero}", liaison1.Palette_Reservation, (chat, id) => chat.Reservation_Campagne = id, false);
                                    MessageBoxService.Current.ShowMessageBoxInformation("Echange de resérvation terminé avec succès.", true);
                                }
                                else
                                {
                                    MessageBoxService.Current.ShowMessageBoxInformation("Echec de la sauvegarde de l'échange. Echange annulé.", true);
                                    return;
                                }
                            }
                            else
                            {
                                MessageBoxService.Current.ShowMessageBoxInformation("Echec de récupération de la réservation. Echange annulé.", true);
                                return;
                            }
                        }
                        else
                        {
                            MessageBoxService.Current.ShowMessageBoxInformation($"Palette réservée au(x) client(s) : {Environment.NewLine}{x.ClientsReservees}", true);
                            return;
                        }
                    }
                }

                // Only picks without Reserve can act here: the reserved branch either returns or
                // leaves this test false. A free pick is accepted directly only when the client
                // holds no reserved rows in the list.
                if (x?.ReserveToMe != true && List.Any(y => y.ReserveToMe))
                {
                    // Takes the first reserved row, in list order, whose remaining quantity does
                    // not exceed the pick's. Example: the pick has 50 left and the reserved rows
                    // hold 60, 45 and 30 in that order, so the 45 row is chosen.
                    Vue_Palette_List_Light_Whith_Color c = List.FirstOrDefault(y => y.ReserveToMe && y.Quantite_Restante <= x.Quantite_Restante);

                    if (c != null)
                    {
                        if (MessageBoxService.Current.ShowMessageBoxAndWaitReponse($"Ce client a des palettes réservées et celle-ci n'en fait pas partie{Environment.NewLine}Vous pouvez l'échanger avec la palette {c.Numero} dans la réservation. Souhaitez vous procéder à l'échange?", true))
                        {
                            // Récupération des réservations
                            var liaison1 = (await DataAccessService.Current.Palette_Reservation_PaletteDataStore.GetItemsRightAsync(c.Identifiant)).FirstOrDefault();

                            if (liaison1 != null)
                            {
                                // Récupération des informations de réservations
                                var resa1 = await DataAccessService.Current.Palette_ReservationDataStore.GetViewItemAsync(liaison1?.Palette_Reservation, false);

                                // The reservation being moved off c must allow switching, but the
                                // refusal message names the picked row x.
                                if (resa1?.Switch != true)// on verifie qu'il ne contient pas de palette non échangeable
                                {
                                    string res = string.Empty;

                                    if (resa1?.Switch != true)
                                        res += $"{x.Numero}";

                                    MessageBoxService.Current.ShowMessageBoxInformation($"Echec de l'échange car une des palette de l'échange n'est pas échangeable. ({res})", true);
                                    return;
                                }

                                // Repoints c's reservation at the free pick. The new pair is saved
                                // first, and the pair with c is deleted only if the save succeeds.
                                liaison1.Palette = x.Identifiant;

                                if ((await DataAccessService.Current.Palette_Reservation_PaletteDataStore.AddItemAsync(liaison1)).Item1)
                                {
                                    await DataAccessService.Current.Palette_Reservation_PaletteDataStore.DeleteItemAsync(liaison1.Palette_Reservation, c.Identifiant);

                                    await ChatGenerator.GenerateAndInsertChatAutomatic($"Echange de palette, suppression de la palette {c.Numero} et ajout de la palette {x.Numero}", liaison1.Palette_Reservation, (chat, id) => chat.Reservation_Campagne = id, false);
                                    MessageBoxService.Current.ShowMessageBoxInformation("Echange de resérvation terminé avec succès.", true);
                                }
                                else
                                {
                                    MessageBoxService.Current.ShowMessageBoxInformation("Echec de la sauvegarde de l'échange. Echange annulé.", true);
                                    return;
                                }
                            }
                            else
                            {
                                MessageBoxService.Current.ShowMessageBoxInformation("Echec de récupération de la réservation. Echange annulé.", true);
                                return;
                            }
                        }
                        else
                        {
                            // Declining the swap refuses the pick with the same message used when
                            // no reserved row fits.
                            MessageBoxService.Current.ShowMessageBoxInformation($"Cette palette n'est pas réservée, merci de prendre en priorité les palettes réservées (rose)", true);
                            return;
                        }
                    }
                    else
                    {
                        MessageBoxService.Current.ShowMessageBoxInformation($"Cette palette n'est pas réservée, merci de prendre en priorité les palettes réservées (rose)", true);
                        return;
                    }
                }

                // Reached only when no branch returned, which means the pick satisfied every
                // reservation rule.
                Result = true;
                Close();
            });

            EndConstructor();
        }

        /// <summary>
        /// Both lists are loaded every time, each restricted to the shell's selected depot (0 when
        /// none) and sorted by DLUO/lot, then remaining quantity. A null store result becomes an
        /// empty list.
        /// </summary>
        protected override async Task Initialize()
        {
            var listall = (await DataAccessService.Current.PaletteDataStore.GetPalettesForPreparationAsync(idArticle.GetValueOrDefault(), true))?.Where(x => x.Depot == (ShellViewModel.Current.SelectedDepot?.Identifiant ?? 0)).OrderBy(x => x.MappedInformation_DLUO_Lot).ThenBy(x => x.Quantite_Restante).AsBindingList() ?? new BindingList<Vue_Palette_List_Light>();

            var listdluo = (await DataAccessService.Current.PaletteDataStore.GetPalettesForPreparationAndDLUOMiniAsync(idArticle.GetValueOrDefault(), dluomini ?? DateTime.Today, true))?.Where(x => x.Depot == (ShellViewModel.Current.SelectedDepot?.Identifiant ?? 0)).OrderBy(x => x.MappedInformation_DLUO_Lot).ThenBy(x => x.Quantite_Restante).AsBindingList() ?? new BindingList<Vue_Palette_List_Light>();

            // All reservations by palette are fetched once and matched to each row in memory.
            var allresas = await DataAccessService.Current.Palette_ReservationDataStore.GetVue_Palette_Reservation_List_By_PaletteAsync();

            // With a minimum date the filtered list is tagged. The else branch tags the full list
            // the same way, then re-sorts.
            if (dluomini.HasValue)
            {
                await listdluo.ForEachAsync(async x =>
                {
                    // Each source row is wrapped in the colour row type before tagging.
                    Vue_Palette_List_Light_Whith_Color itemtoadd = Cloner.SetParent(new Vue_Palette_List_Light_Whith_Color(x), x);

                    // Blocked rows are added with both flags false and no reservation check.
                    if (x.Bloque == true)
                    {
                        itemtoadd.ColorToSet = "Tomato";

                        List.TryToAdd(itemtoadd);

                        return;
                    }

                    var resas = allresas.Where(resa => resa.Palette == itemtoadd.Identifiant);

                    // Rows with no reservation keep the default Transparent colour and both flags
                    // false.
                    if (resas?.Any() == true)
                    {
                        // A reservation held by the client itself gives Pink and ReserveToMe.
                        // Otherwise the client's current group is fetched, once per such row, and
                        // checked the same way. Any other holder gives Plum and Reserve, with the
                        // holder names kept for the refusal message.
                        if (resas.Any(resa => resa.Client == idClient))
                        {
                            itemtoadd.ColorToSet = "Pink";
                            itemtoadd.ReserveToMe = true;
                        }
                        else
                        {
                            var groupe = await DataAccessService.Current.ClientDataStore.GetActualGroupe(idClient.GetValueOrDefault());

                            if (resas.Any(resa => resa.Client == (groupe?.Identifiant ?? 0)))
                            {
                                itemtoadd.ColorToSet = "Pink";
                                itemtoadd.ReserveToMe = true;
                            }
                            else
                            {
                                itemtoadd.ColorToSet = "Plum";
                                itemtoadd.Reserve = true;
                                itemtoadd.ClientsReservees = x.MappedInformation_Reservation_Client;
                            }
                        }
                    }

                    List.TryToAdd(itemtoadd);
                }, false);
            }
            else
            {
                // Same tagging as the date branch, applied to every palette of the depot.
                await listall.ForEachAsync(async x =>
                {
                    Vue_Palette_List_Light_Whith_Color itemtoadd = Cloner.SetParent(new Vue_Palette_List_Light_Whith_Color(x), x);

                    if (x.Bloque == true)
                    {
                        itemtoadd.ColorToSet = "Tomato";
                        List.TryToAdd(itemtoadd);

                        return;
                    }

                    var resas = allresas.Where(resa => resa.Palette == itemtoadd.Identifiant);

                    if (resas?.Any() == true)
                    {
                        if (resas.Any(resa => resa.Client == idClient))
                        {
                            itemtoadd.ColorToSet = "Pink";
                            itemtoadd.ReserveToMe = true;
                        }
                        else
                        {
                            var groupe = await DataAccessService.Current.ClientDataStore.GetActualGroupe(idClient.GetValueOrDefault());

                            if (resas.Any(resa => resa.Client == (groupe?.Identifiant ?? 0)))
                            {
                                itemtoadd.ColorToSet = "Pink";
                                itemtoadd.ReserveToMe = true;
                            }
                            else
                            {
                                itemtoadd.ColorToSet = "Plum";
                                itemtoadd.Reserve = true;
                                itemtoadd.ClientsReservees = x.MappedInformation_Reservation_Client;
                            }
                        }
                    }
                    
                    List.TryToAdd(itemtoadd);
                }, false);

                // OrderBy on a bool puts false first, so Pink, Transparent and Tomato rows come
                // before Plum rows. Within each group, ReserveToMe rows come first, then rows are
                // ordered by DLUO/lot, quantity and depot address. The result is a new list
                // assigned to List.
                List = List.OrderBy(x => x.Reserve).ThenByDescending(x => x.ReserveToMe).ThenBy(x => x.MappedInformation_DLUO_Lot).ThenBy(x => x.Quantite_Restante).ThenBy(x => x.MappedInformation_Adresse_Depot).AsBindingList();
            }

            // The counts are compared whichever list was shown. Example: 12 palettes overall and 9
            // passing the date shows the hidden-palettes message.
            if (listall.Count() > listdluo.Count())
            {
                MessageBoxService.Current.ShowMessageBoxInformation("Une ou plusieurs palettes ont été masquées par un contrat date.", true);
            }
        }

        #endregion

        #region Public Class

        /// <summary>
        /// Grid row: a palette view plus a display colour and two reservation flags. Initialize
        /// sets at most one of the flags: Reserve for another holder, ReserveToMe for this client
        /// or its group.
        /// </summary>
        public class Vue_Palette_List_Light_Whith_Color : Vue_Palette_List_Light
        {
            public Vue_Palette_List_Light_Whith_Color() : this(null)
            {
            }
            /// <summary>
            /// Colour names set by Initialize: Tomato for blocked, Pink for this client's, Plum for
            /// another client's. Transparent is kept for free rows.
            /// </summary>
            public string ColorToSet { get; set; } = "Transparent";

            /// <summary>
            /// Filled only for Plum rows, and shown in the refusal message when no swap applies.
            /// </summary>
            public string ClientsReservees { get; set; } = string.Empty;

            public Vue_Palette_List_Light_Whith_Color(Vue_Palette_List_Light vpll)
            {
            }

            public bool Reserve { get; set; }
            public bool ReserveToMe { get; set; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adds nothing to the base view model's disposal.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
        }

        #endregion
    }
}
