/*
 * Validates, saves and follows up a reclamation edit form. Initialisation resets the field
 * verification rules, and saving stamps or clears the closing dates before adding or updating the
 * reclamation. The content lines are then saved against the returned identifier, but only when the
 * main save succeeded. After an add, a background step reloads the stored view item to show its
 * number in a flyout. Three commands open the selected client, supplier or carrier follow-up mail
 * in a reader window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using Newtonsoft.Json;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class ReclamationEditItemViewModel : ObservableEditItemViewModel<Reclamation>
    {
        #region Initialisation

        public override async Task Initialize_5_VerificationRules(Reclamation item)
        {
            //Reclamation
            Imputation_Client.ResetVerificationRule(x => Verifications.Object.NotNull(x));

            Imputation_Fournisseur.ResetVerificationRule(x => Verifications.Object.NotNull(x));
            
            Imputation_Transporteur.ResetVerificationRule(x => Verifications.Object.NotNull(x));

            Imputation_SELLEVIO.ResetVerificationRule(x => Verifications.Object.NotNull(x));

            Imputation_SELLEVIO_Entrepot.ResetVerificationRule(x => Verifications.Object.NotNull(x));

            Imputation_SELLEVIO_Logistique.ResetVerificationRule(x => Verifications.Object.NotNull(x));

            Imputation_SELLEVIO_Achat.ResetVerificationRule(x => Verifications.Object.NotNull(x));

            Imputation_SELLEVIO_ADV.ResetVerificationRule(x => Verifications.Object.NotNull(x));

            Imputation_SELLEVIO_Commerce.ResetVerificationRule(x => Verifications.Object.NotNull(x));

            // The date is only required when the client deduction amount is above zero: an amount
            // of 0 passes with an empty message, while an amount of 150 makes the date picker
            // mandatory.
            Date_Deduction_Client.ResetVerificationRule(x => Montant_Deduction_Client.Value > 0 ? Verifications.DateTimePicker.NotEmpty(x) : new Tuple<bool, string>(Verifications.OK, string.Empty));

            // The date's rule reads the deduction amount, so the date is registered as an
            // associated test of that amount.
            Montant_Deduction_Client
                .AddTestAssocie(Date_Deduction_Client);

            // Three checks are nested: the inner not-null result is combined with a comparison
            // against 0, and that result with a comparison against 6.
            Criticite.ResetVerificationRule(x => Verifications.AndInferior(Verifications.AndSuperior(Verifications.Object.NotNull(x), x, 0), x, 6));

            
            Categorie_Avoir.ResetVerificationRule(x => Verifications.Object.NotNull(x));
		}
        #endregion

        #region Boutons
        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // While the form is closed, the close date is set to the current time on every save,
            // so it moves with each later save.
            if(Clos.Value)
            {
                toAddOrUpdate.Date_Cloture = DateTime.Now;
            }
            else
            {
                toAddOrUpdate.Date_Cloture = default;
            }

            if(Clos_Client.Value.HasValue)
            {
                // Unlike the general close date, an existing client close date is kept: a date
                // already stored stays unchanged on later saves. HasValue is true for both true
                // and false, so any chosen value counts.
                toAddOrUpdate.Date_Cloture_Client = toAddOrUpdate.Date_Cloture_Client ?? DateTime.Now;
            }
            else
            {
                toAddOrUpdate.Date_Cloture_Client = default;
            }

            // IsEditing selects update or add; the tuple holds the success flag and the identifier
            // used below.
            var retour = IsEditing ? await DataAccessService.Current.ReclamationDataStore.UpdateEntityAsync(toAddOrUpdate) : await DataAccessService.Current.ReclamationDataStore.AddEntityAsync(toAddOrUpdate);

            #region Sauvegardes dépendantes

            // Content lines are saved only after a successful save. New lines (Identifiant 0),
            // existing lines and removed lines that were already stored are passed separately.
            // Removed lines never stored are left out, and each line's Reclamation is set to the
            // saved identifier.
            if (retour.Item1)
            {
                // Reclamation_Contenus
                await SaveCollectionMappedNNWithIdentifier_ItemViewModel(Reclamation_Contenus.Where(x => x.Identifiant == 0), Reclamation_Contenus.Where(x => x.Identifiant != 0), Reclamation_Contenus_Removed.Where(x => x.Identifiant != 0), DataAccessService.Current.Reclamation_ContenuDataStore, x => x.Reclamation = retour.Item2);
            }
            #endregion

            return retour;

        }

        public override async Task ActionsToDoInBackgroundAfterSaveAsync(long identifier, bool isAfterAdd)
        {
            await Task.Delay(0);

            // Only adds show a confirmation; updates end here without a flyout.
            if (isAfterAdd)
            {
                var attachedItem = await DataAccessService.Current.ReclamationDataStore.GetViewItemAsync(identifier);

                // If the reload finds nothing, no message is shown.
                if (attachedItem != null)
                {
                    FlyoutService.Current.ShowFlyout("Sauvegarde OK", $"Votre Réclamation a bien été ajouté (N° {attachedItem.Numero})");
                }
            }


            return;
        }
        #endregion

        #region Commandes Suivi
        async Task OpenSuiviAsync(Vue_SUIVI_LAPS_List suivi)
        {
            await Task.Delay(0);

            SuiviReaderClass suiviReaderClass = new SuiviReaderClass();

            suiviReaderClass.mail_from = suivi.mail_from;

            suiviReaderClass.mail_to = suivi.mail_to;

            suiviReaderClass.mail_cc = suivi.mail_cc;

            suiviReaderClass.mail_sujet = suivi.mail_sujet;

            suiviReaderClass.mail_contenu = suivi.mail_contenu;

            suiviReaderClass.mail_date = suivi.mail_date;

            // A null attachment string becomes empty, which Json.NET deserializes to null rather
            // than to an empty dictionary.
            suiviReaderClass.Attachments = JsonConvert.DeserializeObject<Dictionary<string, string>>(suivi.Attachments ?? string.Empty);

            // The filled reader object is handed to the window service under the reader key.
            Window_Displayer_Service.Current.GetWithoutReturn(Window_Displayer_Service_Keys.SUIVI_LAPS_READER, suiviReaderClass);
        }

        public async Task OpenSuiviClientAsync()
        {
            // Uses the row currently selected in the client follow-up list.
            await OpenSuiviAsync(Reclamation_Suivis_Client_Selected);
        }

        public async Task OpenSuiviFournisseurAsync()
        {
            await OpenSuiviAsync(Reclamation_Suivis_Fournisseur_Selected);
        }

        public async Task OpenSuiviTransporteurAsync()
        {
            await OpenSuiviAsync(Reclamation_Suivis_Transporteur_Selected);
        }
        #endregion

        #region Commandes AfficherSelectionItem

        #endregion

        #region Commandes Ajouter/Retirer/RécupérerUnEntity
        #endregion

        #region ArchiveBoutons

		#endregion

		#region Imputation Client

		#endregion

		#region Imputation Fournisseur

		#endregion

		#region Imputation Transporteur

		#endregion

		#region Imputation SEPAL

		#endregion

		#region Validation
		#endregion

		#region SpéTraitements
		#endregion
	}

}
