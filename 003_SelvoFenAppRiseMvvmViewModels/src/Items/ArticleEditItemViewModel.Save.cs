/*
 * Saves an article edit form in a fixed order: the base save, clean-up of the article's codes,
 * checks and closing of purchase-price periods, an optional photo upload, the article itself, and
 * then every dependent collection. The article identifier in the store's answer links each child
 * collection, so those saves run only when the article store reports success. The after-save work
 * archives or unarchives contracts and alerts on edits. It may also generate a technical sheet
 * after the user confirms, and it generates label modules when counter-validation is switched on.
 * Helper methods recompute the current purchase price, close the open price period, total the cost
 * lines and build a supply-grouping code from the address.
 */
namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    using SelvoFen.App.DataStores;
    using SelvoFen.App.Services;
    using SelvoFen.Constants;
    using SelvoFen.Entities;
    using SelvoFen.Entities_Lists;
    using System.Linq;
    using System;
    using System.Collections.Generic;
    using System.Reactive.Linq;
    using System.Threading.Tasks;
    using SelvoFen.Extensions;
    using System.ComponentModel;
    using SelvoFen.Entities.Base;

    /// <summary>
    /// Defines the <see cref="ArticleEditItemViewModel" />.
    /// </summary>
    public partial class ArticleEditItemViewModel : Base.BaseBase_ArticleEditItemViewModel<Article>
    {
        #region Methods

        /// <summary>
        /// The SaveAsync.
        /// </summary>
        /// <returns>The <see cref="Task{Tuple}"/>.</returns>
        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            Tuple<bool, long> retour = null;
            // The base save is awaited before any article field below is adjusted, so the
            // assignments that follow run after it.
            await SaveBaseAsync();

            // An empty article code is stored as null rather than as an empty string.
            if (toAddOrUpdate.Code_Article == string.Empty)
            {
                toAddOrUpdate.Code_Article = null;
            }

            if (IsNotMarchandise.Value == true)
            {
                // A null EAN-13 and an empty one both count as missing, so only then is a code
                // generated for a non-merchandise item.
                if ((Code_EAN13.Value ?? string.Empty) == string.Empty)
                {
                    await EAN13Generation(IsNotMarchandise.Value);

                    string ean13Key = string.Empty;
                    if (this.Code_EAN13.Value != null && this.Code_EAN13.Value.Length == 12)
                    {
                        ean13Key = _checksum_ean13(this.Code_EAN13.Value).ToString();
                    }
                    else
                    {
                        ean13Key = string.Empty;
                    }
                }
            }

            // The base-article reference is pointed at the article's own identifier.
            toAddOrUpdate.Base_Article = toAddOrUpdate.Identifiant;

            // Each stored barcode is the edited body followed by its separate key field. String
            // concatenation treats a null part as empty, so a null key stores the body alone. For
            // example, body "123456789012" with key "8" stores "1234567890128".
            toAddOrUpdate.Code_EAN13 = Code_EAN13.Value + Code_EAN13_Key;
            toAddOrUpdate.Code_EAN14_Colis = Code_EAN14_Colis.Value + Code_EAN14_Colis_Key;
            toAddOrUpdate.Code_EAN14_Palette = Code_EAN14_Palette.Value + Code_EAN14_Palette_Key;

            //On vérifie cote VM qu'il n'y a pas 2 open
            if (this.ListPrix_Achat_Article.Count(x => x.Identifiant == 0 && x.Date_Debut.HasValue && !x.Date_Fin.HasValue) > 1)
            {
                // Two or more new rows (identifier 0) with a start date and no end date would open
                // overlapping periods, so the save is refused with (false, 0) before the article
                // is stored.
                return new Tuple<bool, long>(false,0);
            }

            // When a new price row exists, each stored row that is still open is closed the day
            // before the first new row's start. For example, a new start of 1 April gives an end
            // date of 31 March.
            if (this.ListPrix_Achat_Article.Any(x => x.Identifiant == 0))
            {
                if (this.ListPrix_Achat_Article.Any(x => x.Identifiant > 0 && x.Date_Fin == null))
                {
                    // The rows are copied in their original order into a new BindingList, which
                    // then replaces the bound list.
                    System.ComponentModel.BindingList<Prix_Achat_ArticleItemViewModel> retourFinal = new System.ComponentModel.BindingList<Prix_Achat_ArticleItemViewModel>();
                    foreach (Prix_Achat_ArticleItemViewModel paavm in this.ListPrix_Achat_Article)
                    {
                        if (paavm.Identifiant > 0 && paavm.Date_Fin == null)
                        {
                            // A row with identifier 0 is known to exist here because of the check
                            // above, so FirstOrDefault finds one.
                            if (this.ListPrix_Achat_Article.FirstOrDefault(x => x.Identifiant == 0).Date_Debut.HasValue)
                            {
                                paavm.Date_Fin = this.ListPrix_Achat_Article.FirstOrDefault(x => x.Identifiant == 0).Date_Debut.Value.AddDays(-1);
                            }
                            else
                            {
                                // If the first new row has no start date, the save stops with
                                // (false, 0). Rows closed earlier in this loop keep their new end
                                // date.
                                return new Tuple<bool, long>(false, 0);
                            }
                        }

                        retourFinal.Add(paavm);
                    }
                    this.ListPrix_Achat_Article = retourFinal;

                    
                }
            }

            // A photo not yet stored (identifier 0) is added first so its new identifier can go on
            // the article. If that add fails, the article keeps its previous photo reference.
            if (this.Fichier_Photo.Value != null && this.Fichier_Photo.Value.Identifiant == 0)
            {
                Tuple<bool, long> retourFichier = await DataAccessService.Current.FichierDataStore.AddEntityAsync(this.Fichier_Photo.Value.GetAssociatedItem());
                if (retourFichier.Item1)
                {
                    toAddOrUpdate.Fichier_Photo = retourFichier.Item2;
                }
            }


            // The update and the insert both go through UpdateArticle (piece FieldHandlers), which stores the
            // article (UpdateEntityAsync or AddEntityAsync) and keeps the store's answer on it.
            if (IsEditing)
            {
                retour = await EnregistrerArticleAsync(toAddOrUpdate);
            }
            else
            {
                retour = await EnregistrerArticleAsync(toAddOrUpdate);
            }

            // Child collections are saved only after a successful article save, and each receives
            // the article identifier from retour.Item2 through its last lambda.
            if (retour.Item1)
            {
                // For identifier-based collections, new rows (identifier 0) are sent only when
                // their key field is set, so a blank new row is dropped. Existing rows and the
                // list of removed rows are passed as they are.
                await this.SaveCollectionMappedNNWithIdentifier_ItemViewModel<FAF_ArticleItemViewModel, SelvoFen.Entities.FAF_Article,
                    SelvoFen.Entities_Lists.Vue_FAF_Article_List>(
                    ListFAF_Article.Where(x => x.Identifiant == 0 && x.Type_FAFs != null).ToList(),
                    ListFAF_Article.Where(x => x.Identifiant != 0 && x.Type_FAFs != null).ToList(),
                    ListFAF_Article_Supprimes,
                    DataAccessService.Current.FAF_ArticleDataStore,
                    x => x.Article = retour.Item2);

                await this.SaveCollectionMappedNNWithIdentifier_ItemViewModel<Article_ArticleItemViewModel, SelvoFen.Entities.Article_Article,
                    SelvoFen.Entities_Lists.Vue_Article_Article_List>(
                    ListArticle_Associes.Where(x => x.Identifiant == 0 && x.Article_Associes != null).ToList(),
                    ListArticle_Associes.Where(x => x.Identifiant != 0).ToList(),
                    ListArticle_Associes_Supprimes,
                    DataAccessService.Current.Article_ArticleDataStore,
                    x => x.Article_Marchandise = retour.Item2);

                await this.SaveCollectionMappedNNWithIdentifier_ItemViewModel<Prix_Achat_ArticleItemViewModel, SelvoFen.Entities.Prix_Achat_Article,
                    SelvoFen.Entities_Lists.Vue_Prix_Achat_Article_List>(
                    ListPrix_Achat_Article.Where(x => x.Identifiant == 0 && x.Montant != null).ToList(),
                    ListPrix_Achat_Article.Where(x => x.Identifiant != 0).ToList(),
                    ListPrix_Achat_Article_Supprimes,
                    DataAccessService.Current.Prix_Achat_ArticleDataStore,
                    x => x.Article = retour.Item2);

                await this.SaveCollectionMappedNNWithIdentifier_ItemViewModel<Article_Caracteristique_Physico_ChimiqueItemViewModel, SelvoFen.Entities.Article_Caracteristique_Physico_Chimique,
                    SelvoFen.Entities_Lists.Vue_Article_Caracteristique_Physico_Chimique_List>(
                    ListArticle_Caracteristique_Physico_Chimique.Where(x => x.Identifiant == 0 && x.Caracteristique_Physico_Chimiques != null).ToList(),
                    ListArticle_Caracteristique_Physico_Chimique.Where(x => x.Identifiant != 0).ToList(),
                    ListArticle_Caracteristique_Physico_Chimique_Supprimes,
                    DataAccessService.Current.Article_Caracteristique_Physico_ChimiqueDataStore,
                    x => x.Article = retour.Item2);

                await this.SaveCollectionMappedNNWithIdentifier_ItemViewModel<Article_CaracteristiqueItemViewModel, SelvoFen.Entities.Article_Caracteristique,
                   SelvoFen.Entities_Lists.Vue_Article_Caracteristique_List>(
                   ListArticle_Caracteristique.Where(x => x.Identifiant == 0 && x.Caracteristiques != null).ToList(),
                   ListArticle_Caracteristique.Where(x => x.Identifiant != 0).ToList(),
                   ListArticle_Caracteristique_Supprimes,
                   DataAccessService.Current.Article_CaracteristiqueDataStore,
                   x => x.Article = retour.Item2);

                await this.SaveCollectionMappedNNWithIdentifier_ItemViewModel<Article_Emballage_MateriauxItemViewModel, SelvoFen.Entities.Article_Emballage_Materiaux,
                    SelvoFen.Entities_Lists.Vue_Article_Emballage_Materiaux_List>(
                    ListArticle_Emballage_Materiaux.Where(x => x.Identifiant == 0 && x.Emballage_Materiauxs != null).ToList(),
                    ListArticle_Emballage_Materiaux.Where(x => x.Identifiant != 0).ToList(),
                    ListArticle_Emballage_Materiaux_Supprimes,
                    DataAccessService.Current.Article_Emballage_MateriauxDataStore,
                    x => x.Article = retour.Item2);

               await this.SaveCollectionMappedNNWithIdentifier_ItemViewModel<CompositionItemViewModel, SelvoFen.Entities.Composition,
                   SelvoFen.Entities_Lists.Vue_Composition_List>(
                   ListComposition.Where(x => x.Identifiant == 0 && x.Libelle != null).ToList(),
                   ListComposition.Where(x => x.Identifiant != 0).ToList(),
                   ListComposition_Supprimes,
                   DataAccessService.Current.CompositionDataStore,
                   x => x.Article = retour.Item2);

                // The client, supplier and contaminant links are saved from their added and
                // removed lists. Each link is built from the article identifier and the linked
                // item's Identifiant.
                await this.SaveCollectionMappedNNWithoutIdentifier_Entity<Vue_Client_List, Article_Client>(
                    this.Article_Clients_Added,
                    this.Article_Clients_Removed,
                    DataAccessService.Current.Article_ClientDataStore,
                    true,
                    retour.Item2,
                    x => new Article_Client { Article = retour.Item2, Client = x.Identifiant });

                await this.SaveCollectionMappedNNWithoutIdentifier_Entity<Vue_Fournisseur_List, Article_Fournisseur>(
                    this.Article_Fournisseurs_Added,
                    this.Article_Fournisseurs_Removed,
                    DataAccessService.Current.Article_FournisseurDataStore,
                    true,
                    retour.Item2,
                    x => new Article_Fournisseur { Article = retour.Item2, Fournisseur = x.Identifiant });

                    
                await this.SaveCollectionMappedNNWithoutIdentifier_Entity<Vue_Contaminant_List, Article_Contaminant>(
                    this.Article_Contaminants_Added,
                    this.Article_Contaminants_Removed,
                    DataAccessService.Current.Article_ContaminantDataStore,
                    true,
                    retour.Item2,
                    x => new Article_Contaminant { Article = retour.Item2, Contaminant = x.Identifiant });

                // Runs only once the article and all its collections have been saved.
                await AfterSaveItemAsync(retour.Item2);
            }

            // On failure the store's answer is returned unchanged, and no child collection has
            // been written.
            return retour;
        }

        /// <summary>
        /// The ActionsToDoInBackgroundAfterSave.
        /// </summary>
        /// <param name="identifier">The identifier<see cref="long"/>.</param>
        /// <returns>The <see cref="Task"/>.</returns>
        public override async Task ActionsToDoInBackgroundAfterSaveAsync(long identifier, bool isAfterAdd)
        {
            await Task.Delay(0);

            // Archiving steps run only after an edit, never after an add, and they read
            // this.Identifiant, which must hold a value here.
            if (isAfterAdd == false)
            {
                // Archiving ends contracts and alerts with flag 0. Unarchiving below restores
                // alerts only, with flag 1.
                if (this.isArchive == true)
                {
                    await DataAccessService.Current.ArticleDataStore.ArchivageContratsAutoAsync(this.Identifiant.Value);
                    await DataAccessService.Current.ArticleDataStore.ArchivageAlerteAutoAsync(this.Identifiant.Value, ShellViewModel.Current.ConnectedUser.Salarie.GetValueOrDefault(), 0);
                }

                if (this.isUnArchive == true)
                {
                    await DataAccessService.Current.ArticleDataStore.ArchivageAlerteAutoAsync(this.Identifiant.Value, ShellViewModel.Current.ConnectedUser.Salarie.GetValueOrDefault(), 1);
                }
            }

            // Generation needs the technical-sheet right. The article's view item is read fresh
            // from the store, and only merchandise articles continue.
            if (SecurityService.Current.GetSecurity(SecurityKeys.GenerationFicheTechnique))
            {
                Vue_Article_List arti = await DataAccessService.Current.ArticleDataStore.GetViewItemAsync(identifier);

                if (!arti.IsNotMarchandise)
                {


                    if (MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Souhaitez-vous générer une nouvelle version de Fiche Technique pour cet article? (cette opération est irreversible, toute erreur de manipulation entrainera un achat automatique de bonbon au service informatique avant toute demande de correction)"))
                    {
                        // All three checklist flags must be true before the sheet is generated.
                        // Otherwise the user is only told why nothing happened.
                        if (this.Check_List_FTF.Value && this.Check_List_Certification_Emballage.Value && this.Check_List_Etude_Fraude.Value)
                        {
                            // After the sheet update, the counter-validation flag, date and
                            // employee are cleared on the view item and written back.
                            await DataAccessService.Current.ArticleDataStore.MAJFTAsync(DateTime.Now, ShellViewModel.Current.ConnectedUser.Salarie.GetValueOrDefault(), (long)identifier);
                            arti.ContreValidation_FT = false;
                            arti.Contrevalidation_FT_Date = null;
                            arti.ContreValidation_FT_Salarie = null;
                            await DataAccessService.Current.ArticleDataStore.UpdateEntityAsync(arti);
                        }
                        else
                        {
                            MessageBoxService.Current.ShowMessageBoxInformation("Tous les éléments de la check list n'ont pas été validés, la fiche technique ne peut donc pas être générée.");
                        }
                    }
                }
            }

            // Label modules are generated only when counter-validation was off at load and is on
            // now, so saving again with it still on does not repeat the generation.
            if (!this.ContreValidation_FT_Init && this.ContreValidation_FT.Value)
            {
                //Génération des modules étiquettes
                await DataAccessService.Current.ArticleDataStore.GenerationModulesEtiquettesAsync(DateTime.Now, ShellViewModel.Current.ConnectedUser.Salarie.GetValueOrDefault(), identifier);
            }
        }


        /// <summary>
        /// Sets Prix_Achat to the highest amount among rows whose period covers the reference date,
        /// which is Date_Prix_Achat or today. A missing start or end counts as the reference date
        /// itself, so an open bound always matches. For example, with reference 15 May, a row from
        /// 1 Jan to 30 Apr at 10 and an open row from 1 May at 12 give 12.
        /// </summary>
        private async Task AutoSetPrix_Achat()
        {
            await Task.Delay(0);

            IEnumerable<SelvoFen.App.Rise.Mvvm.ViewModels.Items.Prix_Achat_ArticleItemViewModel> ListPAValide = ListPrix_Achat_Article?.Where(y => (y?.Date_Debut ?? Date_Prix_Achat?.Value ?? DateTime.Today) <= (Date_Prix_Achat?.Value ?? DateTime.Today) && (y?.Date_Fin ?? Date_Prix_Achat?.Value ?? DateTime.Today) >= (Date_Prix_Achat?.Value ?? DateTime.Today))
                ?? new List<SelvoFen.App.Rise.Mvvm.ViewModels.Items.Prix_Achat_ArticleItemViewModel>();

            // If no row covers the date, the price becomes null. Max over nullable amounts skips
            // null values.
            this.Prix_Achat.Value = ListPAValide.Any() ? ListPAValide.Max(x => x?.Montant ?? default(double?)) : default(double?);
        }

        private async Task AutoClosePA()
        {
            await Task.Delay(0);

            // The row closed is the first one with no end date, and only if some row starts before
            // the latest start date. It is closed the day before that latest start, e.g. latest
            // start 10 March gives an end date of 9 March. If no row qualifies, nothing is
            // changed.
            var paaToClose = this.ListPrix_Achat_Article.FirstOrDefault(paa => paa.Date_Fin == null && this.ListPrix_Achat_Article.Any(paa2 => paa2.Date_Debut < this.ListPrix_Achat_Article.Max(paa3 => paa3.Date_Debut)));
            if (paaToClose != null)
            {
                paaToClose.Date_Fin = this.ListPrix_Achat_Article.Max(paa3 => paa3.Date_Debut).Value.AddDays(-1); //on veut avoir fermé tous les autres avant d'ouvrir le suivant
            }
        }

        /// <summary>
        /// The total starts from the depot carriage cost and adds each line's amount. A percentage
        /// line (Type_Valeur true) first has its amount recomputed from the purchase price. For
        /// example, price 200 with value 5 gives 10.
        /// </summary>
        public async Task RecalculateFAF_Change()
        {
            await Task.Delay(0);

            double result = Port_Fournisseur_Depot.Value.GetValueOrDefault();
            this.ListFAF_Article.ForEach(x =>
            {
                if (!(((Type_FAF)x.Type_FAFs)?.IsREP ?? false))   //Code non géré pour REP (car les données ne sont pas en %...)
                {
                    if (x.Type_Valeur == true)
                    {
                        x.Montant = this.Prix_Achat.Value.GetValueOrDefault() * (x.Valeur.GetValueOrDefault() / 100.0);
                    }

                    // A line with no amount adds 0. Lines of the excluded type are left out of the
                    // total entirely.
                    result += x.Montant ?? 0;
                }
            });

            // The total is written once, after every line has been visited.
            this.Total_I.Value = result;
        }

        /// <summary>
        /// Builds the supply grouping as the country code followed by the first two characters of
        /// the postal code. For example, country code "FR" with postal code "75001" gives "FR75".
        /// </summary>
        public async Task ImportRegroupement()
        {
            if (this.Adresse?.Value?.Code_Postal?.Length >= 2)
            {
                Vue_Pays_List pays = await DataAccessService.Current.PaysDataStore.GetViewItemAsync(this.Adresse?.Value?.Pays ?? default(long));
                if (pays != null)
                {
                    this.Regroupement_Appro.Value = pays.Code + this.Adresse?.Value?.Code_Postal.Substring(0, 2);
                    return;
                }
            }
            // A postal code that is missing or shorter than two characters, or a country that is
            // not found, clears the grouping to an empty string.
            this.Regroupement_Appro.Value = string.Empty;
        }
        #endregion Methods
    }
}
