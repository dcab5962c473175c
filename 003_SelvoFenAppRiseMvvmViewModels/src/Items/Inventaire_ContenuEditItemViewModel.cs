/*
 * Form of one inventory line. The constructor creates one verification field per entity column,
 * then calls EndConstructor. SaveAsync updates or adds through the line store depending on
 * IsEditing. After the base post-save work, ActionsToDoAndWaitAfterSaveAsync awaits
 * SaveOrDeleteSuccessAction, when one is set, and passes it this form.
 */
using ReactiveUI.Fody.Helpers;
using System;
using System.Threading.Tasks;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Form of an inventory line, opened in the inventory form's details popup; after a save the
    /// inventory is told (SaveOrDeleteSuccessAction). The fields carry the entity's names, so the
    /// line is loaded into them and saved back from them (keys included).
    /// </summary>
    public class Inventaire_ContenuEditItemViewModel : ObservableEditItemViewModel<Inventaire_Contenu>
    {
        public Inventaire_ContenuEditItemViewModel(Inventaire_Contenu item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, "Inventaire", "Inventaire", x => x?.SSCC, identifierFromAnotherModule)
        {
            Identifiant = new();
            Inventaire = new();
            Adresse_Depot = new();
            Article = new();
            Quantite_UVC = new();
            DLUO = new();
            Lot = new();
            SSCC = new();
            EndConstructor();
        }

        #region Properties

        [Reactive]
        public VerificationField<long> Identifiant { set; get; }

        /// <summary>
        /// These keys are nullable, so a line can be saved without an inventory, address or
        /// article.
        /// </summary>
        [Reactive]
        public VerificationField<long?> Inventaire { set; get; }

        [Reactive]
        public VerificationField<long?> Adresse_Depot { set; get; }

        [Reactive]
        public VerificationField<long?> Article { set; get; }

        [Reactive]
        public VerificationField<double?> Quantite_UVC { set; get; }

        [Reactive]
        public VerificationField<DateTime?> DLUO { set; get; }

        [Reactive]
        public VerificationField<string> Lot { set; get; }

        [Reactive]
        public VerificationField<string> SSCC { set; get; }

        #endregion

        /// <summary>
        /// Set by whoever opens the form; left null, a save notifies no one.
        /// </summary>
        public Func<object, Task> SaveOrDeleteSuccessAction { get; set; }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            if (IsEditing)
                return await DataAccessService.Current.Inventaire_ContenuDataStore.UpdateEntityAsync(toAddOrUpdate);
            return await DataAccessService.Current.Inventaire_ContenuDataStore.AddEntityAsync(toAddOrUpdate);
        }

        public override async Task ActionsToDoAndWaitAfterSaveAsync(long identifier, bool isAfterAdd)
        {
            await base.ActionsToDoAndWaitAfterSaveAsync(identifier, isAfterAdd);
            // The callback runs only after the base post-save work has completed, and it is
            // awaited.
            if (SaveOrDeleteSuccessAction != null)
                await SaveOrDeleteSuccessAction(this);
        }
    }
}
