using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reactive;
using System.Threading.Tasks;

using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

using ReactiveUI.Fody.Helpers;

using ReactiveUI;
using System;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// ViewModel standard pour la classe Enveloppe_Dollar_Avoir_FournisseurItemViewModel
    /// </summary>
    public class Enveloppe_Dollar_Avoir_FournisseurItemViewModel : ObservableItemViewModel<Vue_Enveloppe_Dollar_Avoir_Fournisseur_List, Entities.Enveloppe_Dollar_Avoir_Fournisseur>
    {
        #region Constructeurs

        /// <summary>
        /// Constructor for a new link with no source item. Initialize_1_FKAsync then matches
        /// identifier 0, so no envelope starts selected.
        /// </summary>
        public Enveloppe_Dollar_Avoir_FournisseurItemViewModel() : base(null)
        {
            // Every constructor ends with EndConstructor. The envelope lookup in
            // Initialize_1_FKAsync relies on the lists loaded in step 0.
            EndConstructor();
        }

        /// <summary>
        /// Builds the view model from an existing link. The envelope it refers to is kept in the
        /// list even when it would not otherwise qualify.
        /// </summary>
        public Enveloppe_Dollar_Avoir_FournisseurItemViewModel(Vue_Enveloppe_Dollar_Avoir_Fournisseur_List item) : base(item)
        {
            EndConstructor();
        }

        #endregion

        #region Propriétés

        /// <summary>
        /// Identifiant, Enveloppe_Dollar and Avoir_Fournisseur hold record ids as long values.
        /// </summary>
        [Reactive]
        public long Identifiant { get; set; }

        [Reactive]
        public long Enveloppe_Dollar { get; set; }

        [Reactive]
        public long Avoir_Fournisseur { get; set; }

        /// <summary>
        /// The amount may be null, so an unset amount is kept apart from 0.
        /// </summary>
        [Reactive]
        public double? Montant { get; set; }

        /// <summary>
        /// Display label for the credit note, shown next to the amount.
        /// </summary>
        [Reactive]
        public string MappedInformation_Avoir_Fournisseur { get; set; }

        /// <summary>
        /// Display label for the envelope. The selection itself is held in Enveloppe_Dollars.
        /// </summary>
        [Reactive]
        public string MappedInformation_Enveloppe_Dollar { get; set; }

        /// <summary>
        /// Entity::Enveloppe_Dollar
        /// </summary>
        [Reactive, Attributes.Hide(true)]
        public Vue_Enveloppe_Dollar_List Enveloppe_Dollars { get; set; }

        /// <summary>
        /// Entity::Enveloppe_Dollar_List / Non soldé et date valide avant date avoir
        /// </summary>
        [Reactive, Attributes.Hide(true)]
        public List<Vue_Enveloppe_Dollar_List> ListEnveloppe_Dollars { get; set; }

        #endregion

        #region Overrides

        // Chargement des listes
        public override async Task Initialize_0_LoadListsAsync()
        {
            // Appel à la méthode de base
            await base.Initialize_0_LoadListsAsync();

            // 1. Charger la Vue via la DataStore
            AddLoadListTask(async () =>
                ListEnveloppe_Dollars = (await DataAccessService.Current.Enveloppe_DollarDataStore.GetNonSoldeAndDateValideItemsAsync(ByPassService_WithReturn.Current.Get<Avoir_FournisseurEditItemViewModel>(ByPassService_WithReturn_Keys.Avoir_Fournisseur).Date_Avoir.Value ?? DateTime.Today)).ToList());
        }

        // Recherche des FK
        public override async Task Initialize_1_FKAsync(Vue_Enveloppe_Dollar_Avoir_Fournisseur_List item)
        {
            // Appel à la méthode de base
            await base.Initialize_1_FKAsync(item);

            // 1. S'il y a un objet, charger les objets liés
            // -----------------------------------------------------------------
            if (item != null && !ListEnveloppe_Dollars.Any(ed => ed.Identifiant == item.Enveloppe_Dollar))
            {
                // Runs only when the linked envelope is missing from the loaded list, meaning it
                // is already settled or dated on or after the credit note. It is loaded on its own
                // so the existing link stays selectable.
                var ViewEnveloppe_Dollar = await DataAccessService.Current.Enveloppe_DollarDataStore.GetViewItemAsync(item.Enveloppe_Dollar, false);
                // ListEnveloppe_Dollars is built in Initialize_0_LoadListsAsync, so it must be
                // filled before this step. Otherwise Any above would act on a null list.
                ListEnveloppe_Dollars.Add(ViewEnveloppe_Dollar);
            }

            // 2. Charger les éléments liés
            // -----------------------------------------------------------------
            Enveloppe_Dollars = ListEnveloppe_Dollars.FirstOrDefault(x => x.Identifiant == (item?.Enveloppe_Dollar ?? 0));
        }

        // Recherche de N<->N
        public override async Task Initialize_2_NNAsync(Vue_Enveloppe_Dollar_Avoir_Fournisseur_List item)
        {
            // Appel à la méthode de base
            await base.Initialize_2_NNAsync(item);
        }

        // Définition des observateurs
        public override async Task Initialize_3_WhenAnyAsync(Vue_Enveloppe_Dollar_Avoir_Fournisseur_List item)
        {
            // Appel à la méthode de base
            await base.Initialize_3_WhenAnyAsync(item);
        }

        // Chargement des infos spécifiques
        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Vue_Enveloppe_Dollar_Avoir_Fournisseur_List item)
        {
            // Appel à la méthode de base
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);
        }

        // Renvoit un nouvel objet avec les informations spécifiques
        public override Vue_Enveloppe_Dollar_Avoir_Fournisseur_List ToNewEntitySpecifics(Vue_Enveloppe_Dollar_Avoir_Fournisseur_List item)
        {
            // Traiter les objets liés
            item.Enveloppe_Dollar = Enveloppe_Dollars?.Identifiant ?? 0;

            // Writes the selected envelope back to the record. With nothing selected the link is
            // stored as 0.
            return item;
        }

        #endregion
    }
}
