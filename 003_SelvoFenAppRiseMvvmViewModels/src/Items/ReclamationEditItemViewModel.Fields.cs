/*
 * Holds the bindable state of a reclamation edit screen and the commands that turn the reclamation
 * into credit notes or an invoice. Most single-value fields are wrapped in VerificationField,
 * collections use BindingList or List, and ReactiveUI.Fody raises change notifications for each
 * [Reactive] property. The generating methods share one path: check pending changes, create a
 * sub-entity on this.Value, look it up again in this.Value.Avoirs, fill it from the reclamation,
 * then save while the dialog service shows a busy state. The return variant goes on to store one
 * inventory row per content line, open and upload a PDF, and close the reclamation.
 */
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;
using SelvoFen.Strings;
using Newtonsoft.Json;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reactive;
using System.Threading.Tasks;
using System.Windows;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// A view model for a reclamation item.
    /// </summary>
    public partial class ReclamationEditItemViewModel : ObservableEditItemViewModel<Reclamation>
    {
        #region Liste des propri√©t√©s

        #region Propri√©t√©s √©l√©ments simples
        /// <summary>
        /// ReactiveUI.Fody weaves change notification into the setter only, so the view hears about
        /// a newly assigned VerificationField instance, not about changes made inside the current
        /// one.
        /// </summary>
        [Reactive]
        public Verifications.VerificationField<Boolean> Retour_Produit { get; set; }

        /// <summary>
        /// DateTime? lets the return date be empty; Retour_Produit itself is a plain Boolean, while
        /// the three request flags below are Boolean? and so can stay unset.
        /// </summary>
        [Reactive]
        public Verifications.VerificationField<DateTime?> Date_Retour_Produit { get; set; }

        [Reactive]
        public Verifications.VerificationField<Boolean?> Demande_Avoir_Client { get; set; }

        [Reactive]
        public Verifications.VerificationField<Boolean?> Demande_Avoir_Fournisseur { get; set; }

        [Reactive]
        public Verifications.VerificationField<Boolean?> Demande_Facturation { get; set; }

        [Reactive]
        public Verifications.VerificationField<String> Demande_Facturation_Commentaire { get; set; }

        [Reactive]
        public Boolean Fournisseur_IsReadOnly { get; set; }

        [Reactive]
        public Boolean Fournisseur_IsEnabled { get; set; }

        [Reactive]
        public partial Verifications.VerificationField<Vue_Categorie_Avoir_List> Categorie_Avoir { get; set; }

        [Reactive]
        public partial Verifications.VerificationField<Vue_Sous_Categorie_Avoir_List> Sous_Categorie_Avoir { get; set; }

        [Reactive]
        public partial Verifications.VerificationField<Vue_Client_List> Client { get; set; }

        [Reactive]
        public partial Verifications.VerificationField<Vue_Fournisseur_List> Fournisseur { get; set; }

        [Reactive]
        public partial Verifications.VerificationField<Vue_Transporteur_List> Transporteur { get; set; }

        [Reactive]
        public Verifications.VerificationField<Vue_Depot_List> Depot_Retour_Produit { get; set; }

        [Reactive]
        public partial Verifications.VerificationField<Vue_Ordre_Transport_List> Ordre_Transport { get; set; }

        #endregion

        #region Propri√©t√© List

        [Reactive]
        public BindingList<Reclamation_ContenuItemViewModel> Reclamation_Contenus { get; set; }

        [Reactive]
        public Reclamation_ContenuItemViewModel Reclamation_Contenus_Selected { get; set; }

        /// <summary>
        /// Reclamation_Contenus_Selected is the line RemoveReclamation_ContenuCommand acts on, and
        /// this list is handed to TryToRemove alongside it.
        /// </summary>
        [Reactive]
        public BindingList<Reclamation_ContenuItemViewModel> Reclamation_Contenus_Removed { get; set; }

        [Reactive]
        public BindingList<Vue_SUIVI_LAPS_List> Reclamation_Suivis_Client { get; set; }

        [Reactive]
        public Vue_SUIVI_LAPS_List Reclamation_Suivis_Client_Selected { get; set; }

        [Reactive]
        public BindingList<Vue_SUIVI_LAPS_List> Reclamation_Suivis_Fournisseur { get; set; }

        [Reactive]
        public Vue_SUIVI_LAPS_List Reclamation_Suivis_Fournisseur_Selected { get; set; }

        [Reactive]
        public BindingList<Vue_SUIVI_LAPS_List> Reclamation_Suivis_Transporteur { get; set; }

        [Reactive]
        public Vue_SUIVI_LAPS_List Reclamation_Suivis_Transporteur_Selected { get; set; }

        [Reactive]
        public BindingList<Vue_Avoir_Client_List> List_Avoir_Client { get; set; }

        [Reactive]
        public Vue_Avoir_Client_List List_Avoir_Client_Selected { get; set; }

        [Reactive]
        public BindingList<Vue_Avoir_Fournisseur_List> List_Avoir_Fournisseur { get; set; }

        [Reactive]
        public Vue_Avoir_Fournisseur_List List_Avoir_Fournisseur_Selected { get; set; }

        [Reactive]
        public BindingList<Vue_Facture_Client_List> List_Facture_Client { get; set; }

        [Reactive]
        public Vue_Facture_Client_List List_Facture_Client_Selected { get; set; }

        [Reactive]
        public BindingList<Vue_Facture_Fournisseur_List> List_Facture_Fournisseur { get; set; }

        [Reactive]
        public Vue_Facture_Fournisseur_List List_Facture_Fournisseur_Selected { get; set; }

        [Reactive]
        public BindingList<Vue_Avoir_Contenu_Client_List> List_Retours { get; set; }

        [Reactive]
        public Vue_Avoir_Contenu_Client_List List_Retours_Selected { get; set; }


        #endregion

        #region Listes des √©l√©ments de la vue
        /// <summary>
        /// These plain List properties raise a notification only when the whole list is reassigned,
        /// whereas the BindingList collections above also report item adds and removes.
        /// </summary>
        [Reactive]
        public List<Vue_Client_List> List_Client { get; set; }

        [Reactive]
        public List<Vue_Transporteur_List> List_Transporteur { get; set; }

        [Reactive]
        public List<Vue_Categorie_Avoir_List> List_Categorie_Avoir { get; set; }

        [Reactive]
        public List<Vue_Sous_Categorie_Avoir_List> List_Sous_Categorie_Avoir { get; set; }

        [Reactive]
        public List<Vue_Sous_Categorie_Avoir_List> List_Sous_Categorie_Avoir_All { get; set; }

        [Reactive]
        public List<Vue_Fournisseur_List> List_Fournisseur { get; set; }

        [Reactive]
        public List<Vue_Depot_List> List_Depot { get; set; }

        [Reactive]
        public List<Vue_Ordre_Transport_List> List_Ordre_Transport { get; set; }



        #endregion
        #endregion
        #region Commands

        /// <summary>
        /// Gets the command to remove a reclamation content.
        /// </summary>
        public ReactiveCommand<Object, Unit> RemoveReclamation_ContenuCommand { get; private set; }

        /// <summary>
        /// Removes the selected reclamation content.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        private async void RemoveReclamation_ContenuCommandAsync(Object sender)
        {
            // Task.Delay(0) returns an already completed task, so the await does not yield and the
            // removal runs synchronously on the calling thread.
            await Task.Delay(0);
            // The selected line and Reclamation_Contenus_Removed are both passed to the
            // TryToRemove extension, which decides what happens when nothing is selected.
            Reclamation_Contenus.TryToRemove(Reclamation_Contenus_Selected, Reclamation_Contenus_Removed);
        }

        /// <summary>
        /// Initializes the RemoveReclamation_ContenuCommand.
        /// </summary>
        private void InitializeRemoveReclamation_ContenuCommand()
        {
            // Until this runs, the command property is null and a binding to it triggers nothing.
            RemoveReclamation_ContenuCommand = Command.Create<Object>(RemoveReclamation_ContenuCommandAsync, this);
        }

        public ReactiveCommand<Object, Unit> GenererAvoirRetourClientCommand { get; private set; }
        /// <summary>
        /// async void, so the command cannot observe when the work ends or whether it failed; the
        /// awaited overload is always given true, forcing the pending-changes check.
        /// </summary>
        private async void GenererAvoirRetourClientCommandAsync(Object sender)
        {
            await GenererAvoirRetourClientCommandAsync(true);
        }
        /// <summary>
        /// When testChanges is true, TestChangesItem must pass before anything is created. The
        /// command wrapper always passes true.
        /// </summary>
        // Variant over the entity's own credit notes (this.Value.Avoirs); the command runs GenererAvoirRetourClientCommandAsync of ReclamationEditItemViewModel.ClientReturnCreditNote.cs.
        private async Task GenererAvoirRetourClientCommandAsync_Value(bool testChanges)
        {
            try
            {
                // The short-circuit && means TestChangesItem is not called at all when testChanges
                // is false; only the third of its four flags is set.
                if (testChanges == true && TestChangesItem(false, false, true,false) == false) return;

                // The dialog service registered as StandardDialogService serves both as the busy
                // indicator and for the final confirmation.
                var client = ServicesProvider.GetInstance().Get<IDialogService>("StandardDialogService");

                EnumTypeAvoir typeAvoir = new EnumTypeAvoir();

                // The new sub-entity is not returned by this call; the next line finds it in
                // this.Value.Avoirs.
                await this.Value.GetSousEntityByEnumAdd(CodeSousEntityDataList.Avoir_Retour_Client);

                // FirstOrDefault takes the first credit note with the return sub-entity code and
                // the BASEARTICLES base code; if none matches, avoirAdd is null, the next
                // assignment throws NullReferenceException, and the outer catch shows it.
                var avoirAdd = (Avoir)this.Value.Avoirs.FirstOrDefault(x => x.ID_SOUS_ENTITY == (int)CodeSousEntityDataList.Avoir_Retour_Client && x.CODE_BASE == Entities.Constants.Constantes.BASEARTICLES.ToString());

                avoirAdd.TYPE_AVOIR = typeAvoir.GetDescription(EnumTypeAvoir.RETOUR_AVOIR_CLIENT);

                // REFERENCE ties the credit note to the reclamation number, and ID_ENTITY to the
                // reclamation's client.
                avoirAdd.REFERENCE = this.Value.NUMERO;

                avoirAdd.ID_ENTITY = this.Value.ID_CLIENT;

                avoirAdd.DATE_COMMANDE = DateTime.Now;

                avoirAdd.EST_IMPRIME = false;

                avoirAdd.FACTURE_OK = false;

                // Copy runs after the explicit assignments, so any of those fields it also writes
                // end up with its value.
                CommandeViewModelHelper.Copy(true, false, this.Value, avoirAdd);

                this.Value.Avoirs.Add(avoirAdd);

                //D√©marrage

                client.IsBusy = true;

                // IsBusy is raised before the try and cleared in finally, so a failing WaitAsync
                // or save still clears the busy state; the exception then reaches the outer catch
                // and the success dialog is skipped.
                try
                {
                    await client.WaitAsync();

                    await this.SaveRisesToDataBase();
                }
                finally
                {
                    //Arr√™t

                    client.IsBusy = false;
                }

                // Reached only when the save returned without throwing; the automatic return
                // receives avoirAdd.ID as it stands after that save.
                await GenerationRetourAutomatique_Value(avoirAdd.ID, true);

                // GenerationRetourAutomatique_Value catches its own exceptions, so this success
                // dialog appears even when that step stopped partway.
                await client.Confirm("üíæ " + Dictionnary.SuccessSaveTitle, string.Format(Dictionnary.SuccessSaveMessage),
                               Dictionnary.ButtonTitleClose, null);
            }
            catch (Exception ex)
            {
                // The credit note added to this.Value.Avoirs is not removed here when a later step
                // fails.
                await ex.WaitReadMessageBox();
            }
        }
        /// <summary>
        /// Runs after the return credit note is saved. It builds the inventory, stores one
        /// Commandes_Avoir_Contenu_Rise row per content line, opens and uploads the PDF, then
        /// closes the reclamation. Any exception is shown in a message box and stops the remaining
        /// steps, but rows saved earlier stay saved.
        /// </summary>
        // Variant over the entity's own credit notes (this.Value.Avoirs); the credit note command runs GenerationRetourAutomatique of ReclamationEditItemViewModel.AutomaticReturn.cs.
        private async Task GenerationRetourAutomatique_Value(long idAvoir, Boolean typeRetour)
        {
            try
            {
                var client = ServicesProvider.GetInstance().Get<IDialogService>("StandardDialogService");

                //Retour Client
                var avoirClientReference = Entities.Constants.Constantes.BASEARTICLES.ToString();
                // avoirClientReference is BASEARTICLES as text and is reused for the FTP upload;
                // GetAvoir finds the credit note by idAvoir within that base.
                var avoirClient = this.Value.GetAvoir(idAvoir, avoirClientReference);

                #region G√©n√©ration du retour N¬∞1

                // The result is a tuple: Item1 is the success flag and Item2 the message text.
                var avoirResult = await avoirClient.GenererInventaire_Client("91", false, false, "1974599569");

                var textResult1 = avoirResult.Item2;

                var status1 = avoirResult.Item1;

                // A failed inventory only shows an error dialog; execution still continues into
                // the content rows, PDF and closing steps.
                if (status1 == false)
                {
                    var r1 = await client.Confirm("‚ùå Erreur g√©n√©ration de l'avoir : ", textResult1, "Fermer", "");
                }

                #endregion

                #region G√©n√©ration du retour N¬∞2

                var textResult2 = "";

                // Content lines are handled in DESIGNATION_ARTICLE order, and ToList takes a
                // snapshot so the loop iterates a fixed list.
                var avoirContenuCollection = avoirClient.Avoir_Contenus.OrderBy(x => x.DESIGNATION_ARTICLE.ToString()).ToList();

                foreach (var avoirContenu in avoirContenuCollection)
                {
                    // Header names come from Dictionnary.LAPS_InventaireContenuFields split on
                    // semicolons, and are split again on every pass.
                    var entetesString = Dictionnary.LAPS_InventaireContenuFields.Split(';');

                    // The 17 values are positional and must line up with the split header names:
                    // eight credit-note fields, then article code and designation, then seven
                    // amounts. Each amount is cast to Decimal and formatted with N2 under the
                    // current culture, so 1234.5 becomes 1,234.50 under en-US.
                    var listeValeurs = new string[]
                    {
                                                     avoirClient.TYPE_INVENTAIRE,
                                                     avoirClient.CODE,
                                                     avoirClient.CODE_CLIENT,
                                                     avoirClient.INTITULE_CLIENT,
                                                     avoirClient.CODE_FOURNISSEUR,
                                                     avoirClient.INTITULE_FOURNISSEUR,
                                                     avoirClient.CATEGORIE_RETOUR,
                                                     avoirClient.TYPE_AVOIR,
                                                     avoirContenu.CODE_ARTICLE,
                                                     avoirContenu.DESIGNATION_ARTICLE,
                                                     ((Decimal)avoirContenu.QUANTITE_LIVRE).ToString("N2"),
                                                     ((Decimal)avoirContenu.QUANTITE_RECU).ToString("N2"),
                                                     ((Decimal)avoirContenu.PRIX_ACHAT_HT).ToString("N2"),
                                                     ((Decimal)avoirContenu.PRIX_VENTE_HT).ToString("N2"),
                                                     ((Decimal)avoirContenu.PRIX_MARGE).ToString("N2"),
                                                     ((Decimal)avoirContenu.PRIX_PALLETTE).ToString("N2"),
                                                     ((Decimal)avoirContenu.PRIX_UL).ToString("N2"),
                    };

                    String result = Parsing.ParseContentContenusCommande(entetesString, listeValeurs);

                    // The content ID and a semicolon are prepended, so for ID 42 the stored value
                    // list starts with "42;" ahead of the parsed values.
                    result = result.Insert(0, $"{((Int64)avoirContenu.ID).ToString()};");

                    // EntityNew returns an object, hence the cast; the audit fields are then
                    // filled by hand below.
                    Entities.Commandes_Avoir_Contenu_Rise avoir_Contenu_RiseAdd = (Entities.Commandes_Avoir_Contenu_Rise)Entities.Synchronisations.Extensions.SynchroExtensions.EntityNew(typeof(Entities.Commandes_Avoir_Contenu_Rise), false, false, false, null, false, false, 0.ToLong());

                    // Create and update stamps share app, version and user values, but each time
                    // comes from its own DateTime.Now call, so the two can differ slightly.
                    avoir_Contenu_RiseAdd.APP_VERSION_CREATE = Entities.Constants.Constantes.APP_VERSION;
                    avoir_Contenu_RiseAdd.CREATE_NAME = Entities.Constants.Constantes.APP_NAME;
                    avoir_Contenu_RiseAdd.CREATE_DATE = DateTime.Now;
                    avoir_Contenu_RiseAdd.CREATE_USER = Entities.Constants.Constantes.APP_USERNAME;
                    // The workstation is recorded as machine name and machine user joined by a
                    // slash.
                    avoir_Contenu_RiseAdd.WORKSTATION_ID_CREATE = Entities.Constants.Constantes.APP_MACHINE + "/" + Entities.Constants.Constantes.APP_MACHINE_USER;

                    avoir_Contenu_RiseAdd.APP_VERSION_UPDATE = Entities.Constants.Constantes.APP_VERSION;
                    avoir_Contenu_RiseAdd.UPDATE_NAME = Entities.Constants.Constantes.APP_NAME;
                    avoir_Contenu_RiseAdd.LAST_UPDATE = DateTime.Now;
                    avoir_Contenu_RiseAdd.UPDATE_USER = Entities.Constants.Constantes.APP_USERNAME;

                    // COMMANDES_AVOIR_CONTENU_REF holds the content ID as text, the same ID that
                    // prefixes LISTE_VALEURS.
                    avoir_Contenu_RiseAdd.COMMANDES_AVOIR_CONTENU_REF = avoirContenu.ID.ToString();

                    // Stored field names come from
                    // Entities.Constants.Constantes.LAPS_InventaireContenuFields, while the
                    // headers used for parsing come from Dictionnary.LAPS_InventaireContenuFields.
                    avoir_Contenu_RiseAdd.LISTE_CHAMPS_SOURCES = Entities.Constants.Constantes.LAPS_InventaireContenuFields;
                    avoir_Contenu_RiseAdd.COLUMNSNAME_CHAMPS_SOURCES = Parsing.ParseContentEntetesAvecAsterisque(entetesString, false);

                    avoir_Contenu_RiseAdd.LISTE_VALEURS = result;
                    avoir_Contenu_RiseAdd.COLUMNSNAME_VALEURS = Parsing.ParseContentValeurs(listeValeurs, false);

                    this.Value.Commandes_Avoir_Contenu_Rises.Add(avoir_Contenu_RiseAdd);

                    // One database save per content line; when Avoir_Contenus is empty, nothing is
                    // saved here and control goes straight to the PDF step.
                    await this.SaveRisesToDataBase(true);

                }

                #endregion

                #region G√©n√©ration du bon de commande

                var fichierName = "";

                // The file name returned for the return-state report is both opened below and sent
                // by FTP, so both steps act on the same file.
                fichierName = avoirClient.GetFichiersListes(Entities.Constants.Constantes.NameEtatAvoirRetour, ServicesProvider.GetInstance().Get<IStateDataFileService>("EtatDataFileService"), "");

                await ServicesProvider.GetInstance().Get<IOpenFilesService>("OpenFilesService").OpenPDFOpenText(fichierName);

                #endregion

                // typeClotureRetour only supplies the description used for the closing status
                // further down.
                EnumLAPS typeClotureRetour = new EnumLAPS();

                #region Envoi FTP de l'avoir

                await this.Value.SaveAvoirFileFTP(avoirClientReference, fichierName);

                await client.Confirm("‚öúÔ∏è", $"{textResult2}",
                                                "Fermer", null);
                #endregion

                //On cl√¥ture la r√©clamation

                var clotureAvoirClient = typeClotureRetour.GetDescription(EnumLAPS.CLURETCLI);

                // CHANGE_STATUS, the closing status text from EnumLAPS.CLURETCLI and its timestamp
                // are all set before the single save that follows.
                this.Value.CHANGE_STATUS = true;

                this.Value.STATUT_DETAIL = clotureAvoirClient;

                this.Value.STATUT_DETAIL_MODIF = DateTime.Now;

                // The close is saved through this.Value.SaveRisesToDataBase, whereas the content
                // rows went through the view model's own SaveRisesToDataBase.
                await this.Value.SaveRisesToDataBase(true);

                // string.Format with no arguments returns the text unchanged unless it holds a
                // placeholder such as {0}, in which case it throws FormatException and the catch
                // below shows it.
                await client.Confirm("", string.Format(Dictionnary.Title_confirm_generation),
                                            Dictionnary.Button_Quitter, null);
            }
            catch (Exception ex)
            {
                await ex.WaitReadMessageBox();
            }
        }

        private void InitializeGenererAvoirRetourClientCommand()
        {
            GenererAvoirRetourClientCommand = Command.Create<Object>(GenererAvoirRetourClientCommandAsync, this);
        }

        /// <summary>
        /// The plain credit note follows the same path as the return credit note but stops after
        /// the save, with no automatic return or closing.
        /// </summary>
        public ReactiveCommand<Object, Unit> GenererAvoirClientCommand { get; private set; }
        private async void GenererAvoirClientCommandAsync(Object sender)
        {
            await GenererAvoirClientCommandAsync(true);
        }
        /// <summary>
        /// Same gate as the return command: with testChanges true, a failed TestChangesItem returns
        /// before anything is created.
        /// </summary>
        // Variant over the entity's own credit notes (this.Value.Avoirs); the command runs GenererAvoirClientCommandAsync of ReclamationEditItemViewModel.ClientCreditNote.cs.
        private async Task GenererAvoirClientCommandAsync_Value(bool testChanges)
        {
            try
            {
                if (testChanges == true && TestChangesItem(false, false, true, false) == false) return;

                var client = ServicesProvider.GetInstance().Get<IDialogService>("StandardDialogService");

                EnumTypeAvoir typeAvoir = new EnumTypeAvoir();

                await this.Value.GetSousEntityByEnumAdd(CodeSousEntityDataList.Avoir_Client);

                // Found by the Avoir_Client code instead of the return code; the same null case
                // applies when nothing matches.
                var avoirAdd = (Avoir)this.Value.Avoirs.FirstOrDefault(x => x.ID_SOUS_ENTITY == (int) CodeSousEntityDataList.Avoir_Client && x.CODE_BASE == Entities.Constants.Constantes.BASEARTICLES.ToString());

                avoirAdd.TYPE_AVOIR = typeAvoir.GetDescription(EnumTypeAvoir.AVOIR_CLIENT);

                avoirAdd.REFERENCE = this.Value.NUMERO;

                avoirAdd.ID_ENTITY = this.Value.ID_CLIENT;

                avoirAdd.DATE_COMMANDE = DateTime.Now;

                avoirAdd.EST_IMPRIME = false;

                avoirAdd.FACTURE_OK = false;

                CommandeViewModelHelper.Copy(true, false, this.Value, avoirAdd);

                this.Value.Avoirs.Add(avoirAdd);

                //D√©marrage

                client.IsBusy = true;

                try
                {
                    await client.WaitAsync();

                    await this.SaveRisesToDataBase();
                }
                finally
                {
                    //Arr√™t

                    client.IsBusy = false;
                }

                await client.Confirm("üíæ " + Dictionnary.SuccessSaveTitle, string.Format(Dictionnary.SuccessSaveMessage),
                               Dictionnary.ButtonTitleClose, null);
            }
            catch (Exception ex)
            {
                await ex.WaitReadMessageBox();
            }
        }
        private void InitializeGenererAvoirClientCommand()
        {
            GenererAvoirClientCommand = Command.Create<Object>(GenererAvoirClientCommandAsync, this);
        }

        /// <summary>
        /// The invoice is created as a Facture_Client sub-entity, yet it is read through
        /// this.Value.Avoirs and cast to Avoir like the credit notes.
        /// </summary>
        public ReactiveCommand<Object, Unit> GenererFactureClientCommand { get; private set; }
        private async void GenererFactureClientCommandAsync(Object sender)
        {
            await GenererFactureClientCommandAsync(true);
        }
        /// <summary>
        /// This overload is the one the wrapper above calls; its steps match
        /// GenererAvoirClientCommandAsync_Value apart from the Facture_Client code and the
        /// FACTURE_CLIENT type.
        /// </summary>
        private async Task GenererFactureClientCommandAsync(bool testChanges)
        {
            try
            {
                if (testChanges == true && TestChangesItem(false, false, true, false) == false) return;

                var client = ServicesProvider.GetInstance().Get<IDialogService>("StandardDialogService");

                EnumTypeAvoir typeAvoir = new EnumTypeAvoir();

                await this.Value.GetSousEntityByEnumAdd(CodeSousEntityDataList.Facture_Client);

                var avoirAdd = (Avoir)this.Value.Avoirs.FirstOrDefault(x => x.ID_SOUS_ENTITY == (int)CodeSousEntityDataList.Facture_Client && x.CODE_BASE == Entities.Constants.Constantes.BASEARTICLES.ToString());

                avoirAdd.TYPE_AVOIR = typeAvoir.GetDescription(EnumTypeAvoir.FACTURE_CLIENT);

                avoirAdd.REFERENCE = this.Value.NUMERO;

                avoirAdd.ID_ENTITY = this.Value.ID_CLIENT;

                avoirAdd.DATE_COMMANDE = DateTime.Now;

                avoirAdd.EST_IMPRIME = false;

                avoirAdd.FACTURE_OK = false;

                CommandeViewModelHelper.Copy(true, false, this.Value, avoirAdd);

                this.Value.Avoirs.Add(avoirAdd);

                //D√©marrage

                client.IsBusy = true;

                try
                {
                    await client.WaitAsync();

                    await this.SaveRisesToDataBase();
                }
                finally
                {
                    //Arr√™t

                    client.IsBusy = false;
                }

                await client.Confirm("üíæ " + Dictionnary.SuccessSaveTitle, string.Format(Dictionnary.SuccessSaveMessage),
                               Dictionnary.ButtonTitleClose, null);
            }
            catch (Exception ex)
            {
                await ex.WaitReadMessageBox();
            }
        }
        private void InitializeGenererFactureClientCommand()
        {
            GenererFactureClientCommand = Command.Create<Object>(GenererFactureClientCommandAsync, this);
        }

        /// <summary>
        /// The private setter means only code inside this class can assign the command.
        /// </summary>
        public ReactiveCommand<Object, Unit> GenererFactureFournisseurCommand { get; private set; }

        #endregion

    }
}
