/*
 * Finishes loading the Reclamation edit view model from its entity, then wires the rules that keep
 * its fields consistent. It first resolves the stored identifiers to entries of the pick lists,
 * then awaits the data stores for content lines, follow-ups, credits, invoices and returned-goods
 * lines. The subscriptions are created only after these assignments, so loading triggers none of
 * them. They form chains: a category change can clear an imputation, which resets a closure flag,
 * whose check may reopen it with a message, and the three closure flags together set Clos.
 */
using SelvoFen.App.Rise.Mvvm.Extensions;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Data;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Interop;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class ReclamationEditItemViewModel : ObservableEditItemViewModel<Reclamation>
    {
        #region Override ObservableItemViewModel<Item> Methodes

        /// <summary>
        /// Called with the loaded Reclamation. Every value assigned before the first WhenAnyValue
        /// call below is set while no subscription exists yet, so none of the consistency rules
        /// runs during loading.
        /// </summary>
        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Reclamation item) 
        { 
            // Modification de Fournisseur, Client, Transporteur, Depot, OrdreTransport, Categorie_Avoir, et les SousCategorie_Avoir
            {
                // Each stored identifier is matched against its pick list by Identifiant; if
                // nothing matches, the selection becomes null instead of failing.
                Fournisseur.Value = List_Fournisseur.FirstOrDefault(x => x.Identifiant == item?.Fournisseur);
                Client.Value = List_Client.FirstOrDefault(x => x.Identifiant == item?.Client);
                Transporteur.Value = List_Transporteur.FirstOrDefault(x => x.Identifiant == item?.Transporteur);
                Depot_Retour_Produit.Value = List_Depot.FirstOrDefault(x => x.Identifiant == item?.Depot_Retour_Produit);
                Ordre_Transport.Value = List_Ordre_Transport.FirstOrDefault(x => x.Identifiant == item?.Ordre_Transport);
                Categorie_Avoir.Value = List_Categorie_Avoir.FirstOrDefault(x => x.Identifiant == item?.Categorie_Avoir);
                // The sub-category list is narrowed to the selected category, or holds all entries
                // when there is none. This must run before the next line, so the stored
                // sub-category is looked up in the narrowed list; one from another category ends
                // up as null.
                List_Sous_Categorie_Avoir = Categorie_Avoir?.Value != null
                    ? List_Sous_Categorie_Avoir_All?.Where(y => y.Categorie_Avoir == Categorie_Avoir?.Value?.Identifiant)?.AsList()
                    : List_Sous_Categorie_Avoir_All?.AsList();
                Sous_Categorie_Avoir.Value = List_Sous_Categorie_Avoir.FirstOrDefault(x => x.Identifiant == item?.Sous_Categorie_Avoir);
            }

            // Récupération des contenus de la réclamation
            {
                // Content lines are read from the data store for this item and wrapped one by one
                // in Reclamation_ContenuItemViewModel for binding.
                var contenus = await DataAccessService.Current.ReclamationDataStore.GetReclamation_ContenuAsync(item);

                Reclamation_Contenus = contenus?.Select(x => new Reclamation_ContenuItemViewModel(x))?.AsBindingList();

                // Entries already held in _contenus are appended after the stored lines, in the
                // same wrapper type.
                _contenus.ForEach(x => Reclamation_Contenus.Add(new Reclamation_ContenuItemViewModel(x)));

                // Si le client n'est pas spécifié, on le récupère grâce à la réclamation
                if (Client.Value == null)
                    Client.Value = List_Client.FirstOrDefault(cli => cli.Identifiant == Reclamation_Contenus.FirstOrDefault(rc => rc.Client != null)?.Client?.Identifiant);
            }

            // Chargement des suivis
            {
                // Client, transporter and supplier follow-ups are three separate queries, each
                // kept in its own binding list.
                Reclamation_Suivis_Client = (await DataAccessService.Current.SUIVI_LAPSDataStore.GetSUIVI_LAPSsOfReclamation_ClientAsync(item)).AsBindingList();
                Reclamation_Suivis_Transporteur = (await DataAccessService.Current.SUIVI_LAPSDataStore.GetSUIVI_LAPSsOfReclamation_TransporteurAsync(item)).AsBindingList();
                Reclamation_Suivis_Fournisseur = (await DataAccessService.Current.SUIVI_LAPSDataStore.GetSUIVI_LAPSsOfReclamation_FournisseurAsync(item)).AsBindingList();
            }

            // Chargements des retours produits
            {
                var AllAvoirs = await DataAccessService.Current.ReclamationDataStore.GetAvoir_ClientAsync(item);
                // Only client credits with Valide_Compta are kept for display and for the client
                // closure check, while the unfiltered AllAvoirs is still used below to collect
                // returns.
                List_Avoir_Client = AllAvoirs?.Where(x => x.Valide_Compta)?.AsBindingList();
                List_Avoir_Fournisseur = (await DataAccessService.Current.ReclamationDataStore.GetAvoir_FournisseurAsync(item))?.AsBindingList();
               
                List_Facture_Client =  (await DataAccessService.Current.ReclamationDataStore.GetFacture_ClientAsync(item))?.AsBindingList();
                List_Facture_Fournisseur =  (await DataAccessService.Current.ReclamationDataStore.GetFacture_FournisseurAsync(item))?.AsBindingList();

                // Returns are gathered from every client credit flagged Contient_Retour, validated
                // or not, keeping only the detail lines marked Retour_Marchandise; they are
                // appended to List_Retours, which is not cleared here.
                foreach (var a in AllAvoirs?.Where(x => x.Contient_Retour))
                {
                    foreach (var av in (await DataAccessService.Current.Avoir_ClientDataStore.GetDetails_Avoir_ClientAsync(a))?.Where(x => x.Retour_Marchandise))
                    {
                        List_Retours.Add(av);
                    }
                }
            }

            // Chargement des sous catégories d'avoir spécifiques à la catégorie d'avoir
            this.WhenAnyValue(x => x.Categorie_Avoir.Value)
                .Skip(1)
                .Subscribe(x => List_Sous_Categorie_Avoir = 
                List_Sous_Categorie_Avoir_All?.Where(y => y.Categorie_Avoir == x?.Identifiant)?.AsList());
            // No Skip here, so the read-only flags are set at once from the loaded category. With
            // no category, the ?? true makes every imputation editable; a category flag of false
            // makes that imputation read-only.
            this.WhenAnyValue(x => x.Categorie_Avoir.Value)
                .Subscribe(x =>
                {
                    Imputation_Client_IsReadOnly = !(x?.Imputation_Client ?? true);
                    Imputation_Fournisseur_IsReadOnly = !(x?.Imputation_Fournisseur ?? true);
                    Imputation_Transporteur_IsReadOnly = !(x?.Imputation_Transporteur ?? true);
                    Imputation_SELLEVIO_IsReadOnly = !(x?.Imputation_SEPAL ?? true);
                    Imputation_SELLEVIO_Entrepot_IsReadOnly = !(x?.Imputation_SEPAL_Entrepot ?? true);
                    Imputation_SELLEVIO_Logistique_IsReadOnly = !(x?.Imputation_SEPAL_Logistique ?? true);
                    Imputation_SELLEVIO_Achat_IsReadOnly = !(x?.Imputation_SEPAL_Achat ?? true);
                    Imputation_SELLEVIO_ADV_IsReadOnly = !(x?.Imputation_SEPAL_ADV ?? true);
                    Imputation_SELLEVIO_Commerce_IsReadOnly = !(x?.Imputation_SEPAL_Commerce ?? true);
                });
            // On a later category change, an imputation keeps its value only if the new category
            // allows it. For example, a category with Imputation_Client false forces
            // Imputation_Client to false, while a null category keeps every current value.
            this.WhenAnyValue(x => x.Categorie_Avoir.Value)
                .Skip(1)
                .Subscribe(x => 
                {
                    Imputation_Client.Value = (x?.Imputation_Client ?? true) && Imputation_Client.Value;
                    Imputation_Fournisseur.Value = (x?.Imputation_Fournisseur ?? true) && Imputation_Fournisseur.Value;
                    Imputation_Transporteur.Value = (x?.Imputation_Transporteur ?? true) && Imputation_Transporteur.Value;
                    Imputation_SELLEVIO.Value = (x?.Imputation_SEPAL ?? true) && Imputation_SELLEVIO.Value;
                    Imputation_SELLEVIO_Entrepot.Value = (x?.Imputation_SEPAL_Entrepot ?? true) && Imputation_SELLEVIO_Entrepot.Value;
                    Imputation_SELLEVIO_Logistique.Value = (x?.Imputation_SEPAL_Logistique ?? true) && Imputation_SELLEVIO_Logistique.Value;
                    Imputation_SELLEVIO_Achat.Value = (x?.Imputation_SEPAL_Achat ?? true) && Imputation_SELLEVIO_Achat.Value;
                    Imputation_SELLEVIO_ADV.Value = (x?.Imputation_SEPAL_ADV ?? true) && Imputation_SELLEVIO_ADV.Value;
                    Imputation_SELLEVIO_Commerce.Value = (x?.Imputation_SEPAL_Commerce ?? true) && Imputation_SELLEVIO_Commerce.Value;
                });

            //Mise à jour de clos client selon l'imputation chez le client
            this.WhenAnyValue(x => x.Imputation_Client.Value)
                .Skip(1)
                .Subscribe(x =>
                {
                    // Setting an imputation reopens that party's closure (null) and clearing it
                    // marks the closure as true; the true value then goes through the Clos_Client
                    // check further down.
                    if (x)
                        Clos_Client.Value = null;
                    else
                        Clos_Client.Value = true;
                });
            // Unsetting the supplier closure skips every check; only true is verified, and a
            // failed check writes null back, which re-enters this handler with null and stops.
            this.WhenAnyValue(x => x.Clos_Fournisseur.Value)
                .Skip(1)
                .Subscribe(x =>
                {
                    // L'utilisateur clos la réclamation avec le fournisseur, on vérifie la cohérence des données
                    if(x == true)
                    {
                        // Renseigner le fournisseur est obligatoire pour clore avec lui
                        if (!Demande_Avoir_Fournisseur.Value.HasValue && Fournisseur.Value != null)
                            Clos_Fournisseur.Value = null;
                        // L'avoir du fournisseur demandé doit être fait pour clore
                        if (Demande_Avoir_Fournisseur.Value == true && !List_Avoir_Fournisseur.Any())
                        {
                            MessageBoxService.Current.ShowMessageBoxInformation("Impossible de clore car un avoir du fournisseur est toujours en attente", true);
                            Clos_Fournisseur.Value = null;
                        }
                    }
                });
            this.WhenAnyValue(x => x.Clos_Transporteur.Value)
                .Skip(1)
                .Subscribe(x =>
                {
                    // L'utilisateur clos la réclamation avec le transporteur, on vérifie la cohérence des données
                    if(x == true)
                    {
                        // Renseigner le transporteur est obligatoire pour clore avec lui
                        if (!Demande_Facturation.Value.HasValue && Transporteur.Value != null)
                            Clos_Transporteur.Value = null;
                        // La facture au transporteur demandée doit être faîte pour clore
                        if (Demande_Facturation.Value == true && !List_Facture_Client.Where(fc => fc.Client == Transporteur.Value?.Identifiant).Any())
                        {
                            MessageBoxService.Current.ShowMessageBoxInformation("Impossible de clore car une facture au transporteur est toujours en attente", true);
                            Clos_Transporteur.Value = null;
                        }
                    }
                });
            this.WhenAnyValue(x => x.Clos_Client.Value)
                .Skip(1)
                .Subscribe(x =>
                {
                    // L'utilisateur clos la réclamation avec le client, on vérifie la cohérence des données
                    if(x == true)
                    {
                        // Renseigner le client est obligatoire pour clore avec le client
                        if (!Demande_Avoir_Client.Value.HasValue && Client.Value != null)
                            Clos_Client.Value = null;
                        // L'avoir du client demandé doit être faîte pour clore
                        if (Demande_Avoir_Client.Value == true && !List_Avoir_Client.Where(ac => ac.Client == Client.Value?.Identifiant).Any())
                        {
                            MessageBoxService.Current.ShowMessageBoxInformation("Impossible de clore car un avoir client est toujours en attente", true);
                            Clos_Client.Value = null;
                        }
                    }
                });

            //Mise à jour de clos fournisseur selon l'imputation fournisseur
            this.WhenAnyValue(x => x.Imputation_Fournisseur.Value)
                .Skip(1)
                .Subscribe(x =>
                {
                    if (x)
                        Clos_Fournisseur.Value = null;
                    else
                        Clos_Fournisseur.Value = true;
                });

            //Mise à jour de clos transporteur selon l'imputation transporteur
            this.WhenAnyValue(x => x.Imputation_Transporteur.Value)
                .Skip(1)
                .Subscribe(x =>
                {
                    if (x)
                        Clos_Transporteur.Value = null;
                    else
                        Clos_Transporteur.Value = true;
                });

            //Mise à jour de la demande d'avoir au fournisseur si aucun fournisseur de sélectionné
            this.WhenAnyValue(x => x.Demande_Avoir_Fournisseur.Value)
                .Skip(1)
                .Subscribe(x => 
                {
                    // With no supplier selected, any answer other than false (true or null) is
                    // forced back to false; that write re-enters here with false and stops.
                    if (Fournisseur.Value == null && x != false)
                        Demande_Avoir_Fournisseur.Value = false;
                });

            //Mise à jour de la demande de facture en transporteur si aucun transporteur de sélectionné
            this.WhenAnyValue(x => x.Demande_Facturation.Value)
                .Skip(1)
                .Subscribe(x =>
                {
                    // Same rule for Demande_Facturation: it can only be true or null while a
                    // transporter is selected.
                    if (Transporteur.Value == null && x != false)
                        Demande_Facturation.Value = false;
                });

            //Subscribe Criticite_int to Criticite_booled
            this.WhenAnyValue(x => x.Criticite.Value)
                .Subscribe(x =>
                {
                    // Criticite is shown as a three-state flag: 1 maps to false, 2 to null, and
                    // any other value, such as 3 or 0, maps to true.
                    if (x == 1)
                        Criticite_booled = false;
                    else if (x == 2)
                        Criticite_booled = null;
                    else
                        Criticite_booled = true;
                });
            // Reverse mapping: null gives 2, true gives 3, false gives 1. A Criticite of 0
            // therefore shows as true, and if that changes Criticite_booled, this handler writes
            // back 3.
            this.WhenAnyValue(x => x.Criticite_booled)
                .Skip(1)
                .Subscribe(x =>
                {
                    if (!x.HasValue)
                        Criticite.Value = 2;
                    else if (x == true)
                        Criticite.Value = 3;
                    else
                        Criticite.Value = 1;
                });

            // Clos is true only when all three closures have a value, true or false alike; for
            // example (true, null, false) gives false. Skip(1) keeps the loaded Clos value until
            // one of the three changes.
            this.WhenAnyValue(x => x.Clos_Client.Value, x => x.Clos_Fournisseur.Value, x => x.Clos_Transporteur.Value)
                .Skip(1)
                .Subscribe(x => Clos.Value = x.Item1.HasValue && x.Item2.HasValue && x.Item3.HasValue);

            // Computed once at the end of loading, not kept in sync: the supplier is locked when
            // one is already set and the item is not being edited, and Fournisseur_IsEnabled is
            // always the opposite.
            Fournisseur_IsReadOnly = Fournisseur.Value != null && !IsEditing;
            Fournisseur_IsEnabled = !Fournisseur_IsReadOnly;
        }

        #endregion Override ObservableItemViewModel<Item> Methodes
    }
}
