/*
 * Validates one pick on the preparation window and, if it passes, saves it as a preparation
 * content line. It first awaits three checks: the expiry-date ("retour en date") test, the scanned
 * address and the scanned pallet. It then applies a chain of pallet-number and quantity rules;
 * each failing rule shows a message, plays the rejection sound and returns. After a successful
 * save it refreshes the detail and either closes the window or reloads it. The two enums hold the
 * address and pallet test outcomes, and each gives the value 0 two names.
 */
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using SelvoFen;
using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Views;
using SelvoFen.Helpers;
using Microsoft.Office.Interop.Outlook;
using ReactiveUI;
using Telerik.Windows.Controls;
using Array = System.Array;
using Debug = System.Diagnostics.Debug;
using Exception = System.Exception;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls
{
    public partial class PreparationWindowViewModel : ObservableWindowViewModel
    {
        #region Methods



        /// <summary>
        /// All three checks are awaited before any result is examined, so address and pallet tests
        /// still run when the date test fails. The date test is always called with true here,
        /// whatever sendmail holds.
        /// </summary>
        private async Task TestPreparation(bool sendmail = true)
        {
            var test = await TestRetourEnDateAsync(true);
            var testadresse = await TestAdresse();
            var testpalette = await TestPalette();

            if (testadresse == TestAdresseResult.Ok && testpalette == TestPaletteResult.Ok && test)
            {
                // Reloads the pallet view by identifier, so the number and remaining quantity
                // checked below come from the data store and not from PaletteToGo.
                var vptList = await DataAccessService.Current.PaletteDataStore.GetViewItemAsync(PaletteToGo.Identifiant);

                // Both the reloaded record's number and the operator's verification entry must
                // equal PaletteToGo.Numero. A missing record compares as an empty string.
                if ((vptList?.Numero ?? string.Empty) != PaletteToGo.Numero || Verification_Numero_Palette != PaletteToGo.Numero)
                {
                    var str_bad_numero = "Mauvais SSCC";
                    MessageBoxService.Current.ShowMessageBoxAndWaitReponse(str_bad_numero);
                    SoundService.Current.PlayAsync(SoundType.REJECTION);
                    return;
                }

                // Zero and negative picks are refused before any stock comparison is made.
                if (Qte_Picked_UVC <= 0)
                {
                    var str_bad_qte = "Impossible de faire une préparation de 0 UVC ou moins";
                    MessageBoxService.Current.ShowMessageBoxAndWaitReponse(str_bad_qte);
                    SoundService.Current.PlayAsync(SoundType.REJECTION);
                    return;
                }

                if (Qte_Picked_UVC > vptList.Quantite_Restante)
                {
                    var str_bad_qte = "Impossible de prendre plus qu'il n'en est disponible à l'adresse indiquée";
                    MessageBoxService.Current.ShowMessageBoxAndWaitReponse(str_bad_qte);
                    SoundService.Current.PlayAsync(SoundType.REJECTION);

                    return;
                }

                // Over-picking the line total is refused only when the sale-unit flag is true or
                // null (!= false). When the flag is false, the excess passes this check.
                if (Qte_Picked_UVC > Qte_ToPick_Total_UVC)
                {
                    if (Detail_Commande_Client.MappedInformation_Unite_Vente_KG_Litre != false)
                    {
                        var str_bad_qte =
                            "Impossible de prendre plus qu'il ne faut en préparer";
                        MessageBoxService.Current.ShowMessageBoxAndWaitReponse(str_bad_qte);
                        SoundService.Current.PlayAsync(SoundType.REJECTION);
                        return;
                    }
                  
                }

                // A result below -1 means more than one unit would stay on the pallet. For
                // example, picking 8 of 10 gives -2 and is refused when the flag is exactly false,
                // while picking 9 of 10 gives -1 and passes, so one unit of slack is tolerated.
                if (Qte_Picked_UVC - vptList.Quantite_Restante < -1)
                {
                    if (Detail_Commande_Client.MappedInformation_Unite_Vente_KG_Litre == false)
                    {
                        var str_bad_qte =
                            "Impossible de laisser des UVC sur la palette, merci de saisir la quantité totale de la palette";
                        MessageBoxService.Current.ShowMessageBoxAndWaitReponse(str_bad_qte);
                        SoundService.Current.PlayAsync(SoundType.REJECTION);

                        return;
                    }

                }

                // A partial pallet is refused only when the pallet's picking-location flag is
                // exactly false. A null flag lets a partial quantity through.
                if (Qte_Picked_UVC != Qte_Adresse_UVC)
                {
                    if (PaletteToGo.MappedInformation_Adresse_Depot_Picking == false)
                    {
                        var strMessageBoxText =
                            "Impossible de prendre moins que la palette entière car la palette n'est pas sur un emplacement de picking";
                        MessageBoxService.Current.ShowMessageBoxAndWaitReponse(strMessageBoxText);
                        SoundService.Current.PlayAsync(SoundType.REJECTION);
                        return;
                    }
                }

                // For example, 14 units with PCB_Colis 6 leaves a remainder of 2. Only a null
                // sale-unit flag triggers the warning; true or false skip it silently.
                if (Qte_Picked_UVC % vptList.PCB_Colis != 0)
                {
                    if (Detail_Commande_Client.MappedInformation_Unite_Vente_KG_Litre == null)
                    {

                        SoundService.Current.PlayAsync(SoundType.REJECTION);
                        // The rejection sound plays before the question, but the operator may
                        // still confirm and continue. Declining aborts the save.
                        if (!MessageBoxService.Current.ShowMessageBoxAndWaitReponse(
                                "Attention, la quantité à déplacer n'est pas  proportionnelle aux nombre d'UVC dans un colis" +
                                Environment.NewLine + "Souhaitez vous quand même continuer?"))

                        {
                            return;
                        }
                    }

                }

                var newItem = await GeneratePreparation_ContenuFromFieldsAsync();
                // Item1 of the returned tuple tells whether the entity was stored.
                var isOk = (await DataAccessService.Current.Preparation_ContenuDataStore.AddEntityAsync(newItem))

                    .Item1;

                if (isOk)
                {
                    // Refreshes Detail so that Nb_Colis reflects the content just saved.
                    await GetDetail();

                    // No parcels left means the line is complete: SUCCESS_2 plays and the window
                    // closes through CancelCommand. Otherwise SUCCESS_1 plays and everything
                    // reloads for the next pick.
                    if (Detail.Nb_Colis == 0)
                    {


                        SoundService.Current.PlayAsync(SoundType.SUCCESS_2);
                        await CancelCommand.Execute();

                    }
                    else
                    {
                        SoundService.Current.PlayAsync(SoundType.SUCCESS_1);
                        await ReloadAll();

                    }
                }

                else
                {
                    const string str_error = "Erreur lors de la sauvegarde, veuillez réessayer ulterieurement.";
                    MessageBoxService.Current.ShowMessageBoxAndWaitReponse(str_error);
                    SoundService.Current.PlayAsync(SoundType.REJECTION);
                    return;
                }




            }

            else
            {
                // Messages are assigned in order, so later failures overwrite earlier ones. A date
                // failure wins over a pallet failure, and a pallet failure wins over an address
                // failure. For example, a bad address together with an unknown pallet shows only
                // the pallet message.
                var strMessage = string.Empty;
                if (testadresse == TestAdresseResult.BadFormat) strMessage = "L'adresse Flashée n'éxiste pas.";
                if (testadresse == TestAdresseResult.NotGoodAdress)
                    strMessage = "L'adresse Flashée ne correspond pas à l'adresse proposée.";
                if (testpalette == TestPaletteResult.NoPalette) strMessage = "La palette Flashée n'éxiste pas.";

                else if (testpalette == TestPaletteResult.NotGoodArticle)
                    strMessage =
                        "L'article de la palette flashée ne correspond pas à l'article de la ligne de commande.";
                if (test == false) strMessage = "Un retour en date bloque la validation.";

                // The administrator line is always appended, even when no specific message was
                // set.
                strMessage += Environment.NewLine;
                strMessage += "Merci de contacter votre Administrateur.";
                SoundService.Current.PlayAsync(SoundType.REJECTION);

                MessageBoxService.Current.ShowMessageBoxAndWaitReponse(strMessage);
            }
        }

        /// <summary>
        /// Returns true when the pallet has no lot date, when no previous preparation date exists,
        /// when the lot date is not earlier than that date, or when the order line is flagged
        /// RetourEnDateOk. Otherwise it returns false, including on any exception, which is
        /// reported in a message box.
        /// </summary>
        private async Task<bool> TestRetourEnDateAsync(bool sendmail = false)
        {
            try
            {
                if (PaletteToGo?.MappedInformation_DLUO_Lot != null)
                {
                    // Missing article, client or order ids fall back to 0 in the query for the
                    // latest prepared date.
                    var result = (await DataAccessService.Current.ArticleDataStore
                        .GetMaxDatePreparation(PaletteToGo?.Article.GetValueOrDefault() ?? 0L,
                            (Commande_Client?.Client).GetValueOrDefault(),
                            this.Detail_Commande_Client?.Commande_Client ?? 0L));

                    if (result.HasValue)
                    {
                        // For example, a lot dated the 10th against a latest delivered date of the
                        // 15th is older, so the pick is blocked unless the order line is cleared.
                        if (PaletteToGo.MappedInformation_DLUO_Lot < result.Value)
                        {
                            // Reloads the order line through Detail's reference so that a
                            // RetourEnDateOk flag set after the window loaded is honoured. The
                            // reloaded view replaces Detail_Commande_Client for later checks.
                            Detail_Commande_Client =
                                (await DataAccessService.Current.Detail_Commande_ClientDataStore.GetViewItemAsync(
                                    Detail?.Detail_Commande_Client ?? 0));
                            if (Detail_Commande_Client.RetourEnDateOk) return true;
                            MessageBoxService.Current.ShowMessageBoxInformation(
                                $"Retour en date, la dernière livraison client contenait des palette en date au {result.Value.ToShortDateString()}. Merci d'aller voir l'ADV pour débloquer la ligne en question.");
                            // The recipient is the employee who entered the order, resolved from
                            // the user record to the employee record. A fixed fallback address is
                            // used when that employee has no professional email.
                            if (sendmail)
                            {
                                var utilisateurList =
                                    await DataAccessService.Current.UtilisateurDataStore.GetViewItemAsync(Commande_Client.Salarie_Saisie.GetValueOrDefault());
                                var salarie =
                                    await DataAccessService.Current.SalarieDataStore.GetViewItemAsync(utilisateurList?.Salarie.GetValueOrDefault() ?? 0);
                                var testemail = string.Empty;
                                if ((salarie?.Email_Pro ?? string.Empty) != string.Empty)
                                {
                                    testemail = salarie?.Email_Pro;
                                }
                                else
                                {
                                    testemail = "adv@company.example";
                                }

                                // Mail errors are swallowed, so a sending failure neither reaches
                                // the outer catch nor changes the false result.
                                try
                                {
                                    await MailSender
                                        .InitializeMail(testemail).WithImportance(true)
                                        .WithSubject(
                                            "!!Alerte!! Retour en date en préparation").WithHtmlContent(
                                            "Retour en date sur la commande "
                                            + (Commande_Client?.Numero ?? "inconnu")
                                            + " Article "
                                            + (PaletteToGo?.Code_Article ?? "inconnu")
                                            + ", la dernière livraison client contenait des palette en date au "
                                            + result.Value.ToShortDateString()
                                            + ". " + ShellViewModel.Current.Salarie.GetFullName() + " a tenté de préparer une palette avec la date "
                                            + PaletteToGo.MappedInformation_DLUO_Lot.Value.ToShortDateString()
                                            + " (numéro : "
                                            + (PaletteToGo?.Numero ?? "inconnu")
                                            + ") à "
                                            + DateTime.Now.TimeOfDay +
                                            ". Si vous êtes ok merci de cocher la case dans la commande et de prévenir le préparateur.").SendMessageAsync();
                                }

                                catch (Exception)
                                {
                                }
                            }

                            // The pick stays blocked whether or not the alert was sent.
                            return false;
                        }
                    }


                }

                return true;
            }
            catch (Exception e)
            {
                MessageBoxService.Current.ShowMessageBoxInformation("Erreur  pendant le test de retour en date" + e.Message);
                return false;
            }

        }

        #endregion


        #region Enum

        /// <summary>
        /// AdresseNotFound shares the value 0 with BadFormat, so a comparison with either name
        /// matches the same results.
        /// </summary>
        public enum TestAdresseResult
        {
            BadFormat = 0,
            AdresseNotFound = BadFormat,
            NotGoodAdress = 1,
            Ok = 2

        }

        /// <summary>
        /// NotFound shares the value 0 with NoPalette, so TestPreparation reports both as a pallet
        /// that does not exist.
        /// </summary>
        public enum TestPaletteResult
        {
            NoPalette = 0,
            NotFound = NoPalette,
            NotGoodArticle = 1,
            Ok = 2

        }

        #endregion
    }
}
