/*
 * Commands for the technical-sheet part of the article editor: stamping a counter-validation,
 * copying sheet content from another article picked in a dialog, and importing characteristic
 * values picked in selection windows. Each handler is an async void method that ReactiveCommand
 * wraps through Commands.Command.Create, and InitializeMoreCommands assigns every command property
 * in one place. The handlers write straight into this view model's observable values and row
 * lists, so the editor shows their results at once. The longer handlers set IsLoading before their
 * work and clear it in a finally block, so the flag is reset even when a step throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SelvoFen.Extensions;
using SelvoFen.App.Rise.Mvvm.Extensions;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class ArticleEditItemViewModel : Base.BaseBase_ArticleEditItemViewModel<Entities.Article>
    {
        /// <summary>
        /// Marks the technical sheet as counter-validated by setting the flag, the current local
        /// time and the employee record of the connected user.
        /// </summary>
        private async void ContreValidationCommandAsync(object sender)
        {
            // Task.Delay(0) returns an already completed task, so the two assignments below run
            // synchronously and the method first yields at the data store call.
            await Task.Delay(0);
            ContreValidation_FT.Value = true;
            Contrevalidation_FT_Date.Value = DateTime.Now;
            // The employee is looked up from the Salarie of ShellViewModel.Current.ConnectedUser,
            // so the stamp always names whoever is signed in.
            ContreValidation_FT_Salarie.Value = await Services.DataAccessService.Current.SalarieDataStore.GetViewItemAsync(ShellViewModel.Current.ConnectedUser.Salarie);
        }

        private void InitializeContreValidationCommand()
        {
            // Binds the handler to ContreValidationCommand with this view model passed to the
            // factory.
            ContreValidationCommand = Commands.Command.Create(ContreValidationCommandAsync, this);
        }

        /// <summary>
        /// Command that copies chosen parts of another article's technical sheet into the article
        /// being edited; stays null until InitializeDuplicateFTCommand runs.
        /// </summary>
        public ReactiveUI.ReactiveCommand<object, System.Reactive.Unit> DuplicateFTCommand { get; private set; }
        /// <summary>
        /// Opens the duplicate dialog, then copies each section whose flag the dialog left true
        /// from the single selected source article. Definition text replaces current values,
        /// contaminants replace the whole collection, and compositions and characteristic rows are
        /// appended to the existing lists.
        /// </summary>
        private async void DuplicateFTCommandAsync(object sender)
        {
            await Task.Delay(0);
            var duplicateFT = new ViewModels.WindowControls.DuplicateFTWindowViewModel();
            // Nothing below runs unless the awaited dialog reports Result true; its section flags
            // and List selection decide what is copied.
            await duplicateFT.ShowTheWindow();

            if (duplicateFT?.Result == true)
            {
                try
                {
                    IsLoading = true;

                    // Only the first row with Selected set is used. When none is selected the
                    // identifier passed is null, and a null article sends control to the
                    // information message in the else branch.
                    var articleToCopy = await Services.DataAccessService.Current.ArticleDataStore.GetViewItemAsync(duplicateFT.List.Where(l => l.Selected).FirstOrDefault()?.Item?.Identifiant);

                    if (articleToCopy != null)
                    {
                        if (duplicateFT.Definition == true)
                        {
                            // French and English values are copied field by field, overwriting
                            // whatever this article held.
                            Definition.Value = articleToCopy.Definition;
                            Denomination_Legale.Value = articleToCopy.Denomination_Legale;
                            Decision_CTCPA.Value = articleToCopy.Decision_CTCPA;
                            Contenance.Value = articleToCopy.Contenance;
                            Aggrement_Sanitaire.Value = articleToCopy.Aggrement_Sanitaire;
                            DDM_Legal.Value = articleToCopy.DDM_Legal;
                            DDM_Legal_Ouverture.Value = articleToCopy.DDM_Legal_Ouverture;
                            Declaration_Etiquetage.Value = articleToCopy.Declaration_Etiquetage;
                            Support.Value = articleToCopy.Support;
                            Conservation.Value = articleToCopy.Conservation;                           
                            Text_Reglementaire.Value = articleToCopy.Text_Reglementaire;
                            Auxiliaire_Technologique.Value = articleToCopy.Auxiliaire_Technologique;

                            Definition_En.Value = articleToCopy.Definition_En;
                            Denomination_Legale_En.Value = articleToCopy.Denomination_Legale_En;
                            Decision_CTCPA_En.Value = articleToCopy.Decision_CTCPA_En;
                            Contenance_En.Value = articleToCopy.Contenance_En;
                            Aggrement_Sanitaire_En.Value = articleToCopy.Aggrement_Sanitaire_En;
                            DDM_Legal_En.Value = articleToCopy.DDM_Legal_En;
                            DDM_Legal_Ouverture_En.Value = articleToCopy.DDM_Legal_Ouverture_En;
                            Declaration_Etiquetage_En.Value = articleToCopy.Declaration_Etiquetage_En;
                            Support_En.Value = articleToCopy.Support_En;
                            Conservation_En.Value = articleToCopy.Conservation_En; 
                            Text_Reglementaire_En.Value = articleToCopy.Text_Reglementaire_En;
                            Auxiliaire_Technologique_En.Value = articleToCopy.Auxiliaire_Technologique_En;
                        }

                        if (duplicateFT.Composition == true)
                        {
                            // Source compositions are added after the current rows, so running the
                            // command twice gives duplicate rows.
                            var compositions = await Services.DataAccessService.Current.ArticleDataStore.GetCompositionsAsync(articleToCopy);

                            foreach (var composition in compositions)
                            {
                                var cmp = new CompositionItemViewModel();
                                // The source row's identifier is not carried over, and Article
                                // points the copy at this article's Identifiant.
                                cmp.Identifiant = 0;
                                cmp.Article = Identifiant.Value;
                                cmp.Libelle = composition.Libelle;
                                cmp.Origines = composition.Origines;
                                cmp.Pourcentage = composition.Pourcentage;
                                cmp.Libelle_En = composition.Libelle_En;
                                cmp.Origines_En = composition.Origines_En;
                                ListComposition.Add(cmp);
                            }
                        }

                        if (duplicateFT.Contaminants == true)
                        {
                            // Contaminant ids of the source are mapped to entries of
                            // List_Article_Contaminants by Identifiant, and the result replaces
                            // Article_Contaminants outright. For example, if the source has
                            // contaminants 3 and 7, the collection becomes those two entries no
                            // matter what was set before.
                            var list_Contaminants = (await Services.DataAccessService.Current.Article_ContaminantDataStore.GetItemsLeftAsync(articleToCopy?.Identifiant ?? 0)).ToList();
                            List<Entities_Lists.Vue_Contaminant_List> output = new List<Entities_Lists.Vue_Contaminant_List>();
                            foreach (var c in list_Contaminants)
                            {
                                output.Add(List_Article_Contaminants.FirstOrDefault(x => x.Identifiant == c.Contaminant));
                            }

                            Article_Contaminants.Value = output.AsObservableCollection();
                        }

                        if (duplicateFT.Caracteristiques_Phisico == true)
                        {
                            // Physico-chemical rows are appended. Each copy resolves its
                            // characteristic from its own ListCaracteristique_Physico_Chimique by
                            // the source row's id.
                            var list_Caracs = await Services.DataAccessService.Current.Article_Caracteristique_Physico_ChimiqueDataStore.GetItemsOfArticleAsync(articleToCopy.Identifiant);

                            foreach (var item in list_Caracs)
                            {
                                var carac = new Article_Caracteristique_Physico_ChimiqueItemViewModel();
                                carac.Identifiant = 0;
                                carac.Article = Identifiant.Value;
                                carac.Caracteristique_Physico_Chimiques = carac.ListCaracteristique_Physico_Chimique.FirstOrDefault(cpc => cpc.Identifiant == item.Caracteristique_Physico_Chimique);
                                carac.Minimum = item.Minimum;
                                carac.Moyenne = item.Moyenne;
                                carac.Maximum = item.Maximum;
                                ListArticle_Caracteristique_Physico_Chimique.Add(carac);
                            }

                        }
                        if (duplicateFT.Caracteristiques == true)
                        {
                            // The nutritional section also copies its label before the value rows
                            // are appended.
                            Libelle_Caracteristique_Nutritionnel.Value = articleToCopy.Libelle_Caracteristique_Nutritionnel;

                            var list_Caracs = await Services.DataAccessService.Current.Article_CaracteristiqueDataStore.GetItemsOfArticleAsync(articleToCopy.Identifiant);

                            foreach (var item in list_Caracs)
                            {
                                var carac = new Article_CaracteristiqueItemViewModel();
                                carac.Identifiant = 0;
                                carac.Article = Identifiant.Value;
                                carac.Caracteristiques = carac.ListCaracteristique.FirstOrDefault(c => c.Identifiant == item.Caracteristique);
                                carac.Valeur = item.Valeur;
                                carac.Valeur_En = item.Valeur_En;
                                ListArticle_Caracteristique.Add(carac);
                            }
                        }
                    }
                    else
                    {
                        Services.MessageBoxService.Current.ShowMessageBoxInformation($"Aucun article référent sélectionné", true);
                    }
                }
                catch (Exception)
                {

                    // Any failure during copying ends the command without a message or log entry,
                    // and the finally block still clears IsLoading. Sections copied before the
                    // failure stay applied.
                    return;
                }
                finally
                {
                    IsLoading = false;
                }
            }
        }

        private void InitializeDuplicateFTCommand()
        {
            DuplicateFTCommand = Commands.Command.Create(DuplicateFTCommandAsync, this);
        }

        /// <summary>
        /// Command that imports physico-chemical values chosen in a selection window; stays null
        /// until its initializer runs.
        /// </summary>
        public ReactiveUI.ReactiveCommand<object, System.Reactive.Unit> Import_CaracteristiquesPCCommand { get; private set; }
        private async void Import_CaracteristiquesPCCommandAsync(object sender)
        {
            // Fetches the import window's view model from Window_Displayer_Service by its key. A
            // null result or a Result other than true skips the whole import.
            var Import_CaracteristiquePCViewModel = Services.Window_Displayer_Service.Current.Get<Rise.Mvvm.ViewModels.Windows.Import_CaracteristiquePCViewModel>(Services.Window_Displayer_Service_Keys.Import_CaracteristiquePCViewModel);

            if (Import_CaracteristiquePCViewModel?.Result == true)
            {
                IsLoading = true;
                try
                {
                    // Selected rows are processed in order of dateTimeSelection, and rows without
                    // one sort as today at midnight. For example, a row picked yesterday at 15:00
                    // comes before an undated row, and one picked today at 08:00 comes after it.
                    await Import_CaracteristiquePCViewModel.List.Where(d => d.Selected == true).OrderBy(d => d.dateTimeSelection ?? DateTime.Today)
                        .ForEachAsync(async detail_selected =>
                        {
                            // A fresh copy of the list is taken for each detail, so rows added
                            // while handling earlier details are found as existing ones.
                            var articlesCaracteristiques = ListArticle_Caracteristique_Physico_Chimique.ToList();
                            // Matching is by characteristic id. An existing row gets its Minimum,
                            // Moyenne and Maximum overwritten, and otherwise a new row is built
                            // and added.
                            var carac_pc = articlesCaracteristiques.FirstOrDefault(a => a.Caracteristique_Physico_Chimiques.Identifiant == detail_selected.Item.Identifiant);

                            if (carac_pc != null)
                            {

                                carac_pc.Minimum = detail_selected.Item.Minimum;
                                carac_pc.Moyenne = detail_selected.Item.Moyenne;
                                carac_pc.Maximum = detail_selected.Item.Maximum;
                            }
                            else
                            {
                                var carac = new Article_Caracteristique_Physico_ChimiqueItemViewModel();
                                carac.Identifiant = 0;
                                carac.Article = Identifiant.Value;
                                carac.Caracteristique_Physico_Chimiques = carac.ListCaracteristique_Physico_Chimique.FirstOrDefault(cpc => cpc.Identifiant == detail_selected.Item.Identifiant);
                                carac.Minimum = detail_selected.Item.Minimum;
                                carac.Moyenne = detail_selected.Item.Moyenne;
                                carac.Maximum = detail_selected.Item.Maximum;
                                ListArticle_Caracteristique_Physico_Chimique.Add(carac);
                            }

                            await Task.Delay(0);
                        }, false);
                }
                catch (Exception ex)
                {
                    // Unlike the duplicate command, a failure here is logged for this object
                    // before IsLoading is cleared. Details handled before the failure keep their
                    // changes.
                    SelvoFen.App.Rise.Mvvm.Logging.Log.ForObject(this).Error(ex).Send();
                }
                finally
                {
                    IsLoading = false;
                }
            }
        }

        private void InitializeImport_CaracteristiquesPCCommand()
        {
            Import_CaracteristiquesPCCommand = Commands.Command.Create(Import_CaracteristiquesPCCommandAsync, this);
        }

        /// <summary>
        /// Command that imports nutritional characteristic values chosen in a selection window;
        /// stays null until its initializer runs.
        /// </summary>
        public ReactiveUI.ReactiveCommand<object, System.Reactive.Unit> Import_CaracteristiquesCommand { get; private set; }
        /// <summary>
        /// Works the same way as the physico-chemical import, but against
        /// ListArticle_Caracteristique and its Valeur and Valeur_En pair.
        /// </summary>
        private async void Import_CaracteristiquesCommandAsync(object sender)
        {
            var Import_CaracteristiqueViewModel = Services.Window_Displayer_Service.Current.Get<Rise.Mvvm.ViewModels.Windows.Import_CaracteristiqueViewModel>(Services.Window_Displayer_Service_Keys.Import_CaracteristiqueViewModel);

            if (Import_CaracteristiqueViewModel?.Result == true)
            {
                IsLoading = true;
                try
                {
                    // Rows are taken in the same order as the physico-chemical import, by
                    // dateTimeSelection with today as the fallback.
                    await Import_CaracteristiqueViewModel.List.Where(d => d.Selected == true).OrderBy(d => d.dateTimeSelection ?? DateTime.Today)
                        .ForEachAsync(async detail_selected =>
                        {
                            var articlesCaracteristiques = ListArticle_Caracteristique.ToList();
                            // A characteristic already on the article only has Valeur and
                            // Valeur_En replaced, and any other characteristic is added as a new
                            // row linked to this article.
                            var carac_pc = articlesCaracteristiques.FirstOrDefault(a => a.Caracteristiques.Identifiant == detail_selected.Item.Identifiant);

                            if (carac_pc != null)
                            {

                                carac_pc.Valeur = detail_selected.Item.Valeur;
                                carac_pc.Valeur_En = detail_selected.Item.Valeur_En;
                            }
                            else
                            {
                                var carac = new Article_CaracteristiqueItemViewModel();
                                carac.Identifiant = 0;
                                carac.Article = Identifiant.Value;
                                carac.Caracteristiques = carac.ListCaracteristique.FirstOrDefault(cpc => cpc.Identifiant == detail_selected.Item.Identifiant);
                                carac.Valeur = detail_selected.Item.Valeur;
                                carac.Valeur_En = detail_selected.Item.Valeur_En;
                                ListArticle_Caracteristique.Add(carac);
                            }

                            await Task.Delay(0);
                        }, false);
                }
                catch (Exception ex)
                {
                    SelvoFen.App.Rise.Mvvm.Logging.Log.ForObject(this).Error(ex).Send();
                }
                finally
                {
                    IsLoading = false;
                }
            }
        }

        private void InitializeImport_CaracteristiquesCommand()
        {
            Import_CaracteristiquesCommand = Commands.Command.Create(Import_CaracteristiquesCommandAsync, this);
        }
        /// <summary>
        /// Assigns every command property handled in this class, including those whose initializers
        /// live in other parts of it. A command property stays null until this runs, so no command
        /// is available to bindings before it is called.
        /// </summary>
        protected override void InitializeMoreCommands()
        {
            InitializeBrowseFichier_PhotoCommand();
            InitializeGenerateEAN13Command();
            InitializeRemoveFAFCommand();
            InitializeRemoveArticles_AssociesCommand();
            InitializeSendFichier_PhotoCommand();
            InitializeRemovePrix_Achat_ArticleCommand();
            InitializeRemoveArticle_Caracteristique_Physico_ChimiqueCommand();
            InitializeRemoveArticle_CaracteristiqueCommand();
            InitializeRemoveArticle_Emballage_MateriauxCommand();
            InitializeRemoveCompositionCommand();
            InitializeDuplicateFTCommand();
            InitializeContreValidationCommand();
            InitializeImport_CaracteristiquesCommand();
            InitializeImport_CaracteristiquesPCCommand();
        }
    }
}
