/*
 * Provides the reclamation edit screen's commands and its lookup lists. There are three parties:
 * the client, the supplier (Fournisseur) and the carrier (Transporteur). Each party has an import
 * command and a send command. The import command merges contact emails picked in a contact window
 * into a semicolon-separated field. The send command saves pending edits, re-reads the reclamation
 * by its identifier, checks its flags, asks for confirmation, sends the mail and then stores the
 * matching sent flag. InitializeMoreCommands assigns every command property declared here, so
 * these properties stay null until it has run, and Initialize_0_LoadListsAsync registers the
 * loading of the lookup lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Rise.Mvvm.Extensions;
using SelvoFen.App.Rise.Mvvm.Logging;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;
using ReactiveUI;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class ReclamationEditItemViewModel : ObservableEditItemViewModel<Reclamation>
    {
        #region Facture Fournisseur

        /// <summary>
        /// Command entry point that ignores the sender and runs the bool overload with change
        /// checking switched on. Because it is async void, the command cannot await it or observe
        /// its exceptions.
        /// </summary>
        private async void GenererFactureFournisseurCommandAsync(object sender)
        {
            await GenererFactureFournisseurCommandAsync(true);
        }

        private async Task GenererFactureFournisseurCommandAsync(bool testChanges)
        {
        }

        private void InitializeGenererFactureFournisseurCommand()
        {
            // Wraps the async void handler in the command object that the view binds to.
            GenererFactureFournisseurCommand = Command.Create<object>(GenererFactureFournisseurCommandAsync, this);
        }

        #endregion

        #region Facture Transporteur

        /// <summary>
        /// Bound command for the carrier invoice, assigned by
        /// InitializeGenererFactureTransporteurCommand when InitializeMoreCommands runs.
        /// </summary>
        public ReactiveCommand<object, System.Reactive.Unit> GenererFactureTransporteurCommand { get; private set; }

        /// <summary>
        /// Like the supplier invoice entry point, it ignores the sender and always passes true, so
        /// pending edits are checked first.
        /// </summary>
        private async void GenererFactureTransporteurCommandAsync(object sender)
        {
            await GenererFactureTransporteurCommandAsync(true);
        }

        // Draft body; the working GenererFactureTransporteurCommandAsync(bool) stands in ReclamationEditItemViewModel.CarrierInvoice.cs.
        private async Task GenererFactureTransporteurCommandAsync_Ebauche(bool testChanges)
        {
        }

        private void InitializeGenererFactureTransporteurCommand()
        {
            GenererFactureTransporteurCommand = Command.Create<object>(GenererFactureTransporteurCommandAsync, this);
        }

        #endregion

        #region Mails Client

        /// <summary>
        /// Bound command that appends client contact emails to Mails_Client.
        /// </summary>
        public ReactiveCommand<object, System.Reactive.Unit> ImportMailsClientCommand { get; private set; }

        /// <summary>
        /// Opens the contact window filtered on the current client. After the window returns a
        /// positive result, it appends each selected contact's email that is not already present in
        /// Mails_Client.
        /// </summary>
        private async void ImportMailsClientCommandAsync(object sender)
        {
            // The tuple's first three slots carry a client, supplier and carrier id, and only the
            // client slot is filled here. If Client or its Value is null, the null propagation
            // makes all three ids null.
            var fenetre = Window_Displayer_Service.Current.Get<Import_MailsViewModel>(Window_Displayer_Service_Keys.Contact, new Tuple<long?, long?, long?, bool>(Client?.Value?.Identifiant, null, null, false));
            // A null window, a false result and a null result all skip the import, so only an
            // explicit true imports anything.
            if (fenetre?.Result == true)
            {
                try
                {
                    // Only the rows ticked in the window are processed, in the order the window's
                    // list gives them.
                    await fenetre.List.Where(d => d.Selected).ForEachAsync(async (contact) =>
                    {
                        // A null field is treated as empty. An address already occurring anywhere
                        // in the joined text is not appended again, so importing the same
                        // selection twice adds nothing.
                        if (!(Mails_Client.Value ?? string.Empty).Contains(contact.Item.Email))
                        {
                            if(!string.IsNullOrEmpty(Mails_Client.Value))
                            {
                                Mails_Client.Value += ";";
                            }
                            Mails_Client.Value += contact.Item.Email;
                        }
                    });
                }
                catch (Exception ex)
                {
                    // An exception is logged and not rethrown. Addresses appended before the
                    // failure stay in the field.
                    Log.ForObject(this).Error(ex).Send();
                }
            }
        }

        private void InitializeImportMailsClientCommand()
        {
            ImportMailsClientCommand = Command.Create<object>(ImportMailsClientCommandAsync, this);
        }

        #endregion

        #region SendMailClient

        /// <summary>
        /// Bound command that mails the client about this reclamation and records that the mail was
        /// sent.
        /// </summary>
        public ReactiveCommand<object, System.Reactive.Unit> SendMailClientCommand { get; private set; }

        /// <summary>
        /// The button path always passes true, so unsaved edits must be saved or resolved before
        /// any mail goes out.
        /// </summary>
        private async void SendMailClientCommandAsync(object sender)
        {
            await SendMailClientCommandAsync(true);
        }

        /// <summary>
        /// Runs these steps in order: save check, lookup by identifier, confirmed check,
        /// confirmation prompts, a tracked background task with progress, the send itself, and on
        /// success persisting IsEmailSendClient. Every early exit returns silently, without a
        /// message.
        /// </summary>
        private async Task SendMailClientCommandAsync(bool testChanges)
        {
            // When testChanges is true and TryCloseAndSaveAsync returns false, nothing is sent.
            // When testChanges is false, no save is attempted at all.
            if (testChanges && !await TryCloseAndSaveAsync())
                return;

            // The search asks the reclamation store, through its read-only view interface, for
            // rows whose Identifiant equals the current Identifiant value. If that value is null,
            // the criterion compares against null.
            var existReclamation = new Search_EntitiesViewModel<Vue_Reclamation_List>((IDataStoreOnlyRead<Reclamation, Vue_Reclamation_List>)DataAccessService.Current.ReclamationDataStore, new Tuple<Type, CompareType, object>(typeof(Reclamation),CompareType.Equal, new Tuple<string, LogiqueType, object>(nameof(Reclamation.Identifiant), LogiqueType.None, Identifiant?.Value)));
            await existReclamation.InitializeAsync();

            // Anything other than exactly one match stops the command, for example for a
            // reclamation that the store does not return.
            if (existReclamation.ListCount != 1)
            {
                return;
            }

            // A second search with the same criterion. Its single row supplies the flags and the
            // progress reporting used below.
            Search_EntitiesViewModel<Vue_Reclamation_List> reclamations = new ((IDataStoreOnlyRead<Reclamation, Vue_Reclamation_List>)DataAccessService.Current.ReclamationDataStore, new Tuple<Type, CompareType, object>(typeof(Reclamation),CompareType.Equal, new Tuple<string, LogiqueType, object>(nameof(Reclamation.Identifiant), LogiqueType.None, Identifiant?.Value)));
            await reclamations.InitializeAsync();
            if (reclamations.ListCount != 1)
                return;
            Vue_Reclamation_List reclamation = reclamations.List.ElementAt(0);

            // A confirmed reclamation is never mailed from here.
            if (reclamation.IsConfirmed)
                return;

            // IsEmailSendClient is read from the view row, so it reflects what the store held at
            // the time of the search.
            if (reclamations.List.ElementAt(0).IsEmailSendClient)
            {
                var fenetre_Confirmation_Retour = Message_Box.Message("Mail déjà envoyé au client.\nConfirmez-vous l'envoi d'un nouveau mail ?", "Confirmer l'envoi du mail au client", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Warning, System.Windows.MessageBoxResult.No);
                // Only an explicit No cancels the send. Any other result from Message_Box.Message
                // lets it go ahead.
                if (fenetre_Confirmation_Retour == System.Windows.MessageBoxResult.No)
                {
                    return;
                }
            }
            else
            {
                // This prompt appears only when the mail has not been sent yet and Mails_Client is
                // non-empty. An empty field sends without asking.
                if (!string.IsNullOrEmpty(Mails_Client.Value))
                {
                    var fenetre_Confirmation_MailClient = Message_Box.Message("Un mail est indiqué pour le client.\nVoulez-vous quand-même envoyer le mail ?", "Envoyer un mail au client", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question);
                    if (fenetre_Confirmation_MailClient == System.Windows.MessageBoxResult.No)
                    {
                        return;
                    }
                }
            }

            // Starts a tracked task for this view model with a caption and a message supplier
            // before the long work begins. The matching EndTaskAsync comes at the end of the
            // method.
            await SelvoFen.App.Services.Task_Service.Current.StartTaskAsync(this, "Traitement en cours", () => "Envoi du mail", true, false);
            // Awaits 100 ms before the progress updates start.
            await Task.Delay(100);

            // Progress step 1 is reported on the view row, and step 2 follows only when the send
            // succeeds.
            await reclamation.ProgressInitializeAsync(1, "Initialisation des données...");

            // Loads the full entity by the view row's identifier, because the mail is sent from
            // the entity and the sent flag is saved on it.
            Reclamation reclamationEntity = await DataAccessService.Current.ReclamationDataStore.GetByIdAsync(reclamation.Identifiant, false);

            // EnvoyerMailClient reports success as a bool. On false, the flag is left unchanged,
            // nothing is saved, and the error text is shown as the final progress message.
            if (await reclamationEntity.EnvoyerMailClient())
            {
                await reclamation.ProgressInitializeAsync(2, "Mise à jour des données...");

                reclamationEntity.IsEmailSendClient = true;
                // Persists the entity so that the sent flag survives. On the next send, the flag
                // triggers the already-sent warning at the top of this method.
                await DataAccessService.Current.ReclamationDataStore.AddOrUpdateItemAsync(reclamationEntity, true);

                await reclamation.ProgressEndedAsync("Mise à jour des données OK");
            }
            else
            {
                await reclamation.ProgressEndedAsync("Erreur de mise à jour des données");
            }

            // Closes the tracked task after either branch.
            await SelvoFen.App.Services.Task_Service.Current.EndTaskAsync(this, true);
        }

        private void InitializeSendMailClientCommand()
        {
            SendMailClientCommand = Command.Create<object>(SendMailClientCommandAsync, this);
        }

        #endregion

        #region Mails Fournisseur

        /// <summary>
        /// Bound command that appends supplier contact emails to Mails_Fournisseur.
        /// </summary>
        public ReactiveCommand<object, System.Reactive.Unit> ImportMailsFournisseurCommand { get; private set; }

        private async void ImportMailsFournisseurCommandAsync(object sender)
        {
            // Works like the client import, but fills only the second tuple slot, the supplier id.
            var fenetre = Window_Displayer_Service.Current.Get<Import_MailsViewModel>(Window_Displayer_Service_Keys.Contact, new Tuple<long?, long?, long?, bool>(null, Fournisseur?.Value?.Identifiant, null, false));
            if (fenetre?.Result == true)
            {
                try
                {
                    await fenetre.List.Where(d => d.Selected).ForEachAsync(async (contact) =>
                    {
                        // The same duplicate check and semicolon joining as the client import,
                        // applied to Mails_Fournisseur.
                        if (!(Mails_Fournisseur.Value ?? string.Empty).Contains(contact.Item.Email))
                        {
                            if (!string.IsNullOrEmpty(Mails_Fournisseur.Value))
                            {
                                Mails_Fournisseur.Value += ";";
                            }
                            Mails_Fournisseur.Value += contact.Item.Email;
                        }
                    });
                }
                catch (Exception ex)
                {
                    Log.ForObject(this).Error(ex).Send();
                }
            }
        }

        private void InitializeImportMailsFournisseurCommand()
        {
            ImportMailsFournisseurCommand = Command.Create<object>(ImportMailsFournisseurCommandAsync, this);
        }

        #endregion

        #region SendMailFournisseur

        /// <summary>
        /// Bound command that mails the supplier and records IsEmailSendFournisseur.
        /// </summary>
        public ReactiveCommand<object, System.Reactive.Unit> SendMailFournisseurCommand { get; private set; }

        private async void SendMailFournisseurCommandAsync(object sender)
        {
            await SendMailFournisseurCommandAsync(true);
        }

        /// <summary>
        /// Follows the same steps and early exits as SendMailClientCommandAsync. It uses
        /// IsEmailSendFournisseur, Mails_Fournisseur and EnvoyerMailFournisseur instead of the
        /// client members.
        /// </summary>
        private async Task SendMailFournisseurCommandAsync(bool testChanges)
        {
            if (testChanges && !await TryCloseAndSaveAsync())
                return;

            var existReclamation = new Search_EntitiesViewModel<Vue_Reclamation_List>((IDataStoreOnlyRead<Reclamation, Vue_Reclamation_List>)DataAccessService.Current.ReclamationDataStore, new Tuple<Type, CompareType, object>(typeof(Reclamation), CompareType.Equal, new Tuple<string, LogiqueType, object>(nameof(Reclamation.Identifiant), LogiqueType.None, Identifiant?.Value)));
            await existReclamation.InitializeAsync();

            if (existReclamation.ListCount != 1)
            {
                return;
            }

            Search_EntitiesViewModel<Vue_Reclamation_List> reclamations = new((IDataStoreOnlyRead<Reclamation, Vue_Reclamation_List>)DataAccessService.Current.ReclamationDataStore, new Tuple<Type, CompareType, object>(typeof(Reclamation), CompareType.Equal, new Tuple<string, LogiqueType, object>(nameof(Reclamation.Identifiant), LogiqueType.None, Identifiant?.Value)));
            await reclamations.InitializeAsync();
            if (reclamations.ListCount != 1)
                return;
            Vue_Reclamation_List reclamation = reclamations.List.ElementAt(0);

            if (reclamation.IsConfirmed)
                return;

            // The already-sent warning is driven by the supplier flag, independently of the client
            // and carrier flags.
            if (reclamations.List.ElementAt(0).IsEmailSendFournisseur)
            {
                var fenetre_Confirmation_Retour = Message_Box.Message("Mail déjà envoyé au fournisseur.\nConfirmez-vous l'envoi d'un nouveau mail ?", "Confirmer l'envoi du mail au fournisseur", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Warning, System.Windows.MessageBoxResult.No);
                if (fenetre_Confirmation_Retour == System.Windows.MessageBoxResult.No)
                {
                    return;
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(Mails_Fournisseur.Value))
                {
                    var fenetre_Confirmation_MailFournisseur = Message_Box.Message("Un mail est indiqué pour le fournisseur.\nVoulez-vous quand-même envoyer le mail ?", "Envoyer un mail au fournisseur", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question);
                    if (fenetre_Confirmation_MailFournisseur == System.Windows.MessageBoxResult.No)
                    {
                        return;
                    }
                }
            }

            await SelvoFen.App.Services.Task_Service.Current.StartTaskAsync(this, "Traitement en cours", () => "Envoi du mail", true, false);
            await Task.Delay(100);

            await reclamation.ProgressInitializeAsync(1, "Initialisation des données...");

            Reclamation reclamationEntity = await DataAccessService.Current.ReclamationDataStore.GetByIdAsync(reclamation.Identifiant, false);

            // Only a successful send sets and saves the supplier flag.
            if (await reclamationEntity.EnvoyerMailFournisseur())
            {
                await reclamation.ProgressInitializeAsync(2, "Mise à jour des données...");

                reclamationEntity.IsEmailSendFournisseur = true;
                await DataAccessService.Current.ReclamationDataStore.AddOrUpdateItemAsync(reclamationEntity, true);

                await reclamation.ProgressEndedAsync("Mise à jour des données OK");
            }
            else
            {
                await reclamation.ProgressEndedAsync("Erreur de mise à jour des données");
            }

            await SelvoFen.App.Services.Task_Service.Current.EndTaskAsync(this, true);
        }

        private void InitializeSendMailFournisseurCommand()
        {
            SendMailFournisseurCommand = Command.Create<object>(SendMailFournisseurCommandAsync, this);
        }

        #endregion

        #region Mails Transporteur

        /// <summary>
        /// Bound command that appends carrier contact emails to Mails_Transporteur.
        /// </summary>
        public ReactiveCommand<object, System.Reactive.Unit> ImportMailsTransporteurCommand { get; private set; }

        private async void ImportMailsTransporteurCommandAsync(object sender)
        {
            // Works like the client import, but fills only the third tuple slot, the carrier id.
            var fenetre = Window_Displayer_Service.Current.Get<Import_MailsViewModel>(Window_Displayer_Service_Keys.Contact, new Tuple<long?, long?, long?, bool>(null, null, Transporteur?.Value?.Identifiant, false));
            if (fenetre?.Result == true)
            {
                try
                {
                    await fenetre.List.Where(d => d.Selected).ForEachAsync(async (contact) =>
                    {
                        // The same duplicate check and semicolon joining, applied to
                        // Mails_Transporteur.
                        if (!(Mails_Transporteur.Value ?? string.Empty).Contains(contact.Item.Email))
                        {
                            if (!string.IsNullOrEmpty(Mails_Transporteur.Value))
                            {
                                Mails_Transporteur.Value += ";";
                            }
                            Mails_Transporteur.Value += contact.Item.Email;
                        }
                    });
                }
                catch (Exception ex)
                {
                    Log.ForObject(this).Error(ex).Send();
                }
            }
        }

        private void InitializeImportMailsTransporteurCommand()
        {
            ImportMailsTransporteurCommand = Command.Create<object>(ImportMailsTransporteurCommandAsync, this);
        }

        #endregion

        #region SendMailTransporteur

        /// <summary>
        /// Bound command that mails the carrier and records IsEmailSendTransporteur.
        /// </summary>
        public ReactiveCommand<object, System.Reactive.Unit> SendMailTransporteurCommand { get; private set; }

        private async void SendMailTransporteurCommandAsync(object sender)
        {
            await SendMailTransporteurCommandAsync(true);
        }

        /// <summary>
        /// Follows the same steps and early exits as SendMailClientCommandAsync. It uses
        /// IsEmailSendTransporteur, Mails_Transporteur and EnvoyerMailTransporteur instead of the
        /// client members.
        /// </summary>
        private async Task SendMailTransporteurCommandAsync(bool testChanges)
        {
            if (testChanges && !await TryCloseAndSaveAsync())
                return;

            var existReclamation = new Search_EntitiesViewModel<Vue_Reclamation_List>((IDataStoreOnlyRead<Reclamation, Vue_Reclamation_List>)DataAccessService.Current.ReclamationDataStore, new Tuple<Type, CompareType, object>(typeof(Reclamation),CompareType.Equal, new Tuple<string, LogiqueType, object>(nameof(Reclamation.Identifiant), LogiqueType.None, Identifiant?.Value)));
            await existReclamation.InitializeAsync();

            if (existReclamation.ListCount != 1)
            {
                return;
            }

            Search_EntitiesViewModel<Vue_Reclamation_List> reclamations = new ((IDataStoreOnlyRead<Reclamation, Vue_Reclamation_List>)DataAccessService.Current.ReclamationDataStore, new Tuple<Type, CompareType, object>(typeof(Reclamation),CompareType.Equal, new Tuple<string, LogiqueType, object>(nameof(Reclamation.Identifiant), LogiqueType.None, Identifiant?.Value)));
            await reclamations.InitializeAsync();
            if (reclamations.ListCount != 1)
                return;
            Vue_Reclamation_List reclamation = reclamations.List.ElementAt(0);

            if (reclamation.IsConfirmed)
                return;

            // The already-sent warning is driven by the carrier flag alone.
            if (reclamations.List.ElementAt(0).IsEmailSendTransporteur)
            {
                var fenetre_Confirmation_Retour = Message_Box.Message("Mail déjà envoyé au transporteur.\nConfirmez-vous l'envoi d'un nouveau mail ?", "Confirmer l'envoi du mail au transporteur", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Warning, System.Windows.MessageBoxResult.No);
                if (fenetre_Confirmation_Retour == System.Windows.MessageBoxResult.No)
                {
                    return;
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(Mails_Transporteur.Value))
                {
                    var fenetre_Confirmation_MailTransporteur = Message_Box.Message("Un mail est indiqué pour le transporteur.\nVoulez-vous quand-même envoyer le mail ?", "Envoyer un mail au transporteur", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question);
                    if (fenetre_Confirmation_MailTransporteur == System.Windows.MessageBoxResult.No)
                    {
                        return;
                    }
                }
            }

            await SelvoFen.App.Services.Task_Service.Current.StartTaskAsync(this, "Traitement en cours", () => "Envoi du mail", true, false);
            await Task.Delay(100);

            await reclamation.ProgressInitializeAsync(1, "Initialisation des données...");

            Reclamation reclamationEntity = await DataAccessService.Current.ReclamationDataStore.GetByIdAsync(reclamation.Identifiant, false);

            // Only a successful send sets and saves the carrier flag.
            if (await reclamationEntity.EnvoyerMailTransporteur())
            {
                await reclamation.ProgressInitializeAsync(2, "Mise à jour des données...");

                reclamationEntity.IsEmailSendTransporteur = true;
                await DataAccessService.Current.ReclamationDataStore.AddOrUpdateItemAsync(reclamationEntity, true);

                await reclamation.ProgressEndedAsync("Mise à jour des données OK");
            }
            else
            {
                await reclamation.ProgressEndedAsync("Erreur de mise à jour des données");
            }

            await SelvoFen.App.Services.Task_Service.Current.EndTaskAsync(this, true);
        }

        private void InitializeSendMailTransporteurCommand()
        {
            SendMailTransporteurCommand = Command.Create<object>(SendMailTransporteurCommandAsync, this);
        }

        #endregion

        /// <summary>
        /// Hook that assigns the command properties. Every command declared in this file is null
        /// until its Initialize method has been called here.
        /// </summary>
        protected override void InitializeMoreCommands()
        {
            // The base commands are set up first, and the reclamation-specific ones are added
            // after them.
            base.InitializeMoreCommands();

            InitializeRemoveReclamation_ContenuCommand();

            // Import commands come first, then the send commands, then the credit note and invoice
            // generators.
            InitializeImportMailsClientCommand();
            InitializeImportMailsFournisseurCommand();
            InitializeImportMailsTransporteurCommand();

            InitializeSendMailClientCommand();
            InitializeSendMailFournisseurCommand();
            InitializeSendMailTransporteurCommand();

            InitializeGenererAvoirClientCommand();
            InitializeGenererAvoirRetourClientCommand();
            InitializeGenererFactureClientCommand();
            InitializeGenererFactureFournisseurCommand();
            InitializeGenererFactureTransporteurCommand();
        }

        /// <summary>
        /// Registers one load task per lookup list after the base lists have been registered. Each
        /// task replaces its list with a fresh snapshot of the matching store's view items.
        /// </summary>
        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            // Each lambda is handed to AddLoadListTask rather than awaited here, so this method
            // returns once the tasks are registered.
            AddLoadListTask(async () =>
            {
                List_Client = (await DataAccessService.Current.ClientDataStore.GetViewItemsAsync()).ToList();
            });

            AddLoadListTask(async () =>
            {
                List_Transporteur = (await DataAccessService.Current.TransporteurDataStore.GetViewItemsAsync()).ToList();
            });

            AddLoadListTask(async () =>
            {
                List_Fournisseur = (await DataAccessService.Current.FournisseurDataStore.GetViewItemsAsync()).ToList();
            });

            AddLoadListTask(async () =>
            {
                List_Depot = (await DataAccessService.Current.DepotDataStore.GetViewItemsAsync()).ToList();
            });

            AddLoadListTask(async () =>
            {
                List_Ordre_Transport = (await DataAccessService.Current.Ordre_TransportDataStore.GetViewItemsAsync()).ToList();
            });

            AddLoadListTask(async () =>
            {
                List_Categorie_Avoir = (await DataAccessService.Current.Categorie_AvoirDataStore.GetViewItemsAsync()).ToList();
            });

            AddLoadListTask(async () =>
            {
                // The full subcategory set is kept in List_Sous_Categorie_Avoir_All, and
                // List_Sous_Categorie_Avoir starts out as a list built from that full set.
                List_Sous_Categorie_Avoir_All = (await DataAccessService.Current.Sous_Categorie_AvoirDataStore.GetViewItemsAsync()).AsList();
                List_Sous_Categorie_Avoir = List_Sous_Categorie_Avoir_All.AsList();
            });
        }
    }
}
