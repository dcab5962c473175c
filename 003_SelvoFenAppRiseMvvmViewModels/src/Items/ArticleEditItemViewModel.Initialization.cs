/*
 * Loads the lookup lists and child rows for an article edit view model, then, once the entity is
 * known, restores its saved selections and wires reactive rules between its fields.
 * Initialize_0_LoadListsAsync only queues loaders through AddLoadListTask. Initialize_4 later
 * resolves stored client, supplier and contaminant links against List_Article_Clients,
 * List_Article_Fournisseurs and List_Article_Contaminants, so those lists must already be filled.
 * Its subscriptions derive ratios, stamp dates and clear dependent fields as the user edits.
 * Initialize_5 replaces field verification rules, making the article code's rule depend on the
 * validation flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.App.Rise.Mvvm.Extensions;
using ReactiveUI;
using Splat;
using static SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base.BaseBase_ArticleEditItemViewModel<SelvoFen.Entities.Article>;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
	public partial class ArticleEditItemViewModel : BaseBase_ArticleEditItemViewModel<Article>
	{
		public override async Task Initialize_0_LoadListsAsync()
		{
			// The base loaders are queued first, and the article-specific loaders are added after
			// them.
			await base.Initialize_0_LoadListsAsync();

			AddLoadListTask(async () =>
            {
                // Suppliers marked IsLaboratoire are filtered out, so a laboratory supplier is
                // never offered here. If the store returns null, the list stays null.
                List_Article_Fournisseurs = (await DataAccessService.Current.FournisseurDataStore.GetViewItemsAsync(false))?.Where(x => !x.IsLaboratoire).ToList();
            });

			AddLoadListTask(async () =>
			{
				List_Article_Referent = (await DataAccessService.Current.ArticleDataStore.GetLightItemsAsync()).ToList();
			});

			AddLoadListTask(async () =>
			{
				// Each associated article row is wrapped in its own item view model inside a
				// BindingList.
				ListArticle_Associes = new System.ComponentModel.BindingList<Article_ArticleItemViewModel>((await DataAccessService.Current.ArticleDataStore.GetArticle_MarchandisesAsync(AssociatedItem))?.Select(x => new Article_ArticleItemViewModel(x)).ToList());
			});
            AddLoadListTask(async () =>
            {
                ListFAF_Article = new System.ComponentModel.BindingList<FAF_ArticleItemViewModel>((await DataAccessService.Current.ArticleDataStore.GetFAF_ArticlesAsync(AssociatedItem))?.Select(x => new FAF_ArticleItemViewModel(x)).ToList());
            });

			AddLoadListTask(async () =>
			{
				List_Article_Contaminants = (await DataAccessService.Current.ContaminantDataStore.GetViewItemsAsync(false)).ToList();
			});

			AddLoadListTask(async () =>
			{
				// For an entity not yet associated, AssociatedItem?.Identifiant passes null to the
				// store.
				ListArticle_Caracteristique_Physico_Chimique = new System.ComponentModel.BindingList<Article_Caracteristique_Physico_ChimiqueItemViewModel>((await DataAccessService.Current.Article_Caracteristique_Physico_ChimiqueDataStore.GetItemsOfArticleAsync(AssociatedItem?.Identifiant))?.Select(x => new Article_Caracteristique_Physico_ChimiqueItemViewModel(x)).ToList());
			});

			AddLoadListTask(async () =>
			{
				ListArticle_Caracteristique = new System.ComponentModel.BindingList<Article_CaracteristiqueItemViewModel>((await DataAccessService.Current.Article_CaracteristiqueDataStore.GetItemsOfArticleAsync(AssociatedItem?.Identifiant))?.Select(x => new Article_CaracteristiqueItemViewModel(x)).ToList());
			});

            AddLoadListTask(async () =>
            {
                ListArticle_Emballage_Materiaux = new System.ComponentModel.BindingList<Article_Emballage_MateriauxItemViewModel>((await DataAccessService.Current.Article_Emballage_MateriauxDataStore.GetItemsOfArticleAsync(AssociatedItem?.Identifiant))?.Select(x => new Article_Emballage_MateriauxItemViewModel(x)).ToList());
            });

            AddLoadListTask(async () =>
            {
				List_Nomenclature_Eco_Emballage = (await DataAccessService.Current.Nomenclature_Eco_EmballageDataStore.GetViewItemsAsync(false)).ToList();
            });

        }



		public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Article item)
		{
			await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);
			
			// Keeps the flag as it was stored; a null item counts as not counter-validated.
			ContreValidation_FT_Init = item?.ContreValidation_FT ?? false;

            await Import_Cout_Transport();

            // Only the NonMarchandise entry point marks the article as not a merchandise, and only
            // merchandise gets default accounting codes.
            IsNotMarchandise.Value = comeFrom == ComeFromModuleArticle.NonMarchandise;
            if (!IsNotMarchandise.Value)
            {
                // Only an exact empty string is replaced; a null account is kept. For example, ""
                // becomes "6070000" and "6011000" stays as it is.
                Compte_Comptable_Achat.Value = Compte_Comptable_Achat.Value == string.Empty ? "6070000" : Compte_Comptable_Achat.Value;
                Compte_Comptable_Vente.Value = Compte_Comptable_Vente.Value == string.Empty ? "7070000" : Compte_Comptable_Vente.Value;
            }

            ListPrix_Achat_Article = new System.ComponentModel.BindingList<Prix_Achat_ArticleItemViewModel>((await DataAccessService.Current.ArticleDataStore.GetPrix_AchatsAsync(AssociatedItem))?.Select(x => new Prix_Achat_ArticleItemViewModel(x))?.ToList());

			ListComposition = new System.ComponentModel.BindingList<CompositionItemViewModel>((await DataAccessService.Current.ArticleDataStore.GetCompositionsAsync(AssociatedItem))?.Select(x => new CompositionItemViewModel(x)).ToList());
            List_ACV = (await DataAccessService.Current.ArticleDataStore.GetACVsAsync(AssociatedItem))?.ToList();

            ContreValidation_FT_Salarie.Value = await DataAccessService.Current.SalarieDataStore.GetViewItemAsync(item?.ContreValidation_FT_Salarie, false);

			// A null item looks up links for identifier 0.
			var tmpItems1 = (await DataAccessService.Current.Article_ClientDataStore.GetItemsLeftAsync(item?.Identifiant ?? 0L)).ToList();
			var tmpResult1 = new List<Vue_Client_List>();
			foreach (var articleClient in tmpItems1)
			{
				// A link whose client is missing from List_Article_Clients adds a null entry, so
				// the result keeps one entry per stored link.
				tmpResult1.Add(List_Article_Clients.FirstOrDefault(x => x.Identifiant == articleClient.Client));
			}
			Article_Clients.Value = tmpResult1.AsObservableCollection();
			// The Base list keeps the selection as loaded, alongside the observable collection
			// bound to the view.
			Article_Clients_Base = tmpResult1;

			var tmpItems2 = (await DataAccessService.Current.Article_FournisseurDataStore.GetItemsLeftAsync(item?.Identifiant ?? 0L)).ToList();
			var tmpResult2 = new List<Vue_Fournisseur_List>();
			foreach (var articleFournisseur in tmpItems2)
			{
				tmpResult2.Add(List_Article_Fournisseurs.FirstOrDefault(x => x.Identifiant == articleFournisseur.Fournisseur));
			}
			Article_Fournisseurs.Value = tmpResult2.AsObservableCollection();
			Article_Fournisseurs_Base = tmpResult2;

			var tmpItems3 = (await DataAccessService.Current.Article_ContaminantDataStore.GetItemsLeftAsync(item?.Identifiant ?? 0L)).ToList();
			var tmpResult3 = new List<Vue_Contaminant_List>();
			foreach (var articleContaminant in tmpItems3)
			{
				tmpResult3.Add(List_Article_Contaminants.FirstOrDefault(x => x.Identifiant == articleContaminant.Contaminant));
			}
			Article_Contaminants.Value = tmpResult3.AsObservableCollection();
			Article_Contaminants_Base = tmpResult3;

			Fichier_Photo.Value = await FichierItemViewModel.GetItemAsync(item?.Fichier_Photo ?? 0L);
			Article_Referent.Value = List_Article_Referent?.FirstOrDefault(x => x.Identifiant == item?.Article_Referent);
			Nomenclature_Eco_Emballage.Value = List_Nomenclature_Eco_Emballage?.FirstOrDefault(x => x.Identifiant == item?.Nomenclature_Eco_Emballage);
            // Without Skip, this fires at once with the current unit, so IsPCB_UVC is right from
            // load. It is true only for the unit code "UC".
            this.WhenAnyValue(x => x.Unite_Vente.Value).Subscribe((m) =>
            {
                IsPCB_UVC = m?.Code == "UC";
            });
            // Skip(1) ignores the value emitted on subscription, so loading never overwrites the
            // stored check date. Checking the box sets the date to now, and unchecking it clears
            // the date.
            this.WhenAnyValue(x => x.Controle_Etiquette.Value).Skip(1).Subscribe((m) =>
            {
                Date_Controle_Etiquette.Value = m == true ? DateTime.Now : null;
                // The label check flag (the consumer unit's label) stamps the last label check.
                UVC_OnRaisePropertyChanged(Controle_Etiquette, new System.ComponentModel.PropertyChangedEventArgs(nameof(Controle_Etiquette.Value)));
            });

            this.WhenAnyValue(x => x.Date_Prix_Achat.Value).Subscribe((m) =>
            {
            });
            this.WhenAnyValue(x => x.Prix_Achat.Value, x => x.Total_I.Value).Subscribe((m) =>
            {
                // The ratio is Prix_Achat divided by Total_I, and it is null when Total_I is null
                // or 0, which avoids a division by zero. For example, 12 and 4 give 3.
                Ecotaxe_Ramenee = m.Item2 == null || (m.Item2 ?? 0d) == 0d ? null : m.Item1 / m.Item2;
            });
            this.WhenAnyValue(x => x.Total_I_Cumule.Value, x => x.Marge.Value).Subscribe((m) =>
            {
                // Marge works as a fraction here: 100 with 0.25 gives 100 × 0.75 = 75. Either
                // value null gives null.
                PVC_Ramene = m.Item1 == null || m.Item2 == null ? null : m.Item1 * (1 - m.Item2);
            });

            this.WhenAnyValue(x => x.Sensible.Value, x => x.Fournisseur.Value).Subscribe((m) =>
            {
                // A sensitive product cannot keep a laboratory supplier. The supplier is
                // deselected.
                if (m.Item1 == true && m.Item2?.IsLaboratoire == true)
                    Fournisseur.Value = null;
            });

            // Skip(1) keeps the initial values from triggering ImportRegroupement; the explicit
            // call at the end of this method covers the load.
            this.WhenAnyValue(x => x.PCB_UVC_Palette.Value, x => x.UVC_Palette_Camion_Appro.Value, x => x.Date_Prix_Achat.Value).Skip(1).Subscribe(async (m) =>
            {
                await ImportRegroupement();
            });
            // This has no Skip, so it runs once on subscription. Together with the calls before
            // and after it, Import_Cout_Transport runs three times during initialization.
            this.WhenAnyValue(x => x.Cout_Transport_Depot.Value, x => x.PCB_UVC_Palette.Value, x => x.UVC_Palette_Camion_Appro.Value).Subscribe(async (m) =>
            {
                await Import_Cout_Transport();
            });

            this.WhenAnyValue(x => x.Port_Fournisseur_Depot.Value).Skip(1).Subscribe((m) =>
            {
                // Any later change of the depot carriage clears the direct supplier carriage,
                // because the two are kept exclusive.
                Port_Fournisseur_Direct.Value = null;
            });

            this.WhenAnyValue(x => x.Valide.Value).Skip(1).Subscribe((m) =>
            {
                // Validation sets Date_Validation to now, and unvalidation clears it; the handler
                // is then raised with the date already updated.
                Date_Validation.Value = m == true ? DateTime.Now : null;
                Validite_OnRaisePropertyChanged(Valide, new System.ComponentModel.PropertyChangedEventArgs(nameof(Valide.Value)));
            });
            this.WhenAnyValue(x => x.Article_Referent.Value).Skip(1).Subscribe((m) =>
            {
                // Clearing the referent article also clears the billable main article, because
                // that article depends on the referent.
                if (m == null)
                    Article_Principal_Facturable.Value = null;
                Article_Referent_OnRaisePropertyChanged(Article_Referent, new System.ComponentModel.PropertyChangedEventArgs(nameof(Article_Referent.Value)));
            });
			this.WhenAnyValue(x => x.Secteur_Tarif.Value).Skip(1).Subscribe((m) =>
            {
                // ça veut dire que la sélection à bien été validée donc déverouiller les 
                Candidat_Import_Tarif.Unlock();
                // Each of these three fields is unlocked after any tariff sector change made after
                // load.
                Article_Referent_Prix_Achat.Unlock();
                Article_Referent_Pourcent_Total_I.Unlock();
            });
            this.WhenAnyValue(x => x.IsRepFacturable.Value).Skip(1).Subscribe((m) =>
            {
                if (m == true)
                {
                    // A billable REP forces the discount type to 0 and the percent discount type
                    // to 1 before the handler is raised.
                    MType_Remise.Value = 0;
                    MType_Pourcent_Remise.Value = 1;
                }
                IsRepFacturable_OnRaisePropertyChanged(IsRepFacturable, new System.ComponentModel.PropertyChangedEventArgs(nameof(IsRepFacturable.Value)));
            });
            this.WhenAnyValue(x => x.Is_Not_Facturable.Value).Skip(1).Subscribe((m) =>
            {
                IsNotFacturable_OnRaisePropertyChanged(Is_Not_Facturable, new System.ComponentModel.PropertyChangedEventArgs(nameof(Is_Not_Facturable.Value)));
            });
            this.WhenAnyValue(x => x.Actif.Value).Skip(1).Subscribe((m) =>
            {
                Actif_OnRaisePropertyChanged(Actif, new System.ComponentModel.PropertyChangedEventArgs(nameof(Actif.Value)));
            });
            // A change of the purchase price rows (a row added or removed, or its amount or dates
            // edited) sets the purchase price from them and recalculates the FAF; the rows of the
            // list shown at the time are watched.
            this.WhenAnyValue(x => x.ListPrix_Achat_Article)
                .Select(l => l == null
                    ? Observable.Empty<System.Reactive.EventPattern<System.ComponentModel.ListChangedEventArgs>>()
                    : Observable.FromEventPattern<System.ComponentModel.ListChangedEventHandler, System.ComponentModel.ListChangedEventArgs>(h => l.ListChanged += h, h => l.ListChanged -= h))
                .Switch()
                .Where(ev => ev.EventArgs.ListChangedType != System.ComponentModel.ListChangedType.ItemChanged
                    || new[] { nameof(Prix_Achat_ArticleItemViewModel.Montant), nameof(Prix_Achat_ArticleItemViewModel.Date_Debut), nameof(Prix_Achat_ArticleItemViewModel.Date_Fin) }.Contains(ev.EventArgs.PropertyDescriptor?.Name))
                .Subscribe(ev => OnChange_Prix_Achat(ev.Sender, new ViewModels.Base.ControlValueChangedEventArgs()));
            // This has no Skip, so it also runs on load. The date is set to now only when the flag
            // is true and the stored entity's flag was not. Every other case, including the first
            // emission for an already counter-validated article, sets the date to null.
            this.WhenAnyValue(x => x.ContreValidation_FT.Value).Subscribe((m) =>
            {
                Date_ContreValidation_FT.Value = m == true && item?.ContreValidation_FT != true ? DateTime.Now : null;
                // The employee loaded earlier survives only when the flag is true and the stored
                // entity named one; otherwise it is cleared.
                if (m != true || item?.ContreValidation_FT_Salarie == null)
                {
                    ContreValidation_FT_Salarie.Value = null;
                }
            });
			this.WhenAnyValue(x => x.RSPO.Value).Skip(1).Subscribe((m) =>
            {
                // Any change of RSPO after load clears the certificate number, so a number from
                // the previous choice is not kept.
                Number_Certificat_RSPO.Value = null;
            });
            // These imports run after every subscription is in place, so they compute from the
            // restored values.
            await ImportDepot();
            await ImportRegroupement();
            await Import_Cout_Transport();
        }

        public override async Task Initialize_5_VerificationRules(Article item)
        {
           // The base rules are set first, and the calls below replace the rules of specific
           // fields.
           await base.Initialize_5_VerificationRules(item);
			
			// Surcharge test
            DDM_Legal_Ouverture.ResetVerificationRule(x => Verifications.String.MaxSize(x, 255));
            // Both opening DDM texts are limited to 255 characters.
            DDM_Legal_Ouverture_En.ResetVerificationRule(x => Verifications.String.MaxSize(x, 255));

			// Surchcarge test lors de la validation
			Code_Article.ResetVerificationRule(x =>
            {
                // The rule reads Valide.Value each time it runs. While the article is not
                // validated (null counts as false), an empty code is combined with the
                // numeric-string check through the Or form. Once it is validated, the code must be
                // non-blank, at most 45 characters and numeric.
                if (!(Valide.Value ?? false))
                    return Verifications.OrIsNumericString(Verifications.String.MustBeEmpty(x), x);
                else
                    return Verifications.AndIsNumericString(Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 45), x);
            });
            // The two fields are registered as associated with each other in both directions,
            // because the code rule above depends on Valide.
            Code_Article.AddTestAssocie(Valide);
            Valide.AddTestAssocie(Code_Article);
        }
    }
}
