/*
 * Checks the quality and staff routes: the complaints list without archived complaints, deleting
 * from the analyses page, chat messages and attached files read back by ticket, the ADV indicator
 * window's filter, and the leave form's comment rule. Reclamations and Analyses derive from the
 * real pages, drop their WPF parts, and expose the protected fetch and delete to the tests. The
 * chat and file tests add a second record under the same id but keyed on the order property, so
 * the queries are shown to select by the ticket property alone.
 */
using SelvoFen.App.Constants;
using SelvoFen.App.Rise.Mvvm;
using SelvoFen.App.Rise.Mvvm.ViewModels;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Qualite;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Tests;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace SelvoFen.Mvvm.Tests
{
    // The complaints page as the shell builds it, but for its right-click menu and legend (WPF
    // types); its list is read as the page asks for it.
    public class Reclamations : ReclamationPageViewModel
    {
        /// <summary>
        /// Emptied so that no WPF menu is built.
        /// </summary>
        protected override void InitializeContextMenu() { }
        public override void SetLegende() { }
        /// <summary>
        /// Exposes the page's protected fetch, called here with no cancellation.
        /// </summary>
        public Task<IEnumerable<Vue_Reclamation_List>> ListAsync() => GetAllItemsAsync(CancellationToken.None);
    }

    public class Analyses : AnalysesPageViewModel
    {
        protected override void InitializeContextMenu() { }
        /// <summary>
        /// Returns DeleteAsync's nullable result as it is; the test checks the store instead.
        /// </summary>
        public Task<bool?> Delete(Vue_Analyse_List x) => DeleteAsync(x);
    }

    [Collection(BackendFixture.Collection)]
    public class QualityAndStaffRoutesTests
    {
        /// <summary>
        /// Points ApiRest at the fixture before each test.
        /// </summary>
        public QualityAndStaffRoutesTests(BackendFixture b) { ApiRest.ChangeAdress(b.Address); ApiRest.ChangePort(b.Port); }

        [Fact]
        public async Task TheComplaintsPage_ListsTheOpenComplaints_AndWithAllTheArchivedOnesToo()
        {
            var data = DataAccessService.Current;
            // Clos marks this complaint as archived; the second complaint is left open.
            var archived = (await data.ReclamationDataStore.AddEntityAsync(new Reclamation { Numero = "R25-A", Date_Reclamation = new DateTime(2026, 2, 3), Clos = true })).Item2;
            var open = (await data.ReclamationDataStore.AddEntityAsync(new Reclamation { Numero = "R25-O", Date_Reclamation = new DateTime(2026, 2, 3) })).Item2;

            // Only Value is read, so no load command runs; the list comes from ListAsync.
            var page = new LazyViewModel<Reclamations>(() => new Reclamations()).Value;
            var list = await page.ListAsync();
            Assert.Contains(list, r => r.Identifiant == open);
            Assert.DoesNotContain(list, r => r.Identifiant == archived);

            // All ticked: the page's call asks for the archived ones too.
            Assert.Contains(await data.ReclamationDataStore.GetReclamationsArchiveesAsync(true), r => r.Identifiant == archived);
        }

        [Fact]
        public async Task TheAnalysesPage_DeletesTheAnalysis()
        {
            var data = DataAccessService.Current;
            // One analysis to delete.
            var id = (await data.AnalyseDataStore.AddEntityAsync(new Analyse { Libelle = "Histamine" })).Item2;

            // The page deletes the view row, the kind of row its list holds, which is read here by
            // the new id.
            await new Analyses().Delete(await data.AnalyseDataStore.GetViewItemAsync(id));
            // Reads the view list again from the store, so the check sees the back end's state
            // after the delete.
            Assert.DoesNotContain(await data.AnalyseDataStore.GetViewItemsAsync(), a => a.Identifiant == id);
        }

        [Fact]
        public async Task AMessageAddedToATicketsChat_IsReadBackThroughTheTicketsChat_WithItsWriter()
        {
            var data = DataAccessService.Current;
            var salarie = (await data.SalarieDataStore.AddEntityAsync(new Salarie { Prenom = "Léa", Nom = "Marchal" })).Item2;
            // The user is linked to an employee, so the chat can map the writer's first name and
            // surname.
            var user = (await data.UtilisateurDataStore.AddEntityAsync(new Utilisateur { Login = "lmarchal25", Salarie = salarie })).Item2;
            var ticket = (await data.TicketDataStore.AddEntityAsync(new Ticket { Sujet = "Fiche technique" })).Item2;
            // As a form saves its chat: the message keyed to its record's property (here the
            // ticket's); one of an order of the same id is no message of the ticket.
            await data.CHATDataStore.AddEntityAsync(new CHAT { Ticket = ticket, Message = "Demande faite au fournisseur", Salarie_Saisie = user, Date_Saisie = DateTime.Now });
            // Reuses the ticket's id as an order id on the Commande property; this message must
            // not come back for the ticket.
            await data.CHATDataStore.AddEntityAsync(new CHAT { Commande = ticket, Message = "Commande envoyée", Salarie_Saisie = user, Date_Saisie = DateTime.Now });

            // Single fails if the order's message is listed too.
            var chat = Assert.Single(await data.CHATDataStore.GetChatsOfTicketAsync(ticket));

            // The writer is mapped as first name, a space, then surname.
            Assert.Equal(("Demande faite au fournisseur", "Léa Marchal"), (chat.Message, chat.MappedInformation_Salarie_Saisie));
        }

        [Fact]
        public async Task AFileAttachedToATicket_IsListedByTheTicketsFiles_AndItsContentReadWhenOpened()
        {
            var data = DataAccessService.Current;
            var ticket = (await data.TicketDataStore.AddEntityAsync(new Ticket { Sujet = "Certificat" })).Item2;
            // Five bytes of content; only their round trip is checked.
            var contenu = new byte[] { 37, 80, 68, 70, 25 };
            // As a form saves its attached files: each keyed to its record's property.
            var file = (await data.FILE_LAPSDataStore.AddEntityAsync(new FILE_LAPS { Ticket = ticket, Nom_Fichier = "certificat.pdf", Contenu = contenu })).Item2;
            // Same content and the same id, but keyed on Commande, so only the Ticket key tells
            // the two files apart.
            await data.FILE_LAPSDataStore.AddEntityAsync(new FILE_LAPS { Commande = ticket, Nom_Fichier = "commande.pdf", Contenu = contenu });

            var listed = Assert.Single(await data.FILE_LAPSDataStore.GetFILE_LAPSsOfTicketAsync(ticket));

            // Listed without its content, which the form reads by the file's id when it is opened.
            Assert.Equal((file, "certificat.pdf", (byte[])null), (listed.Identifiant, listed.Nom_Fichier, listed.Contenu));
            // Assert.Equal compares the two arrays element by element.
            Assert.Equal(contenu, await data.FILE_LAPSDataStore.GetContentAsync(listed.Identifiant));
        }

        [Fact]
        public async Task TheAdvRhdIndicatorWindow_ListsTheComplaintsChargedToSalesAdministrationOfRhdClients_FromItsDate()
        {
            var data = DataAccessService.Current;
            var day = new DateTime(2031, 5, 12);
            // An RHD sector and an industry sector, with one client in each below.
            var rhd = (await data.SecteurDataStore.AddEntityAsync(new Secteur { Libelle = "RHD 25", IsRHD = true })).Item2;
            var industrie = (await data.SecteurDataStore.AddEntityAsync(new Secteur { Libelle = "Industrie 25", IsIndustrie = true })).Item2;
            var restaurant = (await data.ClientDataStore.AddEntityAsync(new Client { Raison_Sociale = "Restaurant 25", Secteur = rhd })).Item2;
            var usine = (await data.ClientDataStore.AddEntityAsync(new Client { Raison_Sociale = "Usine 25", Secteur = industrie })).Item2;
            // Every complaint gets the same origin and ADV charge flags, so only the client's
            // sector and the date vary.
            Reclamation Adv(string numero, long client, DateTime date) => new Reclamation { Numero = numero, Client = client, Date_Reclamation = date, Origine = true, Imputation_SELLEVIO_ADV = true };
            await data.ReclamationDataStore.AddEntityAsync(Adv("R25-RHD", restaurant, day));
            await data.ReclamationDataStore.AddEntityAsync(Adv("R25-INDUS", usine, day));
            // One day before the window's date.
            await data.ReclamationDataStore.AddEntityAsync(Adv("R25-AVANT", restaurant, day.AddDays(-1)));

            // The window is built from a date and an int, here 0, passed as given.
            var window = new ShowDetailIndicateurADVViewModel(new Tuple<DateTime, int>(day, 0));

            // Narrowed to R25- numbers because the shared back end can hold other complaints. Only
            // the RHD client's complaint dated on the day is expected, with its client name
            // mapped.
            Assert.Equal(new[] { ("R25-RHD", "Restaurant 25") }, window.List.Where(r => r.Numero.StartsWith("R25-")).Select(r => (r.Numero, r.MappedInformation_Client)));
        }

        [Fact]
        public async Task ALeaveRefusedWithAnEmptyComment_FailsTheCommentRule_AndOneApprovedPasses()
        {
            // Keeps any user already connected by another test; otherwise it sets one with a
            // matricule.
            ShellViewModel.Current.ConnectedUser ??= new Utilisateur { Matricule = "U042" };
            var form = new CongeEditItemViewModel();
            // Waits for the form's load so the values set below come after it.
            await form.WaitUntilEndOfLoadingAsync(false);
            // The same empty comment is used for both decisions.
            form.Commentaire_Valide.Value = string.Empty;

            form.Valide.Value = false;
            // Refused with an empty comment: the rule fails.
            Assert.Equal(Verifications.KO, await form.Commentaire_Valide.GoTestYourselfAsync());
            form.Valide.Value = true;
            // Approved with the same empty comment: the rule passes, so it depends on Valide.
            Assert.Equal(Verifications.OK, await form.Commentaire_Valide.GoTestYourselfAsync());
        }
    }
}
