using System;
using System.Threading.Tasks;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.Entities.Base;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base
{
    /// <summary>
    /// Hooks some edit forms override (company, inventory): filling the form from the entity,
    /// registering the field rules, reading entity values, work after an add, and loading the
    /// form's extra information (again after a save or a delete). Each form that overrides them
    /// calls them from this base's own steps (Initialize_*, ActionsToDoAndWaitAfterSaveAsync).
    /// </summary>
    public partial class ObservableEditItemViewModel<T>
    {
        public virtual async Task UpdateContent(T item)
        {
            await Task.CompletedTask;
        }

        protected virtual void RegisterPropertiesValidation()
        {
        }

        protected virtual void PopulateObject()
        {
        }

        protected virtual async Task WorkAfterAdd(bool isAfterAdd)
        {
            await Task.CompletedTask;
        }

        /// <summary>
        /// The form of a relation (a row of one of this form's lists), editable or to look at;
        /// none unless a form overrides it.
        /// </summary>
        public virtual Task<ILazyViewModel> CreateEditRelationViewModelIfNotExistsAsync(Entity_List relation)
        {
            return Task.FromResult<ILazyViewModel>(null);
        }

        public virtual Task<ILazyViewModel> CreateViewRelationViewModelIfNotExistsAsync(Entity_List relation)
        {
            return Task.FromResult<ILazyViewModel>(null);
        }

        public virtual async Task LoadInformations()
        {
            await Task.CompletedTask;
        }

        public virtual async Task LoadInformationsAfterSaveOrDelete()
        {
            await Task.CompletedTask;
        }

        /// <summary>
        /// Edit form built from its row with the factories that rebuild it from a stored
        /// identifier, editable (the form to come back to after a save) and read-only.
        /// </summary>
        public ObservableEditItemViewModel(Func<T, long?> getIdentifierOfItem, Func<T, string> funcToGetStringForUpdateInformation, Func<long, Task<ILazyViewModel>> editFactory, Func<long, Task<ILazyViewModel>> viewFactory, T item)
            : this(item, getIdentifierOfItem, typeof(T).Name, typeof(T).Name, funcToGetStringForUpdateInformation)
        {
            GetMyOwnFormToComeBackOnForm = editFactory;
            GetMyOwnFormReadOnly = viewFactory;
        }

        public Func<long, Task<ILazyViewModel>> GetMyOwnFormReadOnly { get; protected set; }
    }
}
