/*
 * Drives a stock traceability search page and turns the rows a user selects into reclamation
 * content lines. GetAllItemsAsync reads the bound filter properties and queries the palette data
 * store only when at least one filter is set, using the quick query when rechercheRapide is on.
 * The right-click menu adds two actions that both work on SelectedItems. ReclamationAsync builds a
 * new reclamation header plus one content line per selected row. AjouterReclamationAsync attaches
 * content lines to an existing reclamation picked from candidates. Both resolve orders, invoices,
 * transport, article and prices through DataAccessService.Current stores, open
 * ReclamationEditItemViewModel, and keep IsLoading raised for the whole run, clearing it in
 * finally.
 */
using FontAwesome.WPF;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Views;
using SelvoFen.Extensions;
using Newtonsoft.Json;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Stocks
{
    /// <summary>
    /// SelectedItems, IsLoading and GenerateActionSupplementaire come from the CrudPageViewModel
    /// base. This class adds the search filters and the two reclamation actions on top of it.
    /// </summary>
    public class TracabilitesPageViewModel : CrudPageViewModel<TracabiliteWithSearch>
    {
        /// <summary>
        /// Text filters passed unchanged to the palette data store. A null, empty or
        /// whitespace-only value counts as unset when GetAllItemsAsync decides whether to query,
        /// but it is still forwarded as is if another filter triggers the search. [Reactive] has
        /// ReactiveUI.Fody weave change notification into each setter.
        /// </summary>
        [Reactive] public string lot { get; set; }
        [Reactive] public string codearticle { get; set; }
        [Reactive] public string sscc { get; set; }
        [Reactive] public string commandefournisseur { get; set; }
        [Reactive] public string avoirclient { get; set; }
        [Reactive] public string commandeclient { get; set; }
        [Reactive] public string factureclient { get; set; }
        [Reactive] public string libellearticle { get; set; }
        [Reactive] public string nomClient { get; set; }
        [Reactive] public string nomFournisseur { get; set; }
        /// <summary>
        /// Delivery date bounds and the ddm date. Any one of them having a value is enough to
        /// trigger a search, even when every text filter is empty.
        /// </summary>
        [Reactive] public DateTime? dateLivraisonDebut { get; set; }
        [Reactive] public DateTime? dateLivraisonFin { get; set; }
        [Reactive] public DateTime? ddm { get; set; }
        /// <summary>
        /// When true, GetTracabilitesRapideAsync is called instead of GetTracabilitesAsync. Both
        /// receive the same thirteen filter arguments in the same order.
        /// </summary>
        [Reactive] public bool rechercheRapide { get; set; }
        /// <summary>
        /// Written by GetAllItemsAsync on every load. It is true when a search was sent and false
        /// when no filter was set and the empty list was returned.
        /// </summary>
        [Reactive] public bool IsItems { get; set; }

        /// <summary>
        /// Returns null, so no security key is attached to adding. The edit and delete overrides
        /// below return null as well.
        /// </summary>
        public override SecurityKeys? GetSecurityKey_Add()
        {
            return null;
        }

        public override SecurityKeys? GetSecurityKey_Edit()
        {
            return null;
        }

        public override SecurityKeys? GetSecurityKey_Delete()
        {
            return null;
        }

        /// <summary>
        /// Returns an empty list without touching the store unless at least one filter is set, so
        /// blank filters show no rows. Example: lot = "  " with every other filter unset gives
        /// IsItems = false and zero rows. Setting ddm alone gives IsItems = true and one store
        /// call.
        /// </summary>
        protected override async Task<IEnumerable<TracabiliteWithSearch>> GetAllItemsAsync(CancellationToken cts)
        {
            // Returned as is when no filter is set.
            IEnumerable<TracabiliteWithSearch> list = new List<TracabiliteWithSearch>();

            if (!string.IsNullOrWhiteSpace(lot)
                || !string.IsNullOrWhiteSpace(codearticle)
                || !string.IsNullOrWhiteSpace(sscc)
                || !string.IsNullOrWhiteSpace(commandefournisseur)
                || !string.IsNullOrWhiteSpace(avoirclient)
                || !string.IsNullOrWhiteSpace(commandeclient)
                || !string.IsNullOrWhiteSpace(factureclient)
                || !string.IsNullOrWhiteSpace(libellearticle)
                || !string.IsNullOrWhiteSpace(nomClient)
                || !string.IsNullOrWhiteSpace(nomFournisseur)
                || dateLivraisonDebut.HasValue
                || dateLivraisonFin.HasValue
                || ddm.HasValue)
            {
                // Raised before the store call, so the flag already reads true while the query is
                // awaited.
                IsItems = true;

                if (rechercheRapide)
                {
                    list = (await DataAccessService.Current.PaletteDataStore.GetTracabilitesRapideAsync(lot,
                                                                                      codearticle,
                                                                                      sscc,
                                                                                      commandefournisseur,
                                                                                      avoirclient,
                                                                                      commandeclient,
                                                                                      factureclient,
                                                                                      libellearticle,
                                                                                      nomClient,
                                                                                      nomFournisseur,
                                                                                      dateLivraisonDebut,
                                                                                      dateLivraisonFin,
                                                                                      ddm)).Select(x =>
                                                                                      {
                                                                                          // Select is deferred, so this runs each time the
                                                                                          // result is enumerated and changes the row objects
                                                                                          // themselves. Repeated runs do no harm, because
                                                                                          // rounding a whole number changes nothing.
                                                                                          // Math.Round rounds midpoints to even by default:
                                                                                          // 2.5 becomes 2, 3.5 becomes 4 and 2.6 becomes 3.
                                                                                          x.Qte_Colis = (float)Math.Round(x.Qte_Colis);
                                                                                          return x;
                                                                                      });
                }
                else
                {
                    list = (await DataAccessService.Current.PaletteDataStore.GetTracabilitesAsync(lot,
                                                                                                  codearticle,
                                                                                                  sscc,
                                                                                                  commandefournisseur,
                                                                                                  avoirclient,
                                                                                                  commandeclient,
                                                                                                  factureclient,
                                                                                                  libellearticle,
                                                                                                  nomClient,
                                                                                                  nomFournisseur,
                                                                                                  dateLivraisonDebut,
                                                                                                  dateLivraisonFin,
                                                                                                  ddm))
                                                                                    .Select(x =>
                                                                                          {
                                                                                              // Same lazy, in-place rounding of Qte_Colis as the
                                                                                              // quick-query branch.
                                                                                              x.Qte_Colis = (float)Math.Round(x.Qte_Colis);
                                                                                              return x;
                                                                                          });
                }
            }
            else
            {
                IsItems = false;
            }

            return list;
        }

        /// <summary>
        /// Two right-click entries, both with the Qq icon and the flag true. The object argument
        /// each action receives is ignored; both actions read SelectedItems instead.
        /// </summary>
        protected override List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>> GetActionsSupplementairesMenuClicDroit()
        {
            return new List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>>
            {
                GenerateActionSupplementaire("Créer Reclamation", FontAwesomeIcon.Qq, async (x) =>
                {
                    await this.ReclamationAsync();
                }, true),
                GenerateActionSupplementaire("Ajouter à une Reclamation", FontAwesomeIcon.Qq, async (x) =>
                {
                    await this.AjouterReclamationAsync();
                }, true),
            };
        }

        /// <summary>
        /// Builds a new reclamation from the selected rows. Each row becomes one
        /// Vue_Reclamation_Contenu_List filled from order, invoice, transport, article and price
        /// lookups. The header takes a client, supplier or carrier only when exactly one distinct
        /// value was collected. Existing contents for the same client order lines are listed and
        /// the user may stop. The result is opened in ReclamationEditItemViewModel and is not saved
        /// here. Any exception ends the method silently.
        /// </summary>
        private async Task ReclamationAsync()
        {
            try
            {
                // Set before any lookup. The finally block clears it on every exit, including a
                // declined warning or an exception.
                IsLoading = true;

                // Content lines collected across all selected rows. The repeat checks further down
                // keep them free of repeats.
                var contenus = new List<Vue_Reclamation_Contenu_List>();

                // Distinct party ids seen across rows. Their counts decide whether the header gets
                // a single client, supplier or carrier.
                var fournisseurs = new List<long>();
                var clients = new List<long>();
                var transporteurs = new List<long>();
                await this.SelectedItems?.ForEachAsync(async x =>
                {
                    // The client order line is copied first because every client-side lookup below
                    // keys on it.
                    Vue_Reclamation_Contenu_List toAddContent = new Vue_Reclamation_Contenu_List()
                    {
                        Detail_Commande_Client = x.Detail_Commande_Client
                    };

                    //Info client
                    var det_client = await DataAccessService.Current.Detail_Commande_ClientDataStore.GetViewItemAsync(toAddContent.Detail_Commande_Client);

                    // Null when the row has no client order line or the lookup finds nothing.
                    // Transport and article then fall back to the supplier side.
                    toAddContent.Commande_Client = det_client?.Commande_Client;

                    //Info fournisseur
                    toAddContent.Detail_Commande_Fournisseur = x.Detail_Commande_Fournisseur;

                    var det_fournisseur = await DataAccessService.Current.Detail_Commande_FournisseurDataStore.GetViewItemAsync(toAddContent.Detail_Commande_Fournisseur);

                    toAddContent.Commande_Fournisseur = det_fournisseur?.Commande_Fournisseur;


                    // A missing client order line is sent to the store as 0 rather than skipping
                    // the call.
                    var factures = await DataAccessService.Current.Detail_Commande_ClientDataStore.GetDetail_Facture_ClientAsync(toAddContent.Detail_Commande_Client ?? 0);

                    // The user is asked to pick only when more than one invoice line exists. If
                    // factures is null, ?.Count() gives null and null > 1 is false, so the else
                    // branch runs.
                    if (factures?.Count() > 1)
                    {
                        List<Tuple<long, string>> ListChoices = new List<Tuple<long, string>>();
                        foreach (var f in factures)
                        {
                            // Each choice pairs the invoice line Identifiant, which the dialog
                            // returns, with its mapped display text.
                            ListChoices.Add(new Tuple<long, string>(f.Identifiant, f.MappedInformation_Facture_Client));
                        }

                        var choixfacture = MessageBoxService.Current.ShowMessageBoxWhithChoices($"Plusieures factures détectées pour cette ligne de commande, merci de choisir la facture concernée :", ListChoices);
                        // Item1 is true when the user confirmed a choice. Item2 then holds the
                        // chosen Identifiant, which is matched again against factures.
                        if (choixfacture.Item1)
                        {
                            var factureChoisie = factures.FirstOrDefault(dfc => dfc.Identifiant == choixfacture.Item2);
                            toAddContent.Detail_Facture_Client = factureChoisie?.Identifiant;
                            toAddContent.Facture_Client = factureChoisie?.Facture_Client;
                        }
                        else
                        {
                            // On cancel the line falls back to the invoice line with the highest
                            // Identifiant, the same rule as the else branch.
                            toAddContent.Detail_Facture_Client = factures?.OrderBy(dfc => dfc.Identifiant)?.LastOrDefault()?.Identifiant;
                            toAddContent.Facture_Client = factures?.OrderBy(dfc => dfc.Identifiant)?.LastOrDefault()?.Facture_Client;
                        }
                    }
                    else
                    {
                        // With zero or one invoice line, OrderBy plus LastOrDefault picks the
                        // highest Identifiant, or null when there is none. Example: identifiants
                        // 12, 7 and 30 give 30.
                        toAddContent.Detail_Facture_Client = factures?.OrderBy(dfc => dfc.Identifiant)?.LastOrDefault()?.Identifiant;
                        toAddContent.Facture_Client = factures?.OrderBy(dfc => dfc.Identifiant)?.LastOrDefault()?.Facture_Client;
                    }

                    // Supplier invoices are never offered as a choice and the highest Identifiant
                    // always wins. A missing supplier order line is sent as 0.
                    var facturesf = await DataAccessService.Current.Detail_Commande_FournisseurDataStore.GetDetail_Facture_FournisseurAsync(toAddContent.Detail_Commande_Fournisseur ?? 0);


                    toAddContent.Detail_Facture_Fournisseur = facturesf?.OrderBy(dfc => dfc.Identifiant)?.LastOrDefault()?.Identifiant;
                    toAddContent.Facture_Fournisseur = facturesf?.OrderBy(dfc => dfc.Identifiant)?.LastOrDefault()?.Facture_Fournisseur;


                    //Info transporteur

                    var ordres = await DataAccessService.Current.Commande_ClientDataStore.GetOrdre_Transport_ContenusAsync(toAddContent.Commande_Client ?? 0);
                    // Both transport lookups run for every row, with a missing order sent as 0.
                    var ordresf = await DataAccessService.Current.Commande_FournisseurDataStore.GetOrdre_Transport_ContenusAsync(toAddContent.Commande_Fournisseur ?? 0);


                    // The first client-side transport content wins. The supplier side is used only
                    // when the client side yields no Identifiant. Ordre_Transport on the next line
                    // follows the same precedence, evaluated separately.
                    toAddContent.Ordre_Transport_Contenu = ordres?.FirstOrDefault()?.Identifiant ?? ordresf?.FirstOrDefault()?.Identifiant;
                    toAddContent.Ordre_Transport = ordres?.FirstOrDefault()?.Ordre_Transport ?? ordresf?.FirstOrDefault()?.Ordre_Transport;

                    // Lot number and DDM come straight from the selected row. The article after
                    // them is taken from the client order line, else the supplier order line, else
                    // looked up by the row's Code_Article. That code lookup runs only when both
                    // order lines give null.
                    toAddContent.Lot_DDM = x.dluo;
                    toAddContent.Lot_Numero = x.Lot;

                    //Info article
                    toAddContent.Article = det_client?.Article ?? det_fournisseur?.Article ?? (await DataAccessService.Current.ArticleDataStore.GetItemWithCode_ArticleAsync(x.Code_Article))?.Identifiant;

                    if (toAddContent.Detail_Commande_Client != null)
                    {
                        if (!contenus.Where(cs => cs.Detail_Commande_Client == toAddContent.Detail_Commande_Client && cs.Lot_Numero == toAddContent.Lot_Numero).Any())
                        {
                            contenus.Add(toAddContent);
                        }
                    }
                    else if (toAddContent.Detail_Commande_Fournisseur != null)
                    {
                        if (!contenus.Where(cs => cs.Detail_Commande_Fournisseur == toAddContent.Detail_Commande_Fournisseur && cs.Lot_Numero == toAddContent.Lot_Numero).Any())
                        {
                            contenus.Add(toAddContent);
                        }
                    }
                    else
                    {
                        // With no order line to compare on, every such row is added.
                        contenus.Add(toAddContent);
                    }



                    // Info client
                    var commande_Client = await DataAccessService.Current.Commande_ClientDataStore.GetViewItemAsync(toAddContent.Commande_Client);

                    // Client is recorded only when the order header is found and carries a client.
                    // Its id enters clients once, however many rows share it.
                    if (commande_Client != null)
                    {
                        if (commande_Client.Client != null)
                        {
                            if (!clients.Contains(commande_Client.Client.Value))
                                clients.Add(commande_Client.Client.Value);
                            toAddContent.Client = commande_Client.Client.Value;
                        }
                    }


                    // Info fournisseur
                    var comfournisser = await DataAccessService.Current.Commande_FournisseurDataStore.GetViewItemAsync(toAddContent.Commande_Fournisseur);

                    // Each found supplier order adds its supplier to fournisseurs once and stamps
                    // it on the line.
                    if (comfournisser != null)
                    {
                        if (!fournisseurs.Contains(comfournisser.Fournisseur))
                            fournisseurs.Add(comfournisser.Fournisseur);
                        toAddContent.Fournisseur = comfournisser.Fournisseur;
                    }

                    // Info Transporteur
                    var ordretra = await DataAccessService.Current.Ordre_TransportDataStore.GetViewItemAsync(toAddContent.Ordre_Transport);
                    // A transport order supplies the carrier. Without one, the supplier order's
                    // containers that have a Transitaire are used instead.
                    if (ordretra != null)
                    {
                        if (!transporteurs.Contains(ordretra.Transporteur))
                            transporteurs.Add(ordretra.Transporteur);

                        toAddContent.Transporteur = ordretra.Transporteur;
                    }
                    else
                    {
                        var conteneur = (await DataAccessService.Current.Commande_FournisseurDataStore.GetConteneurAsync(toAddContent.Commande_Fournisseur)).Where(y => y.Transitaire.HasValue);
                        // Every container transitaire is added to transporteurs, but the line
                        // keeps only the last one iterated. Two containers with different
                        // transitaires therefore also leave the header carrier null.
                        foreach (var cont in conteneur)
                        {
                            if (!transporteurs.Contains(cont.Transitaire.Value))
                                transporteurs.Add(cont.Transitaire.Value);
                            toAddContent.Transporteur = cont.Transitaire.Value;
                        }
                    }

                    // Prix
                    var detCli = await DataAccessService.Current.Detail_Commande_ClientDataStore.GetViewItemAsync(toAddContent.Detail_Commande_Client);
                    // Prix_Reclame is written only when the client order line is found. A null
                    // unit price becomes 0.
                    if (detCli != null)
                        toAddContent.Prix_Reclame = detCli?.Prix_Unitaire ?? 0;

                    var detFourn = await DataAccessService.Current.Detail_Commande_FournisseurDataStore.GetViewItemAsync(toAddContent.Detail_Commande_Fournisseur);
                    // The supplier invoice line is looked up by the supplier order line id, or by
                    // 0 when that line was not found.
                    var detFactFourn = await DataAccessService.Current.Detail_Facture_FournisseurDataStore.GetItemWithDetailCommandeFournisseurAsync(detFourn?.Identifiant ?? 0);
                    // Supplier price prefers the invoice line's unit price, then the order line's,
                    // then 0. It is set only when the supplier order line exists.
                    if (detFourn != null)
                        toAddContent.Prix_Reclame_Fournisseur = detFactFourn?.Prix_Unitaire ?? detFourn?.Prix_Unitaire ?? 0;
                });


                // Origine is true only with exactly one distinct client. Client, Fournisseur and
                // Transporteur are filled only when exactly one distinct id was collected.
                // Example: rows from clients 5 and 9 give a count of 2, so Client is null and
                // Origine is false. No rows at all give counts of 0 and leave all three null.
                var reponse = new Vue_Reclamation_List
                {
                    Date_Reclamation = DateTime.Today,
                    Origine = (clients?.Count() ?? 0) == 1,
                    Client = clients?.Count() == 1 ? clients?.First() : null,
                    Fournisseur = fournisseurs?.Count() == 1 ? fournisseurs?.First() : null,
                    Transporteur = transporteurs?.Count() == 1 ? transporteurs?.First() : null,
                    Criticite = 1
                };

                var toAdd = reponse;
                // Each party left null gets its matching Clos_ flag set to true. A filled party
                // leaves its flag untouched.
                if (toAdd.Client == null)
                    toAdd.Clos_Client = true;
                if (toAdd.Fournisseur == null)
                    toAdd.Clos_Fournisseur = true;
                if (toAdd.Transporteur == null)
                    toAdd.Clos_Transporteur = true;

                // Stays true unless existing contents are found and the user declines.
                bool continuerAjout = true;
                List<Vue_Reclamation_Contenu_List> detailReclamationDejaExistant = new List<Vue_Reclamation_Contenu_List>();
                foreach (var crc in contenus)
                {
                    // Only the client order line is checked. A content line without one is queried
                    // with 0.
                    var recla = await DataAccessService.Current.Reclamation_ContenuDataStore.GetItemWithDetail_Commande_Client(crc?.Detail_Commande_Client ?? 0);
                    if (recla != null)
                    {
                        detailReclamationDejaExistant.Add(recla);
                    }
                }

                if (detailReclamationDejaExistant.Any())
                {
                    // The warning lists reclamation, client order, article and lot for each
                    // existing content, one per line, then asks whether to go on. The answer
                    // replaces continuerAjout.
                    string messsage = "Attention, l'un des contenu de votre réclamation est déjà présent dans une réclamation existante :" +
                        Environment.NewLine;

                    foreach(var recla in detailReclamationDejaExistant)
                    {
                        messsage = messsage + "Réclamation : " + recla.MappedInformation_Reclamation + " - " +
                            "Commande Client : " + recla.MappedInformation_Commande_Client + " - " +
                            "Article : " + recla.MappedInformation_Code_Article + " - "+ "Lot : " + recla?.Lot_Numero + Environment.NewLine;
                    }

                    messsage = messsage + Environment.NewLine + "Souhaitez-vous quand même continuer?";

                    continuerAjout = MessageBoxService.Current.ShowMessageBoxAndWaitReponse(messsage, true);
                }

                // The new header and its lines are handed to the edit view model and shown through
                // LazyViewModel. Nothing in this method saves them.
                if (continuerAjout)
                {   
                    var item = new ReclamationEditItemViewModel(toAdd, contenus, null);

                    await new LazyViewModel<ReclamationEditItemViewModel>(() => item).AutoNavigateAsync();
                }
            }
            catch (Exception)
            {
                // ignore
            }
            finally
            {
                IsLoading = false;
            }
        }

        /// <summary>
        /// Adds the selected rows as contents of an existing reclamation. Candidates come from each
        /// selected row's client and supplier order lines. One candidate is used directly, several
        /// are offered as a choice, and none shows an information message. After a pick, lines are
        /// built as in ReclamationAsync and opened with the loaded reclamation. A cancelled choice
        /// ends the method without a message, and any exception is swallowed.
        /// </summary>
        private async Task AjouterReclamationAsync()
        {
            try
            {
                // Cleared in finally whatever path the method takes.
                IsLoading = true;

                var contenus = new List<Vue_Reclamation_Contenu_List>();

                var fournisseurs = new List<long>();
                var clients = new List<long>();
                var transporteurs = new List<long>();

                // Choices shown to the user: each candidate's Identifiant paired with its Numero
                // and Commentaire joined by a space.
                List<Tuple<long, string>> ListChoices = new List<Tuple<long, string>>();

                List<Vue_Reclamation_List> listReclaPossible = new List<Vue_Reclamation_List>();
                // Gathers candidates for each row from its client and supplier order lines. A
                // candidate that List.Contains already finds is not added again.
                await this.SelectedItems?.ForEachAsync_Securise(async x =>
                {
                    foreach(var recla in await DataAccessService.Current.ReclamationDataStore.GetReclamationsPossiblesAsync(x.Detail_Commande_Client, x.Detail_Commande_Fournisseur))
                    {
                        if(!listReclaPossible.Contains(recla))
                        {
                            listReclaPossible.Add(recla);
                        }
                    }
                });
                
                foreach (var cpt in listReclaPossible)
                {
                    ListChoices.Add(new Tuple<long, string>(cpt.Identifiant, cpt.Numero + " " + cpt.Commentaire));
                }


                // Three outcomes: no candidate shows an information message, one is taken without
                // asking, and several open a choice box.
                if (ListChoices.Count() > 0)
                {
                    long? IdReclamation = null;
                    if (ListChoices.Count() == 1)
                    {
                        IdReclamation = ListChoices.FirstOrDefault().Item1;
                    }
                    else
                    {
                        var chois = MessageBoxService.Current.ShowMessageBoxWhithChoices($"Plusieures Réclamations détectées pour cette ligne de commande, merci de choisir la reclamation concernée :", ListChoices);
                        // A cancelled choice leaves IdReclamation null, so nothing more happens
                        // and no message is shown.
                        if (chois.Item1)
                        {
                            IdReclamation = chois.Item2;
                        }
                    }

                    if (IdReclamation.HasValue)
                    {
                        // The chosen reclamation is loaded once and becomes the header passed to
                        // the edit view model.
                        var recla = await DataAccessService.Current.ReclamationDataStore.GetViewItemAsync(IdReclamation);

                        // Line building per row follows ReclamationAsync, including its repeat
                        // check and fallbacks. Only the invoice choice labels differ.
                        await this.SelectedItems?.ForEachAsync(async x =>
                        {
                            Vue_Reclamation_Contenu_List toAddContent = new Vue_Reclamation_Contenu_List()
                            {
                                Detail_Commande_Client = x.Detail_Commande_Client
                            };

                            //Info client
                            var det_client = await DataAccessService.Current.Detail_Commande_ClientDataStore.GetViewItemAsync(toAddContent.Detail_Commande_Client);

                            toAddContent.Commande_Client = det_client?.Commande_Client;

                            //Info fournisseur
                            toAddContent.Detail_Commande_Fournisseur = x.Detail_Commande_Fournisseur;

                            var det_fournisseur = await DataAccessService.Current.Detail_Commande_FournisseurDataStore.GetViewItemAsync(toAddContent.Detail_Commande_Fournisseur);

                            toAddContent.Commande_Fournisseur = det_fournisseur?.Commande_Fournisseur;


                            var factures = await DataAccessService.Current.Detail_Commande_ClientDataStore.GetDetail_Facture_ClientAsync(toAddContent.Detail_Commande_Client ?? 0);

                            if (factures?.Count() > 1)
                            {
                                List<Tuple<long, string>> ListChoicesfacture = new List<Tuple<long, string>>();
                                foreach (var f in factures)
                                {
                                    // Each invoice header is loaded to label the choice with its
                                    // number, client and date. A null invoice line is sent as 0,
                                    // and a missing header leaves empty text parts. "dd/MM/yyy"
                                    // pads the year to at least three digits, so a four-digit year
                                    // prints in full.
                                    var fac = await DataAccessService.Current.Facture_ClientDataStore.GetViewItemAsync(f?.Facture_Client ?? 0);
                                    ListChoicesfacture.Add(new Tuple<long, string>(f.Identifiant, fac?.Numero + " Client : " + fac?.MappedInformation_Client + " Date : " + fac?.Date_Facture.ToString("dd/MM/yyy")));
                                }

                                var choixfacture = MessageBoxService.Current.ShowMessageBoxWhithChoices($"Plusieures factures détectées pour cette ligne de commande, merci de choisir la facture concernée :", ListChoicesfacture);
                                // Item2 holds the confirmed invoice line Identifiant.
                                if (choixfacture.Item1)
                                {
                                    var factureChoisie = factures.FirstOrDefault(dfc => dfc.Identifiant == choixfacture.Item2);
                                    toAddContent.Detail_Facture_Client = factureChoisie?.Identifiant;
                                    toAddContent.Facture_Client = factureChoisie?.Facture_Client;
                                }
                                else
                                {
                                    // On cancel the highest Identifiant is used.
                                    toAddContent.Detail_Facture_Client = factures?.OrderBy(dfc => dfc.Identifiant)?.LastOrDefault()?.Identifiant;
                                    toAddContent.Facture_Client = factures?.OrderBy(dfc => dfc.Identifiant)?.LastOrDefault()?.Facture_Client;
                                }
                            }
                            else
                            {
                                // Zero or one invoice line: the highest Identifiant, or null, as
                                // in ReclamationAsync.
                                toAddContent.Detail_Facture_Client = factures?.OrderBy(dfc => dfc.Identifiant)?.LastOrDefault()?.Identifiant;
                                toAddContent.Facture_Client = factures?.OrderBy(dfc => dfc.Identifiant)?.LastOrDefault()?.Facture_Client;
                            }

                            var facturesf = await DataAccessService.Current.Detail_Commande_FournisseurDataStore.GetDetail_Facture_FournisseurAsync(toAddContent.Detail_Commande_Fournisseur ?? 0);


                            // The supplier invoice line is always the one with the highest
                            // Identifiant.
                            toAddContent.Detail_Facture_Fournisseur = facturesf?.OrderBy(dfc => dfc.Identifiant)?.LastOrDefault()?.Identifiant;
                            toAddContent.Facture_Fournisseur = facturesf?.OrderBy(dfc => dfc.Identifiant)?.LastOrDefault()?.Facture_Fournisseur;


                            //Info transporteur

                            var ordres = await DataAccessService.Current.Commande_ClientDataStore.GetOrdre_Transport_ContenusAsync(toAddContent.Commande_Client ?? 0);
                            var ordresf = await DataAccessService.Current.Commande_FournisseurDataStore.GetOrdre_Transport_ContenusAsync(toAddContent.Commande_Fournisseur ?? 0);

                            // Client-side transport content first, supplier side second.
                            toAddContent.Ordre_Transport_Contenu = ordres?.FirstOrDefault()?.Identifiant ?? ordresf?.FirstOrDefault()?.Identifiant;
                            toAddContent.Ordre_Transport = ordres?.FirstOrDefault()?.Ordre_Transport ?? ordresf?.FirstOrDefault()?.Ordre_Transport;

                            toAddContent.Lot_DDM = x.dluo;
                            toAddContent.Lot_Numero = x.Lot;

                            //Info article
                            toAddContent.Article = det_client?.Article ?? det_fournisseur?.Article ?? (await DataAccessService.Current.ArticleDataStore.GetItemWithCode_ArticleAsync(x.Code_Article))?.Identifiant;

                            // Same repeat rule: client order line plus lot, else supplier order
                            // line plus lot, else always added.
                            if (toAddContent.Detail_Commande_Client != null)
                            {
                                if (!contenus.Where(cs => cs.Detail_Commande_Client == toAddContent.Detail_Commande_Client && cs.Lot_Numero == toAddContent.Lot_Numero).Any())
                                {
                                    contenus.Add(toAddContent);
                                }
                            }
                            else if (toAddContent.Detail_Commande_Fournisseur != null)
                            {
                                if (!contenus.Where(cs => cs.Detail_Commande_Fournisseur == toAddContent.Detail_Commande_Fournisseur && cs.Lot_Numero == toAddContent.Lot_Numero).Any())
                                {
                                    contenus.Add(toAddContent);
                                }
                            }
                            else
                            {
                                contenus.Add(toAddContent);
                            }



                            // Info client
                            var commande_Client = await DataAccessService.Current.Commande_ClientDataStore.GetViewItemAsync(toAddContent.Commande_Client);

                            // Client is recorded only when the order header carries one.
                            if (commande_Client != null)
                            {
                                if (commande_Client.Client != null)
                                {
                                    if (!clients.Contains(commande_Client.Client.Value))
                                        clients.Add(commande_Client.Client.Value);
                                    toAddContent.Client = commande_Client.Client.Value;
                                }
                            }


                            // Info fournisseur
                            var comfournisser = await DataAccessService.Current.Commande_FournisseurDataStore.GetViewItemAsync(toAddContent.Commande_Fournisseur);

                            // The supplier is recorded once per distinct id.
                            if (comfournisser != null)
                            {
                                if (!fournisseurs.Contains(comfournisser.Fournisseur))
                                    fournisseurs.Add(comfournisser.Fournisseur);
                                toAddContent.Fournisseur = comfournisser.Fournisseur;
                            }

                            // Info Transporteur
                            var ordretra = await DataAccessService.Current.Ordre_TransportDataStore.GetViewItemAsync(toAddContent.Ordre_Transport);
                            // The transport order's carrier comes first. Otherwise the container
                            // transitaires are used, and the last one stays on the line.
                            if (ordretra != null)
                            {
                                if (!transporteurs.Contains(ordretra.Transporteur))
                                    transporteurs.Add(ordretra.Transporteur);

                                toAddContent.Transporteur = ordretra.Transporteur;
                            }
                            else
                            {
                                var conteneur = (await DataAccessService.Current.Commande_FournisseurDataStore.GetConteneurAsync(toAddContent.Commande_Fournisseur)).Where(y => y.Transitaire.HasValue);
                                foreach (var cont in conteneur)
                                {
                                    if (!transporteurs.Contains(cont.Transitaire.Value))
                                        transporteurs.Add(cont.Transitaire.Value);
                                    toAddContent.Transporteur = cont.Transitaire.Value;
                                }
                            }

                            // Prix
                            var detCli = await DataAccessService.Current.Detail_Commande_ClientDataStore.GetViewItemAsync(toAddContent.Detail_Commande_Client);
                            // Client unit price is copied only when the client order line is
                            // found.
                            if (detCli != null)
                                toAddContent.Prix_Reclame = detCli?.Prix_Unitaire ?? 0;

                            var detFourn = await DataAccessService.Current.Detail_Commande_FournisseurDataStore.GetViewItemAsync(toAddContent.Detail_Commande_Fournisseur);
                            var detFactFourn = await DataAccessService.Current.Detail_Facture_FournisseurDataStore.GetItemWithDetailCommandeFournisseurAsync(detFourn?.Identifiant ?? 0);
                            // Supplier price prefers the invoice line, then the order line, then
                            // 0.
                            if (detFourn != null)
                                toAddContent.Prix_Reclame_Fournisseur = detFactFourn?.Prix_Unitaire ?? detFourn?.Prix_Unitaire ?? 0;
                        });

                        // The loaded reclamation and the newly built lines are opened together in
                        // the edit view model.
                        var item = new ReclamationEditItemViewModel(recla, contenus, null);

                        await new LazyViewModel<ReclamationEditItemViewModel>(() => item).AutoNavigateAsync();
                    }
                }
                else
                {
                    // Shown only when no selected row produced any candidate.
                    MessageBoxService.Current.ShowMessageBoxInformation($"Aucune Réclamation ne correspond à cette commande client ou fournisseur.", true);
                }
            }
            catch (Exception)
            {
                // ignore
            }
            finally
            {
                // Cleared on every path, including cancel and exceptions.
                IsLoading = false;
            }
        }

        /// <summary>
        /// Copies x into dateLivraisonFin only when the end bound is empty and x has a value, so a
        /// start date can also fill an empty end. An end already set is never overwritten.
        /// </summary>
        void VerifDateLivraisonFin(DateTime? x)
        {
            if (!dateLivraisonFin.HasValue && x.HasValue)
            {
                dateLivraisonFin = x;
            }
        }

        /// <summary>
        /// Mirror of VerifDateLivraisonFin: fills an empty start bound from x and never replaces a
        /// start already set.
        /// </summary>
        void VerifDateLivraisonDebut(DateTime? x)
        {
            if (!dateLivraisonDebut.HasValue && x.HasValue)
            {
                dateLivraisonDebut = x;
            }
        }
    }
}
