/*
 * View model for editing a sales contract (Contrat_Vente), built on the generic contract edit
 * base. It holds reactive, verification-wrapped fields for depot, client, company address and
 * contract flags, plus the contract's detail lines split into numbered version lists, each with a
 * selection flag. Transport lines are kept in a displayed list, with separate lists for removed
 * and updated entries. optimize_get_margeGroupe caches group margins per group and article in
 * margesGroupes, so the data store is asked only on a first lookup. The constructor stores its
 * flags before EndConstructor runs, and SetByPassService publishes this instance under two keys.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Extensions;
using SelvoFen.Strings.Enums;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class Contrat_VenteEditItemViewModel : BaseContratEditItemViewModel<Contrat_Vente>
    {

        /// <summary>
        /// Returns the margin for a group and article pair, querying the data store only when the
        /// pair is not yet in margesGroupes. A null margin is cached too, so it is not fetched
        /// again. The key holds no dates, so an entry stands for the contract dates in effect at
        /// its first lookup. When Date_Debut or Date_Fin has no value, DateTime.Today is sent in
        /// its place.
        /// </summary>
        public async Task<double?> optimize_get_margeGroupe(long groupeId, long articleId)
        {

            // Tuple<long, long> compares by value, so a fresh tuple finds an earlier entry:
            // looking up (5, 12) twice makes one data store call.
            if (!margesGroupes.ContainsKey(new Tuple<long, long>(groupeId, articleId)))
            {
                double? margeGroupe = await DataAccessService.Current.Detail_Contrat_VenteDataStore.GetDetail_Contrat_Vente_Groupe_MargeAsync(this.Date_Debut.Value ?? DateTime.Today,
                    this.Date_Fin.Value ?? DateTime.Today, groupeId, articleId);

                margesGroupes.TryToAdd(new Tuple<long, long>(groupeId, articleId), margeGroupe);
            }

            return margesGroupes[new Tuple<long, long>(groupeId, articleId)];
        }

        public override void SetByPassService()
        {
            // Registers a factory that returns this instance, so code holding only the key can
            // reach the edit view model.
            ByPassService_WithReturn.Current.Initialize(ByPassService_WithReturn_Keys.Contrat_VenteEditItemViewModel, () => this);
            // The contract in front (built, or its window activated) is the one its lines built
            // without a contract (Detail_Contrat_VenteItemViewModel.FonctionConstructeurCommun) use.
            ByPassService_WithReturn.Current.Initialize(ByPassService_WithReturn_Keys.Contrat_Vente_Front, () => this);
        }

        /// <summary>
        /// Passes the two resource keys for the contract's title texts to the base, then sets the
        /// flags before EndConstructor runs so they are in place for anything it does.
        /// </summary>
        public Contrat_VenteEditItemViewModel(Contrat_Vente item, bool _fromTarifGenerator = false, string identifierFromAnotherModule = null, bool withoutLoading = false) :
            base(item, ResourceKeys.Contrat_Vente_Text, ResourceKeys.Edition_de_votre_Contrat_de_Vente_Text, identifierFromAnotherModule: identifierFromAnotherModule)
        {
            this.fromTarifGenerator = _fromTarifGenerator;
            this.withoutLoading = withoutLoading;

            // A contract opened from the tariff generator starts marked as generated
            // automatically; otherwise the flag stays false.
            IsGeneratedAuto.Value = _fromTarifGenerator;

            EndConstructor();
        }

        /// <summary>
        /// [Reactive] makes the setter raise a property change, so replacing a VerificationField
        /// instance notifies bindings.
        /// </summary>
        [Reactive]
        public VerificationField<Vue_Depot_List> Depot { get; set; } = new VerificationField<Vue_Depot_List>();

        [Reactive]
        public VerificationField<Vue_Client_List_Light> Client { get; set; } = new VerificationField<Vue_Client_List_Light>();

        [Reactive]
        public VerificationField<string> Dep_Client_Force { get; set; } = new VerificationField<string>();

        [Reactive]
        public List<string> List_Dep_Client_Force { get; set; } = new List<string>();

        [Reactive]
        public VerificationField<Vue_Adresse_Entreprise_List> Adresse_Entreprise { get; set; } = new VerificationField<Vue_Adresse_Entreprise_List>();

        [Reactive]
        public VerificationField<bool> Forfait_Transport { get; set; } = new VerificationField<bool>();

        [Reactive]
        public VerificationField<bool> IsContrat_Global { get; set; } = new VerificationField<bool>();

        [Reactive]
        public VerificationField<bool> IsGeneratedAuto { get; set; } = new VerificationField<bool>();

        [Reactive]
        public VerificationField<bool> IsRHDDirect { get; set; } = new VerificationField<bool>();

        [Reactive]
        public VerificationField<bool> DisableParentEnfant { get; set; } = new VerificationField<bool>();

        [Reactive]
        public List<Vue_Article_List_Light> Articles { get; set; }

        [Reactive]
        public Vue_Article_List_Light Articles_Selected { get; set; }

        /// <summary>
        /// Starts true, so the calculator is hidden until something sets this to false.
        /// </summary>
        [Reactive]
        public bool HideCalculator { get; set; } = true;



        /// <summary>
        /// Ten numbered flags, one per version number; each starts false.
        /// </summary>
        [Reactive]
        public bool Has_Detail_Version1 { get; set; }

        [Reactive]
        public bool Has_Detail_Version2 { get; set; }

        [Reactive]
        public bool Has_Detail_Version3 { get; set; }

        [Reactive]
        public bool Has_Detail_Version4 { get; set; }

        [Reactive]
        public bool Has_Detail_Version5 { get; set; }

        [Reactive]
        public bool Has_Detail_Version6 { get; set; }

        [Reactive]
        public bool Has_Detail_Version7 { get; set; }

        [Reactive]
        public bool Has_Detail_Version8 { get; set; }

        [Reactive]
        public bool Has_Detail_Version9 { get; set; }

        [Reactive]
        public bool Has_Detail_Version10 { get; set; }


        [Reactive]
        public bool ComboBoxEnabled { get; set; }

        [Reactive]
        public bool ComboBoxEnabled_Client { get; set; }

        /// <summary>
        /// Get-only: ReactiveUI.Fody fills this from an observable through ToPropertyEx, and it
        /// reads false until that is wired.
        /// </summary>
        [ObservableAsProperty]
        public bool Has_Contrat_Vente_Contenu_Selectionne { get; }

        [ObservableAsProperty]
        public bool HideTarifGeneratorButton { get; }

        [ObservableAsProperty]
        public bool DataGridEnabled { get; }

        [ObservableAsProperty]
        public bool IsImportedFromAlta { get; }



        /// <summary>
        /// BindingList raises ListChanged on add and remove, so a bound grid follows changes.
        /// Removed and updated lines are tracked in their own lists, apart from the displayed one.
        /// </summary>
        [Reactive]
        public BindingList<Contrat_Vente_TransportItemViewModel> Contrat_Vente_Transports { get; set; } = new BindingList<Contrat_Vente_TransportItemViewModel>();

        [Reactive]
        public Contrat_Vente_TransportItemViewModel Contrat_Vente_Transports_Selected { get; set; }

        [Reactive]
        public List<Contrat_Vente_TransportItemViewModel> Contrat_Vente_Transports_Removed { get; set; } = new List<Contrat_Vente_TransportItemViewModel>();

        [Reactive]
        public List<Contrat_Vente_TransportItemViewModel> Contrat_Vente_Transports_Updated { get; set; } = new List<Contrat_Vente_TransportItemViewModel>();






        [Reactive]
        public Detail_Contrat_VenteItemViewModel Contrat_Vente_Contenu_Selectionne { get; set; }

        /// <summary>
        /// Private list of detail lines removed from the contract, kept apart from the version
        /// lists that are shown.
        /// </summary>
        [Reactive]
        private List<Detail_Contrat_VenteItemViewModel> Details_Supprimes { get; set; } = new List<Detail_Contrat_VenteItemViewModel>();

        /// <summary>
        /// Lines of version 1, wrapped in a VerificationField. Each version list is paired with a
        /// _Selected flag.
        /// </summary>
        [Reactive]
        public VerificationField<BindingList<Detail_Contrat_VenteItemViewModel>> Details_Version1 { get; set; } = new VerificationField<BindingList<Detail_Contrat_VenteItemViewModel>>();

        [Reactive]
        public bool Details_Version1_Selected { get; set; }

        [Reactive]
        public VerificationField<BindingList<Detail_Contrat_VenteItemViewModel>> Details_Version2 { get; set; } = new VerificationField<BindingList<Detail_Contrat_VenteItemViewModel>>();

        [Reactive]
        public bool Details_Version2_Selected { get; set; }

        [Reactive]
        public VerificationField<BindingList<Detail_Contrat_VenteItemViewModel>> Details_Version3 { get; set; } = new VerificationField<BindingList<Detail_Contrat_VenteItemViewModel>>();

        [Reactive]
        public bool Details_Version3_Selected { get; set; }

        [Reactive]
        public VerificationField<BindingList<Detail_Contrat_VenteItemViewModel>> Details_Version4 { get; set; } = new VerificationField<BindingList<Detail_Contrat_VenteItemViewModel>>();

        [Reactive]
        public bool Details_Version4_Selected { get; set; }

        [Reactive]
        public VerificationField<BindingList<Detail_Contrat_VenteItemViewModel>> Details_Version5 { get; set; } = new VerificationField<BindingList<Detail_Contrat_VenteItemViewModel>>();

        [Reactive]
        public bool Details_Version5_Selected { get; set; }

    }
}
