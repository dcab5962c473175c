// Stand-in for the product's REST server (not in the first commit): the special routes of the
// quality pages and windows (complaints, their indicators, improvement actions, provider
// evaluations, sanitary and regulatory watch), of HR and users (employees, salaries, leaves,
// printers, calendars), of the tickets' warnings, of a company's credit report requests, of every
// form's chat and attached files, and of the lists and checks the forms read of a record (its
// addresses, reminders, date rule, campaign reservation...), each computed from the stores.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace Backend
{
    public static partial class Program
    {
        private static void MapQualityAndStaffRoutes(RouteGroupBuilder api, Stores stores)
        {
            // CHATDataStoreCloud.GetChatsOf{Type}Async (the chat of every form, 45 methods): the CHAT
            // records whose property named after the type (CHAT.Ticket, CHAT.Commande...) holds the
            // id, as Vue_CHAT_List: the writer (Salarie_Saisie, the user) named and pictured as the
            // forms do, by his employee's first and last name and Fichier_Photo.
            api.MapGet("/CHATs/Of/{type}/{id:long}", (string type, long id) =>
                JsonText(new JsonArray(stores.Get("CHATs").Where(c => Store.LongOf(c, type) == id).Select(c =>
                {
                    if (QualityUserName(stores, Store.LongOf(c, "Salarie_Saisie")) is string name)
                        c["MappedInformation_Salarie_Saisie"] = name;
                    MapQualityField(stores, c, "Fichier_Photo_Id", "Salaries", QualityEmployeeId(stores, Store.LongOf(c, "Salarie_Saisie")), "Fichier_Photo");
                    return c;
                }).ToArray<JsonNode>())));

            // ReclamationDataStoreCloud.GetReclamationsArchiveesAsync (the complaints page's list, "True"
            // or "False"): the complaints not archived (Clos false), the page's own work (closing a
            // side, overdue colours); with All ticked, the archived ones too.
            api.MapGet("/Reclamations/GetReclamationsArchivees/{all:bool}", (bool all) => ReclamationList(stores, r => all || !Holds(r, "Clos", "true")));

            // The indicator windows (ShowDetailIndicateur*ViewModel) of a start date (DateDepart): the
            // complaints from that day on charged to their side. ADV: Imputation_SELLEVIO_ADV, of a
            // client whose Secteur IsRHD or IsIndustrie, internal (Interne) when not raised by the
            // client (Origine false, as the traceability page sets it); transport: charged to the
            // carrier; supplier: charged to the supplier.
            api.MapGet("/Reclamations/ForADV_RHDIndicator/{date}", (string date) => ReclamationList(stores, r => ReclamationFrom(r, date) && ReclamationOfAdv(stores, r, "IsRHD", false)));
            api.MapGet("/Reclamations/ForADV_RHD_InterneIndicator/{date}", (string date) => ReclamationList(stores, r => ReclamationFrom(r, date) && ReclamationOfAdv(stores, r, "IsRHD", true)));
            api.MapGet("/Reclamations/ForADV_INDUSIndicator/{date}", (string date) => ReclamationList(stores, r => ReclamationFrom(r, date) && ReclamationOfAdv(stores, r, "IsIndustrie", false)));
            api.MapGet("/Reclamations/ForADV_INDUS_InterneIndicator/{date}", (string date) => ReclamationList(stores, r => ReclamationFrom(r, date) && ReclamationOfAdv(stores, r, "IsIndustrie", true)));
            api.MapGet("/Reclamations/ForTransportIndicator/{date}", (string date) => ReclamationList(stores, r => ReclamationFrom(r, date) && Holds(r, "Imputation_Transporteur", "true")));
            api.MapGet("/Reclamations/ForFournisseurIndicator/{date}", (string date) => ReclamationList(stores, r => ReclamationFrom(r, date) && Holds(r, "Imputation_Fournisseur", "true")));

            // GetReclamationsForEntrepotIndicatorAsync (the warehouse windows): the complaints from
            // that day on charged to the warehouse (Imputation_SELLEVIO_Entrepot), one
            // Vue_Indicateur_Preparateur_Details_List row per preparation (Preparation_Contenu) of
            // their lines' client order lines, with its preparer (a user) and picking date.
            api.MapGet("/Reclamations/ForEntrepotIndicator/{date}", (string date) =>
            {
                var rows = new JsonArray();
                foreach (var r in stores.Get("Reclamations").Where(r => ReclamationFrom(r, date) && Holds(r, "Imputation_SELLEVIO_Entrepot", "true")).Select(r => ReclamationView(stores, r)))
                    foreach (var ligne in stores.Get("Reclamation_Contenus").Where(c => Store.LongOf(c, "Reclamation") == Store.IdOf(r) && Store.LongOf(c, "Detail_Commande_Client") != null))
                        foreach (var preparation in stores.Get("Preparation_Contenus").Where(p => Store.LongOf(p, "Detail_Commande_Client") == Store.LongOf(ligne, "Detail_Commande_Client")))
                        {
                            var row = new JsonObject { ["Preparateur"] = QualityUserName(stores, Store.LongOf(preparation, "Preparateur")), ["Date_Preparation"] = preparation["Date_Picking"]?.DeepClone() };
                            foreach (var field in new[] { "Numero", "Date_Reclamation", "MappedInformation_Client", "MappedInformation_Categorie_Avoir", "MappedInformation_Sous_Categorie_Avoir", "Commentaire" })
                                row[field] = r[field]?.DeepClone();
                            MapQualityField(stores, row, "MappedInformation_Commande_Client", "Commande_Clients", Store.LongOf(preparation, "Commande_Client"), "Numero");
                            MapQualityField(stores, row, "MappedInformation_Code_Article", "Articles", Store.LongOf(ligne, "Article"), "Code_Article");
                            rows.Add(row);
                        }
                return JsonText(rows);
            });

            // GetReclamationsPossiblesAsync (the traceability page's "Ajouter à une Reclamation"): the
            // complaints holding a line of that client order line or of that supplier order line (0:
            // none); GetItemsOfOTAsync: the complaints of the transport order or holding a line of it.
            api.MapGet("/Reclamations/GetReclamationsPossibles/{client:long}/{fournisseur:long}", (long client, long fournisseur) =>
                ReclamationList(stores, ReclamationHolding(stores, c => (client != 0 && Store.LongOf(c, "Detail_Commande_Client") == client)
                    || (fournisseur != 0 && Store.LongOf(c, "Detail_Commande_Fournisseur") == fournisseur))));
            api.MapGet("/Reclamations/GetItemsOfOT/{ot:long}", (long ot) =>
            {
                var holding = ReclamationHolding(stores, c => Store.LongOf(c, "Ordre_Transport") == ot);
                return ReclamationList(stores, r => Store.LongOf(r, "Ordre_Transport") == ot || holding(r));
            });

            // Reclamation_ContenuDataStoreCloud.GetItemWithDetail_Commande_Client: the first complaint
            // line of that client order line, with its complaint's and order's numbers and article
            // code; none: null.
            api.MapGet("/Reclamation_Contenus/GetItemWithDetail_Commande_Client/{id:long}", (long id) =>
            {
                var ligne = stores.Get("Reclamation_Contenus").Where(c => Store.LongOf(c, "Detail_Commande_Client") == id).FirstOrDefault();
                if (ligne != null)
                {
                    MapQualityField(stores, ligne, "MappedInformation_Reclamation", "Reclamations", Store.LongOf(ligne, "Reclamation"), "Numero");
                    MapQualityField(stores, ligne, "MappedInformation_Commande_Client", "Commande_Clients", Store.LongOf(ligne, "Commande_Client"), "Numero");
                    MapQualityField(stores, ligne, "MappedInformation_Code_Article", "Articles", Store.LongOf(ligne, "Article"), "Code_Article");
                }
                return OneOrNull(ligne);
            });

            // Amelioration_ContinueDataStoreCloud.GetItemsOf{Categorie_Amelioration_Continues,
            // Evaluation_Prestataire, Evaluation_Fournisseur}Async: the improvement actions of that
            // category, provider evaluation (Entreprise_Evaluation) or supplier evaluation.
            api.MapGet("/Amelioration_Continues/GetItemsOfCategorie_Amelioration_Continues/{id:long}", (long id) =>
                JsonText(new JsonArray(stores.Get("Amelioration_Continues").Where(a => Store.LongOf(a, "Categorie_Amelioration_Continue") == id).ToArray<JsonNode>())));
            api.MapGet("/Amelioration_Continues/GetItemsOfEvaluation_Prestataire/{id:long}", (long id) =>
                JsonText(new JsonArray(stores.Get("Amelioration_Continues").Where(a => Store.LongOf(a, "Entreprise_Evaluation") == id).ToArray<JsonNode>())));
            api.MapGet("/Amelioration_Continues/GetItemsOfEvaluation_Fournisseur/{id:long}", (long id) =>
                JsonText(new JsonArray(stores.Get("Amelioration_Continues").Where(a => Store.LongOf(a, "Fournisseur_Evaluation") == id).ToArray<JsonNode>())));

            // EntrepriseDataStoreCloud.GetPrestatairesAEvaluerAsync (last year's providers, to
            // evaluate): the companies of the providers (Prestataire.Entreprise) who worked in the
            // period: a contract (Contrat_Prestataire) running in it or a visit (Visite_Prestataire) in it.
            api.MapGet("/Entreprises/GetPrestatairesAEvaluer/{debut}/{fin}", (string debut, string fin) =>
            {
                DateTime from = Day(debut), to = Day(fin);
                var actifs = stores.Get("Contrat_Prestataires").Where(c => !(DateOf(c, "Date_Debut")?.Date > to) && !(DateOf(c, "Date_Fin")?.Date < from))
                    .Concat(stores.Get("Visite_Prestataires").Where(v => DateOf(v, "Date_Visite")?.Date >= from && DateOf(v, "Date_Visite")?.Date <= to))
                    .Select(x => Store.LongOf(x, "Prestataire")).ToHashSet();
                var entreprises = stores.Get("Prestataires").Where(p => actifs.Contains(Store.IdOf(p))).Select(p => Store.LongOf(p, "Entreprise")).ToHashSet();
                return JsonText(new JsonArray(stores.Get("Entreprises").Where(e => entreprises.Contains(Store.IdOf(e))).ToArray<JsonNode>()));
            });

            // SalarieDataStoreCloud: the sales representatives (Vue_Salarie_List.Commercial); a
            // representative's sector: the Secteur most of his clients (Client.Salarie_Representant)
            // have, null when none; the employee of a mail (Email_Pro or Email), null when none.
            api.MapGet("/Salaries/GetCommerciaux", () => Salaries(stores, s => Holds(s, "Commercial", "true")));
            api.MapGet("/Salaries/GetSecteur/{id:long}", (long id) =>
            {
                var secteur = stores.Get("Clients").Where(c => Store.LongOf(c, "Salarie_Representant") == id && Store.LongOf(c, "Secteur") != null)
                    .GroupBy(c => Store.LongOf(c, "Secteur").Value).OrderByDescending(g => g.Count()).Select(g => g.Key).FirstOrDefault();
                return OneOrNull(stores.Get("Secteurs").Find(secteur));
            });
            api.MapGet("/Salaries/GetSalarieWithMail/{email}", (string email) =>
                OneOrNull(stores.Get("Salaries").Where(s => Holds(s, "Email_Pro", email) || Holds(s, "Email", email)).FirstOrDefault()));

            // Salarie_SalaireDataStoreCloud.GetItemOfSalarieWithDateAsync: the employee's salary in
            // force that day (Date_Debut on or before it, Date_Fin none or on or after it), the last
            // begun when several; none: null.
            api.MapGet("/Salarie_Salaires/Salarie/{id:long}/Date/{date}", (long id, string date) =>
            {
                var day = Day(date);
                return OneOrNull(stores.Get("Salarie_Salaires")
                    .Where(s => Store.LongOf(s, "Salarie") == id && DateOf(s, "Date_Debut")?.Date <= day && !(DateOf(s, "Date_Fin")?.Date < day))
                    .OrderBy(s => DateOf(s, "Date_Debut")).LastOrDefault());
            });

            // TicketDataStoreCloud.WarningTicketAsync: the warning mail of a stored ticket to its
            // responder (r), requesters (d) or quality (q), recorded in Impressions (no mail is sent
            // here) and answered done.
            api.MapGet("/Tickets/Warning/{id:long}/{destinataire}/{creation:bool}/{ajoutCommentaire:bool}", (long id, string destinataire, bool creation, bool ajoutCommentaire) =>
            {
                if (stores.Get("Tickets").Find(id) == null)
                    return NotFound("Tickets", id);
                stores.Get("Impressions").Add(new JsonObject
                {
                    ["Alerte"] = "Ticket",
                    ["Ticket"] = id,
                    ["Destinataire"] = destinataire,
                    ["Creation"] = creation,
                    ["Ajout_Commentaire"] = ajoutCommentaire,
                    ["Date"] = DateTime.Now,
                });
                return Results.Json(true);
            });

            // UtilisateurDataStoreCloud.GetPrintersAvailable: the printers the stores name (the
            // users' label, pallet and delivery note printers); GetCalendars: the calendars they name
            // (the synchronised appointments' calendar_id, the employees' Calendar_Id), as (id, id)
            // pairs: no calendar name is stored.
            api.MapGet("/Utilisateurs/PrintersAvailable", () =>
                Results.Json(stores.Get("Utilisateurs").Where(u => true)
                    .SelectMany(u => new[] { "EtiquettePrinterName", "PreparationPalettePrinterName", "PreparationBonLivraisonPrinterName" }.Select(p => Text(u[p])))
                    .Where(p => !string.IsNullOrEmpty(p)).Distinct().ToList()));
            api.MapGet("/Utilisateurs/GetCalendars", () =>
                JsonText(new JsonArray(stores.Get("APPOINTMENT_LAPS").Where(a => true).Select(a => Text(a["calendar_id"]))
                    .Concat(stores.Get("Salaries").Where(s => true).Select(s => Text(s["Calendar_Id"])))
                    .Where(c => !string.IsNullOrEmpty(c)).Distinct().Select(c => new JsonObject { ["Item1"] = c, ["Item2"] = c }).ToArray<JsonNode>())));

            // Veille_Sanitaire_FournisseurDataStoreCloud.GetItemsOfVeilleAsync and
            // Veille_Reglementaire_FournisseurDataStoreCloud's: the suppliers of that sanitary or
            // regulatory watch; creditsafe_requestDataStoreCloud.GetLastOfEntreprise: the company's
            // latest credit report request (date_request), null when none.
            api.MapGet("/Veille_Sanitaire_Fournisseurs/Veille/{id:long}", (long id) =>
                JsonText(new JsonArray(stores.Get("Veille_Sanitaire_Fournisseurs").Where(v => Store.LongOf(v, "Veille_Sanitaire") == id).ToArray<JsonNode>())));
            api.MapGet("/Veille_Reglementaire_Fournisseurs/Veille/{id:long}", (long id) =>
                JsonText(new JsonArray(stores.Get("Veille_Reglementaire_Fournisseurs").Where(v => Store.LongOf(v, "Veille_Reglementaire") == id).ToArray<JsonNode>())));
            api.MapGet("/creditsafe_requests/LastOfEntreprise/{id:long}", (long id) =>
                OneOrNull(stores.Get("creditsafe_requests").Where(c => Store.LongOf(c, "entreprise") == id).OrderBy(c => DateOf(c, "date_request")).LastOrDefault()));

            MapQualityAndStaffRecordRoutes(api, stores);
        }

        /// <summary>
        /// The routes of the forms' attached files and of the lists and checks the forms, pages and
        /// windows read of a record (its addresses, leaves, reminders, date rule...).
        /// </summary>
        private static void MapQualityAndStaffRecordRoutes(RouteGroupBuilder api, Stores stores)
        {
            // FILE_LAPSDataStoreCloud.GetFILE_LAPSsOf{Type}Async (the attached files of every form,
            // 31 methods): the FILE_LAPS records whose property named after the type holds the id, as
            // Vue_FILE_LAPS_List: without their content (the forms read it through GetContent when a
            // file is opened) and with the writer named as in the chats. GetContent: that content.
            api.MapGet("/FILE_LAPSs/Of/{type}/{id:long}", (string type, long id) =>
                JsonText(new JsonArray(stores.Get("FILE_LAPSs").Where(f => Store.LongOf(f, type) == id).Select(f =>
                {
                    f.Remove("Contenu");
                    if (QualityUserName(stores, Store.LongOf(f, "Salarie_Saisie")) is string name)
                        f["MappedInformation_Salarie_Saisie"] = name;
                    return f;
                }).ToArray<JsonNode>())));
            api.MapGet("/FILE_LAPSs/GetContent/{id:long}", (long id) => stores.Get("FILE_LAPSs").Find(id) is JsonObject file
                ? Results.Text(file["Contenu"]?.ToJsonString() ?? "null", "application/json") : NotFound("FILE_LAPSs", id));

            // Adresse_EntrepriseDataStoreCloud.GetItemsOfEntrepriseAsync: the company's addresses as
            // Vue_Adresse_Entreprise_List, with their type's label and default uses (Type_Adresse's
            // Default_For_*, by which the order and article forms pick the delivery or billing one)
            // and their country's label.
            api.MapGet("/Adresse_Entreprises/Entreprise/{id:long}", (long id) =>
                JsonText(new JsonArray(stores.Get("Adresse_Entreprises").Where(a => Store.LongOf(a, "Entreprise") == id).Select(a =>
                {
                    var type = stores.Get("Type_Adresses").Find(Store.LongOf(a, "Type_Adresse") ?? 0);
                    foreach (var usage in new[] { "Courrier", "Facture", "Livraison", "OT" })
                        a["MappedInformation_Default_For_" + usage] = type != null && Holds(type, "Default_For_" + usage, "true");
                    MapQualityField(stores, a, "MappedInformation_Type_Adresse", "Type_Adresses", Store.LongOf(a, "Type_Adresse"), "Libelle");
                    MapQualityField(stores, a, "MappedInformation_Pays", "Pays", Store.LongOf(a, "Pays"), "Libelle");
                    return a;
                }).ToArray<JsonNode>())));

            // AvoirDataStoreCloud.GetItemsOfCategorie_AvoirsAsync (counted before a credit note
            // category is deleted): the credit notes of that category, the clients' and the
            // suppliers' (the client writes its Avoirs only as Avoir_Client and Avoir_Fournisseur).
            api.MapGet("/Avoirs/GetItemsOfCategorie_Avoirs/{id:long}", (long id) =>
                JsonText(new JsonArray(new[] { "Avoir_Clients", "Avoir_Fournisseurs" }
                    .SelectMany(res => stores.Get(res).Where(a => Store.LongOf(a, "Categorie_Avoir") == id)).ToArray<JsonNode>())));

            // Bulletin_AnalyseDataStoreCloud.GetBulletin_Analyse_WithDetailAsync (the order form makes
            // one for each line asking for it that has none): the first analysis bulletin of that
            // client order line, null when none.
            api.MapGet("/Bulletin_Analyses/Detail_Commande_Client/{id:long}", (long id) =>
                OneOrNull(stores.Get("Bulletin_Analyses").Where(b => Store.LongOf(b, "Detail_Commande_Client") == id).FirstOrDefault()));

            // CongeDataStoreCloud.GetCalendrierWithSalariesAsync (the leave calendar page): the leaves
            // of the employees listed ("1,2"; "0": none) as Calendrier_Conge rows: idConge, the
            // employee's name and the leave type's label.
            api.MapGet("/Conges/Calendrier/Salaries/{ids}", (string ids) =>
            {
                var salaries = QualityIds(ids);
                return JsonText(new JsonArray(stores.Get("Conges").Where(c => salaries.Contains(Store.LongOf(c, "Salarie") ?? 0)).Select(c =>
                {
                    c["idConge"] = Store.IdOf(c);
                    c["MappedInformation_Salarie"] = QualityEmployeeName(stores, Store.LongOf(c, "Salarie"));
                    MapQualityField(stores, c, "MappedInformation_Type_Conge", "Type_Conges", Store.LongOf(c, "Type_Conge"), "Libelle");
                    return c;
                }).ToArray<JsonNode>()));
            });

            // Contrat_DateDataStoreCloud.GetContrat_DateWithArticleClient (the preparation window's
            // minimum shelf life): the date rule linked to both the article (Contrat_Date_Articles)
            // and the client (Contrat_Date_Clients), the first stored when several; none: null.
            api.MapGet("/Contrat_Dates/GetContrat_DateWithArticleClient/Article/{article:long}/Client/{client:long}", (long article, long client) =>
            {
                var ofArticle = stores.Get("Contrat_Date_Articles").Where(l => Store.LongOf(l, "Article") == article).Select(l => Store.LongOf(l, "Contrat_Date")).ToHashSet();
                var ofBoth = stores.Get("Contrat_Date_Clients").Where(l => Store.LongOf(l, "Client") == client && ofArticle.Contains(Store.LongOf(l, "Contrat_Date")))
                    .Select(l => Store.LongOf(l, "Contrat_Date")).ToHashSet();
                return OneOrNull(stores.Get("Contrat_Dates").Where(c => ofBoth.Contains(Store.IdOf(c))).FirstOrDefault());
            });

            // Date_Blocage_Factures_AchatDataStoreCloud.GetAutorisationFacturationAsync (asked before
            // an invoice or credit note is made: "Facturation bloquée par la comptabilité, merci de
            // réessayer plus tard"): the flag accounting last set through UpdateAutorisationFacturation
            // (recorded in the store); invoicing is allowed while none was set.
            api.MapGet("/Date_Blocage_Factures_Achats/UpdateAutorisationFacturation/{autorisation:bool}", (bool autorisation) =>
            {
                stores.Get("Date_Blocage_Factures_Achats").Add(new JsonObject { ["Autorisation_Facturation"] = autorisation, ["Date"] = DateTime.Now });
                return Results.Json(true);
            });
            api.MapGet("/Date_Blocage_Factures_Achats/GetAutorisationFacturation", () =>
                Results.Json(stores.Get("Date_Blocage_Factures_Achats").Where(d => d["Autorisation_Facturation"] != null).LastOrDefault() is not JsonObject last
                    || Holds(last, "Autorisation_Facturation", "true")));

            // FiliereDataStoreCloud.GetFilieresMinifierFromIdentifiants (a group's Liste_Filiere, read
            // by the preparation window): the filieres listed ("1,3").
            api.MapGet("/Filieres/FromIdentifiants/{ids}", (string ids) =>
            {
                var filieres = QualityIds(ids);
                return JsonText(new JsonArray(stores.Get("Filieres").Where(f => filieres.Contains(Store.IdOf(f))).ToArray<JsonNode>()));
            });

            // Objectif_CommerciauxDataStoreCloud.GetItemsOfSalarieAndSecteurAsync (the sales
            // dashboard's targets): the year's objectives of the representative and sector given
            // (0: any).
            api.MapGet("/Objectif_Commerciauxs/OfSalarieAndSecteur/{salarie:long}/{secteur:long}/{annee:int}", (long salarie, long secteur, int annee) =>
                JsonText(new JsonArray(stores.Get("Objectif_Commerciauxs")
                    .Where(o => Store.LongOf(o, "Annee") == annee && Of(o, "Salarie", salarie) && Of(o, "Secteur", secteur)).ToArray<JsonNode>())));

            // RelanceDataStoreCloud.GetItemsOfFacturesAsync (the invoices' reminder window): the
            // reminders linked (Relance_Facture_Clients) to any of the invoices listed ("12,15"), with
            // the numbers of their invoices and their writer's name.
            api.MapGet("/Relances/GetItemsOfFactures/{ids}", (string ids) =>
            {
                var factures = QualityIds(ids);
                var liens = stores.Get("Relance_Facture_Clients").Where(l => true);
                var relances = liens.Where(l => factures.Contains(Store.LongOf(l, "Facture_Client") ?? 0)).Select(l => Store.LongOf(l, "Relance")).ToHashSet();
                return JsonText(new JsonArray(stores.Get("Relances").Where(r => relances.Contains(Store.IdOf(r))).Select(r =>
                {
                    r["MappedInformation_Factures"] = string.Join(", ", liens.Where(l => Store.LongOf(l, "Relance") == Store.IdOf(r))
                        .Select(l => Text(stores.Get("Facture_Clients").Find(Store.LongOf(l, "Facture_Client") ?? 0)?["Numero"])).Where(n => n != null));
                    if (QualityUserName(stores, Store.LongOf(r, "Salarie_Saisie")) is string name)
                        r["MappedInformation_Salarie_Saisie"] = name;
                    return r;
                }).ToArray<JsonNode>()));
            });

            // Reservation_CampagneDataStoreCloud.GetReservationWithArticleClientDate (an order line's
            // quantity checked against the campaign's Solde): the client's reservation of the article
            // in force that day (Date_Debut..Date_Fin, the latest begun when several); none: null.
            api.MapGet("/Reservation_Campagnes/Article/{article:long}/Client/{client:long}/Date/{date}", (long article, long client, string date) =>
                OneOrNull(PrixEnVigueur(stores.Get("Reservation_Campagnes")
                    .Where(r => Store.LongOf(r, "Article") == article && Store.LongOf(r, "Client") == client), Day(date))));

            // GroupeDataStoreCloud.GetGroupeOfEntreprise (a sales contract's group, the preparation's
            // reserved pallets): the company's group (Groupe.Entreprise) in force at the date, the latest
            // begun when several are; none: null. GetGroupesOfEntreprise: all its groups.
            api.MapGet("/Groupes/{id:long}/{date}/Groupe", (long id, string date) =>
                OneOrNull(PrixEnVigueur(stores.Get("Groupes").Where(g => Store.LongOf(g, "Entreprise") == id), Day(date))));
            api.MapGet("/Groupes/{id:long}/Groupes", (long id) => LinkedRecords(stores, "Groupes", "Entreprise", id));

            // Lines named by another resource: an employee's ticket families (SalarieDataStoreCloud.
            // GetAssignation_TicketsAsync), the contacts a contact heads (ContactDataStoreCloud.GetContactsAsync,
            // EstDirigePar), a company equipment's visits (Materiel_EntrepriseDataStoreCloud.
            // GetInterventionsAsync), the tickets of a status (TicketDataStoreCloud.GetItemsOfStatut_Ticket)
            // and the internal movements of a type (Type_Mouvement_InterneDataStoreCloud.GetDetails_Mouvment_InterneAsync).
            api.MapGet("/Salaries/{id:long}/Assignation_Ticket/Familles", (long id) => LinkedRecords(stores, "Assignation_Tickets", "Salarie", id));
            api.MapGet("/Contacts/{id:long}/Contacts", (long id) => LinkedRecords(stores, "Contacts", "EstDirigePar", id));
            api.MapGet("/Materiel_Entreprises/{id:long}/Visites", (long id) => LinkedRecords(stores, "Visite_Prestataires", "Materiel_Entreprise", id));
            api.MapGet("/Tickets/{id:long}/OfStatut_Ticket", (long id) => LinkedRecords(stores, "Tickets", "Statut_Ticket", id));
            api.MapGet("/Type_Mouvement_Internes/{id:long}/Details_Mouvment_Interne", (long id) => LinkedRecords(stores, "Mouvement_Internes", "Type_Mouvement_Interne", id));

            // ReclamationDataStoreCloud.GetAvoir_ClientAsync (the complaint form lists the goods
            // returns of its credit notes holding one, Contient_Retour): the customer credit notes of
            // the complaint (Avoir_Client.Reclamation) as Vue_Avoir_Client_List (AvoirClientView).
            api.MapGet("/Reclamations/{id:long}/Avoir_Client", (long id) =>
                JsonText(new JsonArray(stores.Get("Avoir_Clients").Where(a => Store.LongOf(a, "Reclamation") == id).Select(a => AvoirClientView(stores, a)).ToArray<JsonNode>())));

            // Point_Proprete_EntrepotDataStoreCloud.WarningEntrepotAsync / GenererlesflashAsync (a
            // warehouse cleanliness check with a point not clean or a count off): the warning mail and
            // the flash notices, recorded in Impressions and answered done.
            foreach (var envoi in new[] { "WarningEntrepot", "Genererlesflash" })
                api.MapGet("/Point_Proprete_Entrepots/{id:long}/" + envoi, (long id) =>
                {
                    if (stores.Get("Point_Proprete_Entrepots").Find(id) == null)
                        return NotFound("Point_Proprete_Entrepots", id);
                    stores.Get("Impressions").Add(new JsonObject { ["Alerte"] = envoi, ["Point_Proprete_Entrepot"] = id, ["Date"] = DateTime.Now });
                    return Results.Json(true);
                });
        }

        /// <summary>
        /// The ids of a route's list ("1,2,3", as ExplodeForUrl writes it); what is no number is
        /// left out.
        /// </summary>
        private static HashSet<long> QualityIds(string ids)
        {
            return ids.Split(',').Select(i => long.TryParse(i, out var id) ? id : 0).Where(id => id != 0).ToHashSet();
        }

        /// <summary>
        /// The complaints of the predicate as Vue_Reclamation_List (ReclamationView).
        /// </summary>
        private static IResult ReclamationList(Stores stores, Func<JsonObject, bool> predicate)
        {
            return JsonText(new JsonArray(stores.Get("Reclamations").Where(predicate).Select(r => ReclamationView(stores, r)).ToArray<JsonNode>()));
        }

        /// <summary>
        /// A complaint as Vue_Reclamation_List: the stored record with the names of its client,
        /// supplier and carrier (Raison_Sociale) and the labels of its categories.
        /// </summary>
        private static JsonObject ReclamationView(Stores stores, JsonObject reclamation)
        {
            foreach (var (property, res, field) in new[] { ("Client", "Clients", "Raison_Sociale"), ("Fournisseur", "Fournisseurs", "Raison_Sociale"),
                ("Transporteur", "Transporteurs", "Raison_Sociale"), ("Categorie_Avoir", "Categorie_Avoirs", "Libelle"), ("Sous_Categorie_Avoir", "Sous_Categorie_Avoirs", "Libelle") })
                MapQualityField(stores, reclamation, "MappedInformation_" + property, res, Store.LongOf(reclamation, property), field);
            return reclamation;
        }

        /// <summary>
        /// True when the complaint is dated (Date_Reclamation) on or after the route's day.
        /// </summary>
        private static bool ReclamationFrom(JsonObject reclamation, string date)
        {
            return DateOf(reclamation, "Date_Reclamation")?.Date >= Day(date);
        }

        /// <summary>
        /// True when the complaint is charged to the sales administration, internal or not (Origine
        /// false or true), and its client's Secteur holds the flag (IsRHD, IsIndustrie).
        /// </summary>
        private static bool ReclamationOfAdv(Stores stores, JsonObject reclamation, string secteurFlag, bool interne)
        {
            var client = stores.Get("Clients").Find(Store.LongOf(reclamation, "Client") ?? 0);
            var secteur = client == null ? null : stores.Get("Secteurs").Find(Store.LongOf(client, "Secteur") ?? 0);
            return Holds(reclamation, "Imputation_SELLEVIO_ADV", "true") && Holds(reclamation, "Origine", interne ? "false" : "true")
                && secteur != null && Holds(secteur, secteurFlag, "true");
        }

        /// <summary>
        /// A test of the complaints holding a line (Reclamation_Contenu) of the predicate.
        /// </summary>
        private static Func<JsonObject, bool> ReclamationHolding(Stores stores, Func<JsonObject, bool> ligne)
        {
            var ids = stores.Get("Reclamation_Contenus").Where(ligne).Select(c => Store.LongOf(c, "Reclamation")).ToHashSet();
            return r => ids.Contains(Store.IdOf(r));
        }

        /// <summary>
        /// Sets record[key] to the field of the stored record res/id; keeps it when there is none.
        /// </summary>
        private static void MapQualityField(Stores stores, JsonObject record, string key, string res, long? id, string field)
        {
            var value = id == null ? null : stores.Get(res).Find(id.Value)?[field];
            if (value != null)
                record[key] = value.DeepClone();
        }

        /// <summary>
        /// The employee (Utilisateur.Salarie) of a user, else null.
        /// </summary>
        private static long? QualityEmployeeId(Stores stores, long? user)
        {
            var utilisateur = user == null ? null : stores.Get("Utilisateurs").Find(user.Value);
            return utilisateur == null ? null : Store.LongOf(utilisateur, "Salarie");
        }

        /// <summary>
        /// A user's name as the forms write it: his employee's first and last name, else his login;
        /// null for an unknown user.
        /// </summary>
        private static string QualityUserName(Stores stores, long? user)
        {
            return QualityEmployeeName(stores, QualityEmployeeId(stores, user))
                ?? (user == null ? null : Text(stores.Get("Utilisateurs").Find(user.Value)?["Login"]));
        }

        /// <summary>
        /// An employee's first and last name; null for an unknown employee.
        /// </summary>
        private static string QualityEmployeeName(Stores stores, long? salarie)
        {
            var record = stores.Get("Salaries").Find(salarie ?? 0);
            return record == null ? null : Text(record["Prenom"]) + " " + Text(record["Nom"]);
        }
    }
}
