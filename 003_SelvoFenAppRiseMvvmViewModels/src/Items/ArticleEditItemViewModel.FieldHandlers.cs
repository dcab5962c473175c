/*
 * Handles the article edit form's field logic: saving the article, reacting to changes on its
 * reactive fields, and recomputing the depot transport cost. Each handler reads and writes the
 * same `.Value` properties, so one handler's assignment can raise another; IsRepFacturable and
 * Is_Not_Facturable clear each other this way. Saving goes to the base UpdateArticle first and
 * falls back to ArticleDataStore add or update only when the base returns null. The validity and
 * active handlers set the isArchive and isUnArchive flags on the instance, and the transport cost
 * is rebuilt from the incoterm, supplier, depot, grouping and pallet fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.ComponentModel;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Services;
using SelvoFen.App.DataStores;
using System.Windows;
using SelvoFen.Entities_Views;
using ReactiveUI;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.Entities.Base;
using SelvoFen.Entities;
using SelvoFen.Constants;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class ArticleEditItemViewModel : BaseBase_ArticleEditItemViewModel<Entities.Article>
    {
        #region Méthodes

        protected override async Task LoadFieldValues()
        {
            // Base values are awaited before base field values, so field loading runs on already
            // loaded values.
            await base.LoadValues();
            await base.LoadFieldValues();
        }

        protected override async Task<Entities.Article> UpdateArticle(Entities.Article itemUI)
        {
            // A non-null result from the base means the save was already handled there, and that
            // article is returned unchanged.
            Entities.Article article = await base.UpdateArticle(itemUI);

            if (article == null)
            {
                // Update Article
                if (!IsEditing)
                {
                    article = (Entities.Article)itemUI;
                    // Identifiant is cleared before AddEntityAsync, so the item is always sent as
                    // a new record.
                    article.Identifiant = 0;

                    // The article goes with its photo, stored by SaveAsync just before; the new
                    // identifier (0 on failure) is kept on the article.
                    article.Identifiant = (await DataAccessService.Current.ArticleDataStore.AddEntityAsync(article)).Item2;
                }
                else
                {
                    // In edit mode the item is updated in place and the method returns null. The
                    // store's answer (the identifier, 0 on failure) is kept on the item.
                    itemUI.Identifiant = (await DataAccessService.Current.ArticleDataStore.UpdateEntityAsync(itemUI)).Item2;
                }
            }

            // In add mode this is the added article carrying the identifier from the store.
            return article;
        }
        #endregion

        #region ***** Events *****

        #region Events_OnRaisePropertyChanged

        /// <summary>
        /// Guards against re-entry: putting Valide back raises this handler again, and the flag
        /// makes that call skip the message and the second revert.
        /// </summary>
        private bool isRevertingValidite;

        protected override async void Validite_OnRaisePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Permet aux services qualité de désactiver un article
            if (SecurityService.Current.GetSecurity(SecurityKeys.ChangeArchive))
            {
                // Both false and null count as archiving; only true goes to the unarchive branch.
                if (this.Valide.Value != true)
                {
                    if (MessageBoxService.Current.ShowMessageBoxAndWaitReponse($"L'archivage de cet article archivera automatiquement toutes les lignes de contrat vente associées.{Environment.NewLine}Souhaitez vous vraiment continuer?"))
                    {
                        IEnumerable<Entities_Lists_Light.Vue_Article_List_Light> articlesReferents = await DataAccessService.Current.ArticleDataStore.GetArticlesReferentsOuEnfantAsync(this.Identifiant.Value);
                        if (articlesReferents.Any())
                        {
                            // Builds one line per referring article, as its code followed by its
                            // long label, between a warning header and a closing reminder.
                            string message = "Attention, ce code est parent des codes suivants :";
                            foreach (Vue_Article_List_Light article in articlesReferents)
                            {
                                message += $"{Environment.NewLine}{article.Code_Article} {article.Libelle_Long}";
                            }
                            message += $"{Environment.NewLine}Pensez à changer leur code parent.";

                            MessageBoxService.Current.ShowMessageBoxInformation(message);
                        }

                        // isArchive is set only after the user confirms; declining puts Valide
                        // back to true instead.
                        this.isArchive = true;
                    }
                    else
                    {
                        this.Valide.Value = true;
                    }
                }
                else
                {
                    this.isUnArchive = true;
                }
            }
            else if (!this.isRevertingValidite)
            {
                // Users without the archive right get this message and Valide is set back.
                MessageBoxService.Current.ShowMessageBoxInformation("Pour modifier la validité d'un article, merci de contacter le service Qualité");
                this.isRevertingValidite = true;
                // Flips the value back: true becomes false, and false or null becomes true.
                this.Valide.Value = this.Valide.Value != true;
                this.isRevertingValidite = false;
            }
        }

        #region Recuperation de l'article parent
        protected override async void Article_Referent_OnRaisePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A null or differently typed selection is ignored.
            Vue_Article_List_Light article_Changed = this.Article_Referent.Value as Vue_Article_List_Light;
            if (article_Changed != null)
            {
                long article_chage_identifiant = article_Changed.Identifiant;
                // The full list view is fetched because only it carries the chosen article's own
                // Article_Referent.
                Vue_Article_List article_selectionne = await ((BaseDataStoreCloudOnlyRead<Entities.Article, Vue_Article_List>)DataAccessService.Current.ArticleDataStore).GetViewItemAsync(article_chage_identifiant);

                if (article_selectionne.Article_Referent != null)
                {
                    MessageBoxService.Current.ShowMessageBoxInformation($"L'article {article_selectionne.Code_Article} possède déjà un parent ({article_selectionne.MappedInformation_Article_Referent}) ce dernier va donc être sélectionné.");
                    // If the chosen article already has a parent, the selection is replaced with
                    // that parent. For example, picking B whose parent is A selects A. If A is
                    // missing from List_Article_Referent, FirstOrDefault yields null and the
                    // selection is cleared.
                    Vue_Article_List_Light parent_article = this.List_Article_Referent.Where(art => art.Identifiant == article_selectionne.Article_Referent).FirstOrDefault();
                    this.Article_Referent.Value = parent_article;
                }
            }
        }
        #endregion Recuperation de l'article parent

        protected override void Actif_OnRaisePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if ((bool)this.Actif.Value == false)
            {
                // Only deactivation sets isArchive; turning Actif back on leaves the flag as it
                // is.
                this.isArchive = true;
            }
        }

        protected override void IsRepFacturable_OnRaisePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Billable-by-rep and not-billable exclude each other; setting one to true clears the
            // other.
            if (this.IsRepFacturable.Value == true)
                this.Is_Not_Facturable.Value = false;
        }

        protected override async void IsNotFacturable_OnRaisePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (this.Is_Not_Facturable.Value == true)
            {
                this.IsRepFacturable.Value = false;
            }
        }

        protected override async void UVC_Type_OnRaisePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // For sales units not measured in kilograms or litres, the weights and dimensions are
            // all set to 1.
            if (this.Unite_Vente.Value is Vue_Unite_Vente_List uvc && uvc.KG_Litre == false)
            {
                this.Poid_Net_UVC.Value = 1;
                this.Hauteur_UVC.Value = 1;
                this.Largeur_UVC.Value = 1;
                this.Longueur_UVC.Value = 1;
                this.Poid_Brut_UVC.Value = 1;
                this.Poid_Net_UVC.Value = 1;
            }
        }

        protected override async void FournisseurOnRaisePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A null supplier also passes this check and is then looked up with identifier 0.
            if (((Fournisseur)this.Fournisseur.Value)?.Maritime != true)
            {
                IEnumerable<Vue_Adresse_Entreprise_List> adresses = await DataAccessService.Current.Adresse_EntrepriseDataStore.GetItemsOfEntrepriseAsync(((Fournisseur)this.Fournisseur.Value)?.Identifiant ?? 0);
                // Only the supplier's default billing address is considered.
                Vue_Adresse_Entreprise_List adresseViewModel = adresses?.FirstOrDefault(ae => ae.MappedInformation_Default_For_Facture);

                // Any country other than 1, including no address found, sets IsRepable to true;
                // this handler never sets it to false.
                if (adresseViewModel?.Pays != 1)
                {
                    this.IsRepable.Value = true;
                }
            }
        }

        protected override async Task LoadFieldValuesAndInitialiseFieldsValues()
        {
            await base.LoadFieldValuesAndInitialiseFieldsValues();
            IEnumerable<Article_FT_Version> versions = await DataAccessService.Current.ArticleDataStore.GetVersions_FTAsync(this.Identifiant.Value);
            // Counter-validation needs edit mode, the archive right and at least one FT version of
            // the article.
            this.ContreValidation_Possible = this.IsEditing && SecurityService.Current.GetSecurity(SecurityKeys.ChangeArchive) && versions?.Any() == true;
        }

        protected override async Task CommonChangesOnControlValueChangedEventHandler(ControlValueChangedEventArgs e)
        {
            //Logique Transport Depot
            if (!(((Vue_Incoterm_List)(this.Incoterm?.Value))?.IsDDP == true || ((Fournisseur)(this.Fournisseur.Value))?.Maritime == true))
            {
                // The cost is computed only when the incoterm is not DDP and the supplier is not
                // maritime, and only when both the depot and the supply grouping are filled; every
                // other case sets it to 0.
                if (!string.IsNullOrEmpty(this.Dep_Depot.Value) && !string.IsNullOrEmpty(this.Regroupement_Appro.Value))
                {
                    if (string.IsNullOrEmpty(this.Dep_Depot.Value))
                    {
                        this.Cout_Transport_Depot.Value = 0;
                    }
                    else
                    {
                        // Tariffs are read for the grouping-to-depot route at the purchase price
                        // date, or at today when that date is null.
                        List<Vue_Tarif_Transport_Moyen_Global_List> tarifs = (await DataAccessService.Current.Vue_Tarif_Transport_Moyen_Global_ListDataStore
                            .GetItemsFromDepart_ArriveeAppro(this.Regroupement_Appro.Value, this.Dep_Depot.Value, this.Date_Prix_Achat.Value ?? DateTime.Today))
                            .ToList();

                        //UVC_Palette_Camion_Appro/UVC_Palette_Camion*33 arrondi au nombre supérieur correspond à cout transport depot
                        var nb_pal = Math.Round(((this.UVC_Palette_Camion_Appro.Value ?? 0) * 1.0 / (this.UVC_Palette_Camion.Value ?? 0)) * 33, 0);

                        // The palette count is the ratio of the two pallet fields times 33,
                        // rounded to even. For example, 20 and 40 give 16.5, which rounds to 16. A
                        // null or zero divisor gives NaN or infinity, which matches no tariff, so
                        // the cost becomes 0.
                        bool niveauVolumeTempsReel = false;
                        // When nothing is found for a purchase date after 31 December of the
                        // current year, the route is queried again at that 31 December, and the
                        // result is marked for a surcharge.
                        if (!tarifs.Any() && this.Date_Prix_Achat.Value > new DateTime(DateTime.Today.Year, 12, 31))
                        {
                            niveauVolumeTempsReel = true;
                            tarifs = (await DataAccessService.Current.Vue_Tarif_Transport_Moyen_Global_ListDataStore
                            .GetItemsFromDepart_ArriveeAppro(this.Regroupement_Appro.Value, this.Dep_Depot.Value, new DateTime(DateTime.Today.Year, 12, 31)))
                            .ToList();
                        }
                        // A tariff whose Nombre_Palette equals the computed count and has a price
                        // sets the cost; any other case sets it to 0.
                        if (tarifs.FirstOrDefault(y => y.Nombre_Palette == nb_pal)?.Prix != null)
                        {
                            this.Cout_Transport_Depot.Value = tarifs.FirstOrDefault(y => y.Nombre_Palette == Math.Round(((this.UVC_Palette_Camion_Appro.Value ?? 0) * 1.0 / (this.UVC_Palette_Camion.Value ?? 0)) * 33, 0))?.Prix;

                            if (niveauVolumeTempsReel)
                            {
                                // Prices from the year-end fallback are raised by 5% and rounded,
                                // so 200 becomes 210.
                                this.Cout_Transport_Depot.Value = Math.Round((this.Cout_Transport_Depot.Value ?? 0) * 1.05, 0);
                            }
                        }
                        else
                            this.Cout_Transport_Depot.Value = 0;
                    }
                }
                else
                {
                    this.Cout_Transport_Depot.Value = 0;
                }
            }
            else
            {
                this.Cout_Transport_Depot.Value = 0;
            }
        }

        protected override async void UVC_OnRaisePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The label check date is stamped only when Reference_Fournisseur is neither null nor empty.
            if (this.Reference_Fournisseur.Value != "" && this.Reference_Fournisseur.Value != null)
            {
                // The stamp uses local time.
                this.Date_Dernier_Controle_Etiquette.Value = DateTime.Now;
            }
        }

        protected override async void OnChange_Prix_Achat(object sender, ControlValueChangedEventArgs e)
        {
            // The purchase price is set before the FAF recalculation runs, so the recalculation
            // uses the new price.
            await AutoSetPrix_Achat();
            await RecalculateFAF_Change();
        }

        #endregion


        #endregion

        #region Override

        protected override ArticleEditItemViewModel SelfToCheckModify()
        {
            // The instance itself is the object checked for modifications.
            return this;
        }
        #endregion
    }
}
