/*
 * Prepares the data for a window about a supplier order. The constructor stores the order, blocks
 * until LoadAsyncCode finishes, then calls EndConstructor. Loading fetches the order's pickup
 * address into an editable address view model and lists the supplier's company addresses. When the
 * supplier has exactly one address and the loaded address has identifier 0, that address's fields
 * and comment are copied into the editable address.
 */
#region usings

using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;

#endregion

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Windows
{
    public class ValiderEnProdViewModel : ObservableViewModel, IDisposable
    {
        #region Proprietes

        public bool Result;

        [Reactive] public Vue_Commande_Fournisseur_List Commande { get; set; }

        [Reactive] public AdresseEditItemViewModel Adresse_Chargement { get; set; }

        [Reactive] public string Commentaire_Chargement { get; set; }

        [Reactive] public bool RenseignerAdresse { get; set; }
        [Reactive] public List<Vue_Adresse_Entreprise_List> List_Adresse { get; set; }
        [Reactive] public Vue_Adresse_Entreprise_List Selected_Adresse { get; set; }

        #endregion

        #region Methodes

        public async Task LoadAsyncCode()
        {
            // A null order or a null address id requests id 0 from the store.
            var adresse = await DataAccessService.Current.AdresseDataStore.GetViewItemAsync(Commande?.Adresse_Chargement ?? 0, false);
            Adresse_Chargement = new AdresseEditItemViewModel(adresse, null);
            // The editable address finishes loading before the fields below are set on it.
            await Adresse_Chargement.WaitUntilEndOfLoadingAsync(true);
            List_Adresse = (await DataAccessService.Current.Adresse_EntrepriseDataStore.GetItemsOfEntrepriseAsync(Commande?.Fournisseur ?? 0)).ToList();

            if (List_Adresse?.Count() == 1)
            {
                // Fields are prefilled only when the loaded address has identifier 0, so any other
                // identifier keeps its stored values.
                if (Adresse_Chargement?.Identifiant?.Value == 0)
                {
                    Selected_Adresse = List_Adresse?.FirstOrDefault();

                    // If the selected item is not an Adresse_Entreprise, each cast gives null and
                    // every field below is set to null.
                    Adresse_Chargement.Adresse1.Value = (Selected_Adresse as Adresse_Entreprise)?.Adresse1;
                    Adresse_Chargement.Adresse2.Value = (Selected_Adresse as Adresse_Entreprise)?.Adresse2;
                    Adresse_Chargement.Adresse3.Value = (Selected_Adresse as Adresse_Entreprise)?.Adresse3;
                    Adresse_Chargement.Ville.Value = (Selected_Adresse as Adresse_Entreprise)?.Ville;
                    Adresse_Chargement.Code_Postal.Value = (Selected_Adresse as Adresse_Entreprise)?.Code_Postal;
                    // The country is matched by identifier in List_Pays, and no match or a null
                    // list leaves Pays null.
                    Adresse_Chargement.Pays.Value = Adresse_Chargement.List_Pays?.Where(p => p.Identifiant == (Selected_Adresse as Adresse_Entreprise)?.Pays)?.FirstOrDefault();
                    // The pickup comment is used, unless it is null or empty, in which case the
                    // delivery comment is used.
                    Commentaire_Chargement = ((Selected_Adresse as Adresse_Entreprise)?.Commentaire_Enlevement ?? string.Empty) == string.Empty ? (Selected_Adresse as Adresse_Entreprise)?.Commentaire_Livraison : (Selected_Adresse as Adresse_Entreprise)?.Commentaire_Enlevement;
                }
            }
        }

        /// <summary>
        /// Loads the pickup address of the supplier order before the window shows it.
        /// </summary>
        public ValiderEnProdViewModel(Vue_Commande_Fournisseur_List commande) : base()
        {
            Result = false;
            Commande = commande;
            // Blocks until loading completes, so the properties are filled before EndConstructor,
            // and a load failure surfaces here as an AggregateException.
            Task.Run(async () => await LoadAsyncCode()).Wait();
            EndConstructor();
        }

        public override void Dispose()
        {
            base.Dispose();
        }

        #endregion

        #region Commandes

        #endregion
    }
}
