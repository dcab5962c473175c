using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using Newtonsoft.Json;
using NLog;
using ReactiveUI;
using System;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using Telerik.Windows.Controls;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
  public partial class ReclamationEditItemViewModel : Base.ObservableEditItemViewModel<Reclamation>
  {
    public virtual async Task GenererAvoirRetourClientCommandAsync(bool testChanges = true)
    {
      if (Client.Value is null)
      {
        MessageBoxService.Current.ShowMessageBoxInformation("Aucune génération d'avoir possible car le client n'est pas défini.", true);
        return;
      }
      //Verif is selected qtee retour
      if (Reclamation_Contenus?.Any(x=>x.Quantite_Retour > 0 && x.Detail_Facture_Client is not null) == false)
      {
        MessageBoxService.Current.ShowMessageBoxInformation(
          "Aucun retour marchandise demandé dans votre réclamation sur des lignes facturées.",
          true);
        return;
      }

      if (HasChanges && testChanges && MessageBoxService.Current.ShowMessageBoxAndWaitReponse(
          "Des modifications sont visibles. Souhaitez-vous enregistrer la réclamation avant de générer l'avoir ?", true))
      {
        // When there are unsaved changes, the method stops here and relies on reopening: after the
        // save, a fresh view model is built from the stored reclamation and runs this method again
        // with testChanges false, so the save prompt is not shown twice.
        GetMyOwnFormToComeBackOnForm = async id =>
        {
          var itemSaved = await DataAccessService.Current.ReclamationDataStore.GetViewItemAsync(id);

          if (itemSaved is not null)
            //Je n'utilise pas le ViewModelUnity ici
            //Car dans ce cas les fonctions DesactivateOnCurrent sur les itemschanged ne sont pas bon et la fenetre re-affichée est la même que je voudrais fermer
            //Une alternative serait que je réinitialise la fenetre pour la réouvrir ci-dessous
            return new LazyViewModel<ReclamationEditItemViewModel>(() =>
              new ReclamationEditItemViewModel(itemSaved, null, async edititemvm =>
                                   {
                                     await (edititemvm as ReclamationEditItemViewModel).GenererAvoirRetourClientCommandAsync(false);
                                   }), false); 
          else
            return null;
        };

        //Permet de sauvegarder la réclamation avant de générer l'avoir.
        //Ce qui sera fait quand le ViewModel sera désactivé
        await ValidateAndComeBackCommand.Execute();
        return;
      }

      try
      {
        IsLoading = true;

        //Chargement avec typage du retour
        var askWindow = new AskTypeRetourReclamationWindowViewModel();
        await askWindow.ShowTheWindow();

        if (askWindow.Result)
        {

          //On vérifie donc les autorisations
          var dateFactureComptabiliseeCourante = await DataAccessService.Current.Facture_ClientDataStore.GetLastFactureComptabiliseAsync();

          // A credit date earlier than the last accounted invoice date is refused, except for the
          // user with identifier 1; a missing date on either side counts as today.
          if ((askWindow.Date_Avoir ?? DateTime.Today) >= (dateFactureComptabiliseeCourante ?? DateTime.Today) || ShellViewModel.Current.ConnectedUser.Identifiant == 1)
          {
            var toAdd = new Avoir_ClientEditItemViewModel();

            await toAdd.WaitUntilEndOfLoadingAsync(true);

            // The client is taken from the invoice of the first returned line, falling back to the
            // reclamation's own client.
            toAdd.Client.Value = toAdd.List_Client?.FirstOrDefault(x => x.Identifiant == (Reclamation_Contenus?.FirstOrDefault(x => x.Quantite_Retour > 0)?.Facture_Client?.Client ?? Client?.Value?.Identifiant));
            toAdd.Categorie_Avoir.Value = toAdd.List_Categorie_Avoir?.FirstOrDefault(x => x.Identifiant == Categorie_Avoir?.Value?.Identifiant);

            toAdd.List_Sous_Categorie_Avoir = (await DataAccessService.Current.Sous_Categorie_AvoirDataStore.GetItemsOfCategorieAsync(toAdd?.Categorie_Avoir?.Value?.Identifiant ?? 0)).ToList();

            toAdd.Sous_Categorie_Avoir.Value = toAdd.List_Sous_Categorie_Avoir?.FirstOrDefault(x => x.Identifiant == Sous_Categorie_Avoir?.Value?.Identifiant);
            toAdd.Reclamation.Value = toAdd.List_Reclamation?.FirstOrDefault(x => x.Identifiant == this.Identifiant?.Value);
            toAdd.Date_Avoir.Value = askWindow?.Date_Avoir ?? DateTime.Today;

            Vue_Facture_Client_List vue_Facture_Client_List = new Vue_Facture_Client_List();
            // Every invoiced line with a returned quantity is processed; lines without an invoice
            // or invoice detail are skipped.
            foreach (var item in Reclamation_Contenus?.Where(x => x.Quantite_Retour > 0 && x.Facture_Client is not null && x.Detail_Facture_Client is not null))
            {
              var toAdd_contenu = new Avoir_Contenu_ClientItemViewModel();

              await toAdd_contenu.WaitUntilEndOfLoadingAsync(false);
              vue_Facture_Client_List = toAdd_contenu.List_Facture_Client.FirstOrDefault(x => x.Identifiant == item.Facture_Client.Identifiant);
              toAdd_contenu.Facture_Client = vue_Facture_Client_List;

              await toAdd_contenu.LoadDetails_FactureAsync(toAdd_contenu.Facture_Client);

              toAdd_contenu.Detail_Facture_Client = toAdd_contenu.List_Detail_Facture_Client.FirstOrDefault(x => x.Identifiant == item.Detail_Facture_Client.Identifiant);

              await toAdd_contenu.LoadValuesOfDetailAsync();

              await toAdd_contenu.ExecuteWhenAnyForTva(toAdd_contenu?.TVA_Selected?.Identifiant);
              // The fixed pause leaves time for the prices computed from the VAT selection to
              // settle before the line is flagged as a return and its corrected quantity is
              // derived; removing it can leave amounts uncalculated.
              await Task.Delay(250); // C'est dans cette methode que les prix sont calcules
              toAdd_contenu.Retour_Marchandise = true;

              // On ajuste la quantité réellement corrigée pour gérer les montants d'avoir
              toAdd_contenu.Quantite_Corrige = toAdd_contenu.Quantite_Facture - item.Quantite_Retour;

              toAdd.Avoir_Contenu_Clients.Add(toAdd_contenu);
            }
            
            // The invoice number and billing address come from the last processed line, so when
            // returns span several invoices only the last one is used.
            toAdd.Commentaire.Value = "Retour sur Facture "
              + (vue_Facture_Client_List?.Numero ?? "Pas de facture")
              + " "
              + (Echanges_Objet?.Value ?? string.Empty)
              + " Réclamation N°" + (Numero_Client.Value ?? Numero.Value ?? string.Empty);

            var vueClientAdresse = await DataAccessService.Current.AdresseDataStore.GetViewItemAsync(vue_Facture_Client_List.Adresse_Facturation);

            // The billing address is copied into a new entity so the credit note does not share
            // the invoice's address record.
            Adresse newAdresseFacturation = new Adresse();
            newAdresseFacturation.Adresse1 = vueClientAdresse.Adresse1;
            newAdresseFacturation.Adresse2 = vueClientAdresse.Adresse2;
            newAdresseFacturation.Adresse3 = vueClientAdresse.Adresse3;
            newAdresseFacturation.Code_Postal = vueClientAdresse.Code_Postal;
            newAdresseFacturation.Ville = vueClientAdresse.Ville;
            newAdresseFacturation.Pays = vueClientAdresse.Pays;
            var newAdresseFacurationVM = new AdresseEditItemViewModel(newAdresseFacturation);
            toAdd.Adresse_Facturation.Value = newAdresseFacurationVM;

            // The REP values are loaded before totals and the VAT summary are recalculated,
            // because those recalculations depend on the lines and REP being in place.
            await toAdd.LoadREP();

            await toAdd.RecalculateAvoir_Client_Total();

            await toAdd.RecalculateRecapitulatifTva();

            // No return type means no refund: the credit note is opened as a draft and this window
            // closes.
            if (askWindow.TypeRetour is null) // Pas d'avoir donc on laisse en brouillon
            {
              await new LazyViewModel<Avoir_ClientEditItemViewModel>(() => toAdd, false).AutoNavigateAndCloseMyWindowAsync(this);
            }
            else // Compte Client ou Banque donc on valide directement et on génère le retour correspondant
            {
              #region Traitement de l'adresse car valider l'avoir empechait d'ajouter une nouvelle adresse.

              // Ajouter l'adresse avant tout
              var result_add_avoir_adresse = await DataAccessService.Current.AdresseDataStore.AddEntityAsync(newAdresseFacturation);
              // The address is inserted on its own before saving the credit note, because
              // validating the credit note blocked adding a new address; if the insert returns
              // nothing, the identifier becomes 0.
              toAdd.Adresse_Facturation.Value.Identifiant.Value = result_add_avoir_adresse?.Item2 ?? 0;

              // Sauvegarder les modifications de l'avoir (hors adresse qui est désormais bien traitée)
              var result_add_avoir = await toAdd.SaveAsync(true);

              #endregion Traitement de l'adresse car valider l'avoir empechait d'ajouter une nouvelle adresse.

              if (result_add_avoir.Item1)
              {
                // Générer l'action de retour vers le compte client ou banque
                await GenerationRetourAutomatique(result_add_avoir.Item2, askWindow.TypeRetour.Value);
              }
              else
              {
                MessageBoxService.Current.ShowMessageBoxInformation("Erreur lors de la sauvegarde du retour, veuillez réessayez ulterieurement ou contacter votre administrateur.", true);
              }
            }
          }
          else
          {
            MessageBoxService.Current.ShowMessageBoxInformation("La date renseignée doit être superieure ou égale au " + (dateFactureComptabiliseeCourante ?? DateTime.Today).ToString("dd/MM/yyyy"), true);
          }
        }
        else
        {
          MessageBoxService.Current.ShowMessageBoxInformation("Génération du retour annulé.", true);
        }
      }
      catch (Exception ex)
      {
        // Any error is written to the console and shown to the user, and the finally block still
        // clears the loading flag.
        Console.WriteLine(ex.Message);
        MessageBoxService.Current.ShowMessageBoxInformation("Erreur lors de la génération de l'avoir : " + ex.Message, true);
      }
      finally
      {
        IsLoading = false;
      }
    }
  }
}
