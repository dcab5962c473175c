/*
 * Holds one billing period of a provider contract as an editable item, with entity-shaped fields,
 * a fixed list of billing periodicities and a list of equipment items taken from the parent
 * contract view model. Both constructors fetch that parent from ByPassService_WithReturn under the
 * Contrat_Prestataire key before calling EndConstructor. The staged Initialize overrides load the
 * equipment list, preselect the entry matching the item's Materiel_Entreprise, then copy each
 * later selection change into Materiel_Entreprise. ToPeriode_Contrat_PrestataireEntity builds the
 * entity back from these fields.
 */
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Periode_Contrat_PrestataireItemViewModel : ObservableItemViewModel<Vue_Periode_Contrat_Prestataire_List, Periode_Contrat_Prestataire>
    {
        /// <summary>
        /// Passes a null item to the base, so Initialize_1_FKAsync looks up equipment identifier 0,
        /// which normally leaves no equipment selected.
        /// </summary>
        public Periode_Contrat_PrestataireItemViewModel() : base(null)
        {
            // These four strings are the choices offered for Periodicite_Facturation; its setter
            // does not check values against them.
            this.List_Periodicite_Facturation = new List<string>() { "Annuelle", "Semestrielle", "Trimestrielle", "Mensuelle" };
            // Later code reads contrat_associe only through ?., so a null parent leaves
            // List_Materiel_Entreprise null rather than throwing.
            this.contrat_associe = ByPassService_WithReturn.Current.Get<Contrat_PrestataireEditItemViewModel>(ByPassService_WithReturn_Keys.Contrat_Prestataire);
            EndConstructor();
        }
        public Periode_Contrat_PrestataireItemViewModel(Vue_Periode_Contrat_Prestataire_List item) : base(item)
        {
            this.List_Periodicite_Facturation = new List<string>() { "Annuelle", "Semestrielle", "Trimestrielle", "Mensuelle" };
            this.contrat_associe = ByPassService_WithReturn.Current.Get<Contrat_PrestataireEditItemViewModel>(ByPassService_WithReturn_Keys.Contrat_Prestataire);
            EndConstructor();
        }
        #region MODEL

        #region MODEL [Edit]

        private long _Identifiant;
        [Reactive]
        public long Identifiant
        {
            get { return this._Identifiant; }
            set { this.RaiseAndSetIfChanged(ref _Identifiant, value); }
        }

        private long _Contrat_Prestataire;
        [Reactive]
        public long Contrat_Prestataire
        {
            get { return this._Contrat_Prestataire; }
            set { this.RaiseAndSetIfChanged(ref _Contrat_Prestataire, value); }
        }

        private DateTime? _Date_Debut;
        [Reactive]
        public DateTime? Date_Debut
        {
            get { return this._Date_Debut; }
            set { this.RaiseAndSetIfChanged(ref _Date_Debut, value); }
        }

        private DateTime? _Date_Fin;
        [Reactive]
        public DateTime? Date_Fin
        {
            get { return this._Date_Fin; }
            set { this.RaiseAndSetIfChanged(ref _Date_Fin, value); }
        }

        private double? _Montant;
        [Reactive]
        public double? Montant
        {
            get { return this._Montant; }
            set { this.RaiseAndSetIfChanged(ref _Montant, value); }
        }

        private string _Periodicite_Facturation;
        [Reactive]
        public string Periodicite_Facturation
        {
            get { return this._Periodicite_Facturation; }
            set { this.RaiseAndSetIfChanged(ref _Periodicite_Facturation, value); }
        }

        private long? _Materiel_Entreprise;
        [Reactive]
        public long? Materiel_Entreprise
        {
            get { return this._Materiel_Entreprise; }
            set { this.RaiseAndSetIfChanged(ref _Materiel_Entreprise, value); }
        }

        private string _Commentaire;
        [Reactive]
        public string Commentaire
        {
            get { return this._Commentaire; }
            set { this.RaiseAndSetIfChanged(ref _Commentaire, value); }
        }

        #endregion MODEL [Edit]

        #region MODEL [VM]

        /// <summary>
        /// The selected equipment item, not the Materiel_Entreprise field, supplies the equipment
        /// identifier written into the entity.
        /// </summary>
        private Vue_Materiel_Entreprise_List _Materiel_Entreprise_Selected;
        [Reactive]
        public Vue_Materiel_Entreprise_List Materiel_Entreprise_Selected
        {
            get { return this._Materiel_Entreprise_Selected; }
            set { this.RaiseAndSetIfChanged(ref _Materiel_Entreprise_Selected, value); }
        }

        private Contrat_PrestataireEditItemViewModel _contrat_associe;
        [Reactive]
        public Contrat_PrestataireEditItemViewModel contrat_associe
        {
            get => this._contrat_associe;
            set => this.RaiseAndSetIfChanged(ref _contrat_associe, value);
        }

        #endregion

        #region MODEL [Lists]

        private List<string> _List_Periodicite_Facturation;
        [Reactive]
        public List<string> List_Periodicite_Facturation
        {
            get { return this._List_Periodicite_Facturation; }
            set { this.RaiseAndSetIfChanged(ref _List_Periodicite_Facturation, value); }
        }

        private List<Vue_Materiel_Entreprise_List> _List_Materiel_Entreprise;
        [Reactive]
        public List<Vue_Materiel_Entreprise_List> List_Materiel_Entreprise
        {
            get { return this._List_Materiel_Entreprise; }
            set { this.RaiseAndSetIfChanged(ref _List_Materiel_Entreprise, value); }
        }

        #endregion
        #endregion

        #region INITIALISATION
        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();
            // Must run before Initialize_1_FKAsync, which searches this list. ToList copies the
            // parent's current items, so later changes there only appear after
            // RefreshMaterielEntreprise.
            List_Materiel_Entreprise = this.contrat_associe?.Contrat_Prestataire_Materiel_Entreprises.Value?.ToList();
        }
        public override async Task Initialize_1_FKAsync(Vue_Periode_Contrat_Prestataire_List item)
        {
            await base.Initialize_1_FKAsync(item);
            // A null item or a null Materiel_Entreprise becomes 0. For example, an item with
            // Materiel_Entreprise 42 selects the entry whose Identifiant is 42, and no match
            // leaves the selection null.
            Materiel_Entreprise_Selected = List_Materiel_Entreprise?.FirstOrDefault(x => x.Identifiant == (item?.Materiel_Entreprise ?? 0));
        }
        public override async Task Initialize_2_NNAsync(Vue_Periode_Contrat_Prestataire_List item)
        {
            await base.Initialize_2_NNAsync(item);
        }

        public override async Task Initialize_3_WhenAnyAsync(Vue_Periode_Contrat_Prestataire_List item)
        {
            await base.Initialize_3_WhenAnyAsync(item);
            // WhenAnyValue emits the current value on subscription, and Skip(1) drops it. The
            // selection made in stage 1 therefore does not rewrite Materiel_Entreprise, and only
            // later changes do.
            this.WhenAnyValue(x => x.Materiel_Entreprise_Selected).Skip(1).Subscribe(x =>
            {
                // A cleared selection stores 0 here, not null.
                this.Materiel_Entreprise = x?.Identifiant ?? 0;
            });
        }
        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Vue_Periode_Contrat_Prestataire_List item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);
        }
        #endregion
        #region Entity
        /// <summary>
        /// Materiel_Entreprise comes from the selection. With no selection the entity gets null,
        /// even when the Materiel_Entreprise property holds 0 or an identifier loaded earlier.
        /// </summary>
        public async Task<Periode_Contrat_Prestataire> ToPeriode_Contrat_PrestataireEntity()
        {
            // Awaits an already finished delay, so the entity is built synchronously.
            await Task.Delay(0);
            return new Periode_Contrat_Prestataire()
            {
                Identifiant = this.Identifiant,
                Montant = this.Montant,
                Date_Debut = this.Date_Debut,
                Date_Fin = this.Date_Fin,
                Periodicite_Facturation = this.Periodicite_Facturation,
                Contrat_Prestataire = this.Contrat_Prestataire,
                Commentaire = this.Commentaire,
                Materiel_Entreprise = this.Materiel_Entreprise_Selected?.Identifiant,
            };
        }
        #endregion

        #region Methodes

        /// <summary>
        /// Reloads the list from the parent but leaves Materiel_Entreprise_Selected as it is, so
        /// the selection can be an object that is no longer in the new list.
        /// </summary>
        public async Task RefreshMaterielEntreprise()
        {
            this.List_Materiel_Entreprise = this.contrat_associe?.Contrat_Prestataire_Materiel_Entreprises.Value?.ToList();
        }

        #endregion
    }
}
