/*
 * Saves an enterprise edit form in a fixed order. It first checks the new group periods and may
 * refuse the save with a message, then closes any still-open saved group period, stores a new logo
 * file, and adds or updates the Entreprise record. Only if that save succeeds does it write each
 * selected role record (client, supplier, service provider, carrier) and sync the child
 * collections. Each of these reuses the enterprise id from Item2 of the save result. The tuple
 * returned is the enterprise save result alone; the role and collection saves are awaited but
 * their outcomes do not change it.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using SelvoFen.Strings;
using ReactiveUI;
using Splat;
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Forms;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class EntrepriseEditItemViewModel : ObservableEditItemViewModel<Entreprise>
    {

        /// <summary>
        /// Returns (success, enterprise id). Every early exit returns (false, 0) before anything is
        /// written, so the caller can tell a refused save from a stored one by Item1.
        /// </summary>
        public override async Task<System.Tuple<bool, long>> SaveAsync()
        {
            // Si il y a un groupe sans date de debut pour le client, on affiche un message pour la date
            if (List_Groupes.Any(x => x.Identifiant == 0 && x.Date_Debut == null && x.Date_Fin == null))
            {
                // A new group (Identifiant 0) with neither a start nor an end date blocks the
                // save. A new group that has only an end date passes this check.
                MessageBoxService.Current.ShowMessageBoxInformation("Merci d'ajouter une Date de début au Groupe du Client.", true);
                return new System.Tuple<bool, long>(false, 0);
            }

            // Si il y a un groupe sans Date de Fin on vérifie qu'il ne s'agit pas de 2 nouveaux groupes
            if (List_Groupes.Count(x => x.Identifiant == 0 && x.Date_Debut != null && x.Date_Fin == null) > 1)
            {
                // Only one new open-ended period is allowed. For example, two new groups that each
                // have a start date and no end date give a count of 2, and the save is refused.
                // One such group plus a new group with an end date gives 1, and the save goes on.
                MessageBoxService.Current.ShowMessageBoxInformation("Vous ne pouvez pas ajouter 2 Groupes sans Date de Fin..", true);
                return new System.Tuple<bool, long>(false, 0);
            }

            // S'il y a un nouveau groupe on met à jour la date de fin de l'autre
            if (List_Groupes.Any(x => x.Identifiant == 0))
            {
                // The closing below runs only when a new group exists and at least one already
                // saved group (Identifiant > 0) is still open, so it has no end date.
                if (List_Groupes.Any(x => x.Identifiant > 0 && x.Date_Fin == null))
                {
                    foreach (var X in List_Groupes.Where(x => x.Identifiant > 0))
                    {
                        if (!X.Date_Fin.HasValue)
                        {
                            // FirstOrDefault takes the first new group in list order, so with
                            // several new groups only the first one's start date is used. If that
                            // group has no start date, the method returns (false, 0) without a
                            // message. This happens on the first open saved group it meets, before
                            // any end date is assigned.
                            if (List_Groupes.FirstOrDefault(x => x.Identifiant == 0).Date_Debut.HasValue)
                            {
                                // The open saved period ends one day before the new group starts,
                                // so the two periods do not overlap. A start on day D gives an end
                                // on day D-1, with the time of day kept. These end dates are
                                // changed only in memory here and are written later with the group
                                // collection.
                                X.Date_Fin = List_Groupes.FirstOrDefault(x => x.Identifiant == 0).Date_Debut.Value.AddDays(-1);
                            }
                            else
                            {
                                return new System.Tuple<bool, long>(false, 0);
                            }
                        }
                    }
                }
            }

            // date de désarchivage
            if (Archive_Init)
            {
                // An unarchive date is stamped only when the archive state was set up
                // (Archive_Init) and the archive flag is now false. It uses local time. The value
                // reaches the database only through the client record built below, so it is not
                // stored when the enterprise is not a client.
                if (!Archive.Value)
                {
                    this.Client_Date_Desarchivage.Value = DateTime.Now;
                }
            }

            if (Fichier_Logo.Value != null)
            {
                // Only a logo that has not been stored yet (Identifiant 0) is added, and this
                // happens before the enterprise save. That way the new file id is already in
                // toAddOrUpdate.Fichier_Logo when the enterprise is written. If the add fails,
                // Fichier_Logo is left as it was and the save goes on.
                if (Fichier_Logo.Value.Identifiant == 0)
                {
                    var resultFichier = await Services.DataAccessService.Current.FichierDataStore.AddEntityAsync(Fichier_Logo.Value.GetAssociatedItem());

                    if (resultFichier.Item1)
                    {
                        toAddOrUpdate.Fichier_Logo = resultFichier.Item2;
                    }
                }
            }

            // Holds the enterprise store's (success, id) result. The id in Item2 becomes the key
            // of every role record and the link value for every collection below, and the whole
            // tuple is what the method returns.
            System.Tuple<bool, long> SauvegardeEntrepriseResult;

            // Entreprise
            if (IsEditing)
            {
                // IsEditing decides update versus add. Either way, Item2 of the result is what the
                // rest of the method treats as the enterprise id.
                var result = await Services.DataAccessService.Current.EntrepriseDataStore.UpdateEntityAsync(toAddOrUpdate);
                SauvegardeEntrepriseResult = result;
            }
            else
            {
                var result = await Services.DataAccessService.Current.EntrepriseDataStore.AddEntityAsync(toAddOrUpdate);
                SauvegardeEntrepriseResult = result;

            }

            // Si la sauvegarde ok
            if (SauvegardeEntrepriseResult.Item1)
            {
                // Client
                if (IsClient.Value)
                {
                    // The client record shares its key with the enterprise: both Identifiant and
                    // Entreprise get the saved enterprise id. SetParent attaches the enterprise
                    // entity to it.
                    Client newOrUpdated = new Entities.Client();
                    newOrUpdated.SetParent(toAddOrUpdate);

                    newOrUpdated.Identifiant = SauvegardeEntrepriseResult.Item2;
                    newOrUpdated.Entreprise = SauvegardeEntrepriseResult.Item2;
                    newOrUpdated.Code = Client_Code.Value;
                    newOrUpdated.Bloque = Client_Bloque.Value;
                    newOrUpdated.Impression_Facture = Client_Impression_Facture.Value;
                    newOrUpdated.Prospect = Client_Prospect.Value;
                    newOrUpdated.Livraison_72H = Client_Livraison_72H.Value;
                    newOrUpdated.Nb_Facture_Edition = Client_Nb_Facture_Edition.Value;
                    newOrUpdated.Assurance_Credit = Client_Assurance_Credit.Value;
                    newOrUpdated.Coefficient_habillage_prix_defaut = Client_Coefficient_habillage_prix_defaut.Value;
                    // For the lookups below, a missing selection gives null. Taux_TVA,
                    // Mode_Reglement, Type_Client and Delai_Reglement also turn a selection with
                    // Identifiant 0 into null. Secteur is only null-checked, so a selection with
                    // id 0 is stored as 0.
                    newOrUpdated.Secteur = Client_Secteur.Value != null ? Client_Secteur.Value.Identifiant : (long?)null;
                    newOrUpdated.Taux_TVA = Client_Taux_TVA.Value != null && Client_Taux_TVA.Value.Identifiant != 0 ? Client_Taux_TVA.Value.Identifiant : (long?)null;
                    newOrUpdated.Mode_Reglement = Client_Mode_Reglement.Value != null && Client_Mode_Reglement.Value.Identifiant != 0 ? Client_Mode_Reglement.Value.Identifiant : (long?)null;
                    newOrUpdated.Bulletin_Analyse = Client_Bulletin_Analyse.Value;
                    newOrUpdated.Mauvais_Payeur = Client_Mauvais_Payeur.Value;
                    newOrUpdated.Gratuite = Client_Gratuite.Value;
                    newOrUpdated.Export = Client_Export.Value;
                    newOrUpdated.ForceProforma = Client_ForceProforma.Value;
                    newOrUpdated.Blocage_Si_Facture_Non_Payee = Client_Blocage_Si_Facture_Non_Payee.Value;
                    newOrUpdated.Type_Client = Client_Type_Client.Value != null && Client_Type_Client.Value.Identifiant != 0 ? Client_Type_Client.Value.Identifiant : (long?)null;
                    newOrUpdated.Date_Desarchivage = Client_Date_Desarchivage.Value;
                    newOrUpdated.Date_Rep = Client_Date_Rep.Value;
                    newOrUpdated.IsRepable = Client_IsRepable.Value;
                    newOrUpdated.IsRepableButNotFacturable = Client_IsRepableButNotFacturable.Value;
                    newOrUpdated.Forfait_Transport = Client_Forfait_Transport.Value;
                    newOrUpdated.Compte_Payeur = Client_Compte_Payeur.Value;
                    newOrUpdated.Commentaire = Client_Commentaire.Value;
                    newOrUpdated.Delai_Reglement = Client_Delai_Reglement.Value != null && Client_Delai_Reglement.Value.Identifiant != 0 ? Client_Delai_Reglement.Value.Identifiant : (long?)null;
                    newOrUpdated.Commentaire_Facture = Client_Commentaire_Facture.Value;
                    newOrUpdated.Commentaire_BA = Client_Commentaire_BA.Value;
                    newOrUpdated.Code_Groupement = Client_Code_Groupement.Value;
                    newOrUpdated.Generer_Tarif = Client_Generer_Tarif.Value;
                    newOrUpdated.Generer_Tarif_Centrale = Client_Generer_Tarif_Centrale.Value;
                    newOrUpdated.Dep_Client_Force = Client_Dep_Client_Force.Value;
                    newOrUpdated.Depart = Client_Depart.Value;
                    newOrUpdated.Franco1 = Client_Franco1.Value;
                    newOrUpdated.Franco2 = Client_Franco2.Value;
                    newOrUpdated.Franco5 = Client_Franco5.Value;
                    newOrUpdated.Franco8 = Client_Franco8.Value;
                    newOrUpdated.Franco10 = Client_Franco10.Value;
                    newOrUpdated.Franco13 = Client_Franco13.Value;
                    newOrUpdated.Franco15 = Client_Franco15.Value;
                    newOrUpdated.Franco21 = Client_Franco21.Value;
                    newOrUpdated.Transport1 = Client_Transport1.Value;
                    newOrUpdated.Transport2 = Client_Transport2.Value;
                    newOrUpdated.Transport5 = Client_Transport5.Value;
                    newOrUpdated.Transport8 = Client_Transport8.Value;
                    newOrUpdated.Transport10 = Client_Transport10.Value;
                    newOrUpdated.Transport13 = Client_Transport13.Value;
                    newOrUpdated.Transport15 = Client_Transport15.Value;
                    newOrUpdated.Transport21 = Client_Transport21.Value;
                    newOrUpdated.Packing_List = Client_Packing_List.Value;
                    // Unlike the other lookups, a missing sales representative gives 0, not null.
                    newOrUpdated.Salarie_Representant = Client_Salarie_Representant.Value != null ? Client_Salarie_Representant.Value.Identifiant : 0;
                    newOrUpdated.Salarie_ADV = Client_Salarie_ADV.Value != null ? Client_Salarie_ADV.Value.Identifiant : (long?)null;
                    newOrUpdated.Depot_Delai_Livraison_En_Heures = Client_Depot_Delai_Livraison_En_Heures.Value;
                    newOrUpdated.Direct_Delai_Livraison_En_Heures = Client_Direct_Delai_Livraison_En_Heures.Value;

                    newOrUpdated.Date_Passage_Prospect_Client = Date_Passage_Prospect_Client.Value;
                    // The prospect-to-client date is filled in only when none is recorded and the
                    // prospect flag is false. For example, clearing the prospect flag on a client
                    // with no date stamps the current local time. If Client_Prospect itself is
                    // null, ?? true treats the client as a prospect, so no date is stamped.
                    if (Date_Passage_Prospect_Client.Value == null)
                    {
                        if (!(Client_Prospect?.Value ?? true))
                        {
                            newOrUpdated.Date_Passage_Prospect_Client = DateTime.Now;
                        }
                    }

                    // Update is used only when editing an enterprise that already had a client
                    // record (wasClient). An existing enterprise newly marked as a client gets an
                    // add instead. When IsClient is false this whole block is skipped, and no
                    // client record is removed here.
                    if (IsEditing && wasClient)
                    {
                        await Services.DataAccessService.Current.ClientDataStore.UpdateEntityAsync(newOrUpdated);
                    }
                    else
                    {
                        await Services.DataAccessService.Current.ClientDataStore.AddEntityAsync(newOrUpdated);
                    }
                }

                // Fournisseur
                if (IsFournisseur.Value)
                {
                    // The supplier record follows the same pattern: the same id serves as
                    // Identifiant and Entreprise, and the form fields are copied one by one.
                    Fournisseur newOrUpdated = new Entities.Fournisseur();
                    newOrUpdated.SetParent(toAddOrUpdate);

                    newOrUpdated.Identifiant = SauvegardeEntrepriseResult.Item2;
                    newOrUpdated.Entreprise = SauvegardeEntrepriseResult.Item2;
                    newOrUpdated.Code = Fournisseur_Code.Value;
                    newOrUpdated.Bloque = Fournisseur_Bloque.Value;
                    newOrUpdated.Date_Debut_Fermeture = Fournisseur_Date_Debut_Fermeture.Value;
                    newOrUpdated.Date_Fin_Fermeture = Fournisseur_Date_Fin_Fermeture.Value;
                    newOrUpdated.Commentaire = Fournisseur_Commentaire.Value;
                    newOrUpdated.Forfait_Transport = Fournisseur_Forfait_Transport.Value;
                    newOrUpdated.Tranche_Tarif = Fournisseur_Tranche_Tarif.Value;
                    newOrUpdated.Compte_Payeur = Fournisseur_Compte_Payeur.Value;
                    newOrUpdated.IsLaboratoire = IsLaboratoire.Value;
                    newOrUpdated.Maritime = Fournisseur_Maritime.Value;
                    newOrUpdated.Remise_Documentaire = Fournisseur_Remise_Documentaire.Value;
                    newOrUpdated.Incoterm_Assurance = Fournisseur_Incoterm_Assurance.Value;
                    newOrUpdated.Incoterm_Droit_Douane = Fournisseur_Incoterm_Droit_Douane.Value;
                    newOrUpdated.Incoterm_Fret_Maritime = Fournisseur_Incoterm_Fret_Maritime.Value;
                    newOrUpdated.Incoterm_Transport = Fournisseur_Incoterm_Transport.Value;
                    newOrUpdated.Incoterm_Ville = Fournisseur_Incoterm_Ville.Value;
                    newOrUpdated.Echange_Palette_Obligatoire = Fournisseur_Echange_Palette_Obligatoire.Value;
                    // Incoterm, Secteur, Devise and Agent are only null-checked. Taux_TVA,
                    // Mode_Reglement and Delai_Reglement also map a selection with Identifiant 0
                    // to null.
                    newOrUpdated.Incoterm = Fournisseur_Incoterm.Value != null ? Fournisseur_Incoterm.Value.Identifiant : (long?)null;
                    newOrUpdated.Secteur = Fournisseur_Secteur.Value != null ? Fournisseur_Secteur.Value.Identifiant : (long?)null;
                    newOrUpdated.Taux_TVA = Fournisseur_Taux_TVA.Value != null && Fournisseur_Taux_TVA.Value.Identifiant != 0 ? Fournisseur_Taux_TVA.Value.Identifiant : (long?)null;
                    newOrUpdated.Mode_Reglement = Fournisseur_Mode_Reglement.Value != null && Fournisseur_Mode_Reglement.Value.Identifiant != 0 ? Fournisseur_Mode_Reglement.Value.Identifiant : (long?)null;
                    newOrUpdated.Delai_Reglement = Fournisseur_Delai_Reglement.Value != null && Fournisseur_Delai_Reglement.Value.Identifiant != 0 ? Fournisseur_Delai_Reglement.Value.Identifiant : (long?)null;
                    newOrUpdated.Devise = Fournisseur_Devise.Value != null ? Fournisseur_Devise.Value.Identifiant : (long?)null;
                    newOrUpdated.Agent = Fournisseur_Agent.Value != null ? Fournisseur_Agent.Value.Identifiant : (long?)null;
                    newOrUpdated.Grand_Import = Fournisseur_Grand_Import.Value;
                    newOrUpdated.Lot_Definition = Fournisseur_Lot_Definition.Value;
                    newOrUpdated.Lot_Mode_Identification_UVC = Fournisseur_Lot_Mode_Identification_UVC.Value;
                    newOrUpdated.Lot_Mode_Identification_UVC_DDM = Fournisseur_Lot_Mode_Identification_UVC_DDM.Value;
                    newOrUpdated.Lot_Mode_Identification_Colis = Fournisseur_Lot_Mode_Identification_Colis.Value;
                    newOrUpdated.Lot_Mode_Identification_Colis_DDM = Fournisseur_Lot_Mode_Identification_Colis_DDM.Value;
                    newOrUpdated.Lot_Definition_En = Fournisseur_Lot_Definition_En.Value;
                    newOrUpdated.Lot_Mode_Identification_UVC_En = Fournisseur_Lot_Mode_Identification_UVC_En.Value;
                    newOrUpdated.Lot_Mode_Identification_UVC_DDM_En = Fournisseur_Lot_Mode_Identification_UVC_DDM_En.Value;
                    newOrUpdated.Lot_Mode_Identification_Colis_En = Fournisseur_Lot_Mode_Identification_Colis_En.Value;
                    newOrUpdated.Lot_Mode_Identification_Colis_DDM_En = Fournisseur_Lot_Mode_Identification_Colis_DDM_En.Value;
                    newOrUpdated.Nb_Jrs_Livraison = Fournisseur_Nb_Jrs_Livraison.Value;

                    // As for the client, update is used only if the enterprise was already a
                    // supplier before this edit; otherwise the record is added.
                    if (IsEditing && wasFournisseur)
                    {
                        await Services.DataAccessService.Current.FournisseurDataStore.UpdateEntityAsync(newOrUpdated);
                    }
                    else
                    {
                        await Services.DataAccessService.Current.FournisseurDataStore.AddEntityAsync(newOrUpdated);
                    }
                }

                // PRESTATAIRE
                if (IsPrestataire.Value)
                {
                    // The service provider record holds only its sector link besides the shared
                    // enterprise id. A missing sector gives null.
                    Prestataire newOrUpdated = new Entities.Prestataire();
                    newOrUpdated.SetParent(toAddOrUpdate);
                    
                    newOrUpdated.Identifiant = SauvegardeEntrepriseResult.Item2;
                    newOrUpdated.Entreprise = SauvegardeEntrepriseResult.Item2;
                    newOrUpdated.Secteur_Prestataire = Prestataire_Secteur_Prestataire.Value != null ? Prestataire_Secteur_Prestataire.Value.Identifiant : (long?)null;

                    // An add is chosen unless editing an enterprise that already had this role
                    // (wasPrestataire).
                    if (IsEditing && wasPrestataire)
                    {
                        await Services.DataAccessService.Current.PrestataireDataStore.UpdateEntityAsync(newOrUpdated);
                    }
                    else
                    {
                        await Services.DataAccessService.Current.PrestataireDataStore.AddEntityAsync(newOrUpdated);
                    }
                }

                // TRANSPORTEUR
                if (IsTransporteur.Value)
                {
                    // The carrier record is keyed by the enterprise id as well. It also stores
                    // that same id in its Fournisseur field.
                    Transporteur newOrUpdated = new Entities.Transporteur();
                    newOrUpdated.SetParent(toAddOrUpdate);

                    newOrUpdated.Identifiant = SauvegardeEntrepriseResult.Item2;
                    newOrUpdated.Entreprise = SauvegardeEntrepriseResult.Item2;
                    newOrUpdated.Fournisseur = SauvegardeEntrepriseResult.Item2;
                    newOrUpdated.URL_Tracking = Transporteur_URL_Tracking.Value;
                    newOrUpdated.Commentaire_Transporteur = Transporteur_Commentaire_Transporteur.Value;
                    newOrUpdated.Identifiant_Client = Transporteur_Identifiant_Client.Value;
                    // A missing VAT rate for transport gives null. This lookup is only
                    // null-checked.
                    newOrUpdated.Taux_TVA_Transport = Taux_TVA_Transport.Value != null ? Taux_TVA_Transport.Value.Identifiant : (long?)null;
                    newOrUpdated.Non_Echange_Palette = Transporteur_Non_Echange_Palette.Value;

                    // An update is done only for an enterprise that was already a carrier before
                    // the edit.
                    if (IsEditing && wasTransporteur)
                    {
                        await Services.DataAccessService.Current.TransporteurDataStore.UpdateEntityAsync(newOrUpdated);
                    }
                    else
                    {
                        await Services.DataAccessService.Current.TransporteurDataStore.AddEntityAsync(newOrUpdated);
                    }
                }

                // CONTACTS
                await SaveCollectionMappedNNWithIdentifier_Entity<Contact, Vue_Contact_List>(Contacts.Value.Where(x => x.Identifiant == 0).ToList(), Contacts_Updated.Where(x => x.Identifiant != 0).ToList(), Contacts_Removed, DataAccessService.Current.ContactDataStore, (x) =>
                {
                    // New contacts are the entries of Contacts.Value with Identifiant 0, while
                    // updates come from the separate Contacts_Updated tracking list. So a changed
                    // contact is saved only if it was recorded there. This callback stamps each
                    // saved contact with the enterprise id.
                    x.Entreprise = SauvegardeEntrepriseResult.Item2;
                });

                // Client_Article
                await SaveCollectionMappedNNWithIdentifier_ItemViewModel<Client_ArticleItemViewModel, Client_Article, Vue_Client_Article_List>(ListArticle.Where(x => x.Identifiant == 0 && x.Article_Selected != null).ToList(), ListArticle.Where(x => x.Identifiant != 0 && x.Article_Selected != null).ToList(), ListArticle_Supprimes, DataAccessService.Current.Client_ArticleDataStore, (x) =>
                {
                    // Article rows with no article selected are left out of both the add and the
                    // update lists. Each saved row gets the enterprise id as its Client. Removed
                    // rows go through the soft-delete path.
                    x.Client = SauvegardeEntrepriseResult.Item2;
                }, isSoftDeletable: true);

                // ARTICLE_EXCLU
                await SaveCollectionMappedNNWithIdentifier_Entity<Client_Article_RHD, Vue_Client_Article_RHD_List>(ListArticle_Exclu.Where(x => x.Identifiant == 0 && x.Article != 0).ToList(), ListArticle_Exclu.Where(x => x.Identifiant != 0 && x.Article != 0).ToList(), ListArticle_Exclu_Supprimes, DataAccessService.Current.Client_Article_RHDDataStore, (x) =>
                {
                    // Excluded-article rows whose Article is 0 are left out of both lists. Each
                    // saved row is linked to the enterprise id as Client.
                    x.Client = SauvegardeEntrepriseResult.Item2;
                }, isSoftDeletable: true);

                // List_Groupes
                await SaveCollectionMappedNNWithIdentifier_ItemViewModel<GroupeItemViewModel, Groupe, Vue_Groupe_List>(List_Groupes.Where(x => x.Identifiant == 0).ToList(), List_Groupes.Where(x => x.Identifiant != 0).ToList(), ListGroupes_Supprimes, DataAccessService.Current.GroupeDataStore, (x) =>
                {
                    // The update list includes the saved groups whose end dates were set earlier
                    // in this method, so this call is what stores those closings. New groups get
                    // the enterprise id here.
                    x.Entreprise = SauvegardeEntrepriseResult.Item2;
                }, isSoftDeletable: true);

                // Adresse_Entreprises
                await SaveCollectionMappedNNWithIdentifier_Entity<Adresse_Entreprise, Vue_Adresse_Entreprise_List>(Adresse_Entreprises.Value.Where(x => x.Identifiant == 0).ToList(), Adresse_Entreprises_Updated.Where(x => x.Identifiant != 0).ToList(), Adresse_Entreprises_Removed, DataAccessService.Current.Adresse_EntrepriseDataStore, (x) =>
                {
                    // Addresses follow the contacts pattern. New ones come from the live list with
                    // Identifiant 0, changes come from Adresse_Entreprises_Updated, and removals
                    // come from Adresse_Entreprises_Removed.
                    x.Entreprise = SauvegardeEntrepriseResult.Item2;
                });

                // Informations_Bancaires
                await SaveCollectionMappedNNWithIdentifier_Entity<Informations_Bancaire_Entreprise, Vue_Informations_Bancaire_Entreprise_List>(Informations_Bancaires.Value.Where(x => x.Identifiant == 0).ToList(), Informations_Bancaires_Updated.Where(x => x.Identifiant != 0).ToList(), Informations_Bancaires_Removed, DataAccessService.Current.Informations_Bancaire_EntrepriseDataStore, (x) =>
                {
                    // Bank details use the same split of new, updated and removed lists as
                    // addresses. Each saved entry is linked to the enterprise id.
                    x.Entreprise = SauvegardeEntrepriseResult.Item2;
                });

                // Client_Transporteur
                await SaveCollectionMappedNNWithoutIdentifier_Entity<Vue_Transporteur_List, Client_Transporteur>(Client_Transporteurs_Added, Client_Transporteurs_Removed, DataAccessService.Current.Client_TransporteurDataStore, true, SauvegardeEntrepriseResult.Item2, (x) =>
                {
                    // Client-carrier links have no id of their own. Each added carrier view is
                    // turned into a new link row that pairs the enterprise id, as Client, with
                    // that carrier's Identifiant.
                    Client_Transporteur cli = new Entities.Client_Transporteur();
                    cli.Client = SauvegardeEntrepriseResult.Item2;
                    cli.Transporteur = x.Identifiant;

                    return cli;
                });

                // Transporteur_Sous_Traitance
                await SaveCollectionMappedNNWithIdentifier_ItemViewModel<Transporteur_Sous_TraitanceItemViewModel, Transporteur_Sous_Traitance, Vue_Transporteur_Sous_Traitance_List>(Transporteur_ListTransporteur_Sous_Traitance.Where(x => x.Identifiant == 0 && (x.Sous_Traitant ?? string.Empty) != string.Empty).ToList(), Transporteur_ListTransporteur_Sous_Traitance.Where(x => x.Identifiant != 0).ToList(), Transporteur_ListTransporteur_Sous_Traitance_Supprimes, DataAccessService.Current.Transporteur_Sous_TraitanceDataStore, (x) =>
                {
                    // A new subcontracting row is saved only if its Sous_Traitant text is neither
                    // null nor empty. Rows already stored are passed for update whatever that text
                    // holds. Each saved row gets the enterprise id as Transporteur.
                    x.Transporteur = SauvegardeEntrepriseResult.Item2;
                }, isSoftDeletable: true);
            }

            // If the enterprise save failed, no role record or collection was written. The logo
            // upload and the in-memory group end dates set earlier are not undone.
            return SauvegardeEntrepriseResult;
        }
    }
}
