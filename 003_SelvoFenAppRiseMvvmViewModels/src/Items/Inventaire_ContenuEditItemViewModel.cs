using System;
using System.Threading.Tasks;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Form of an inventory line, opened in the inventory form's details popup; after a save the
    /// inventory is told (SaveOrDeleteSuccessAction).
    /// </summary>
    public class Inventaire_ContenuEditItemViewModel : ObservableEditItemViewModel<Inventaire_Contenu>
    {
        public Inventaire_ContenuEditItemViewModel(Inventaire_Contenu item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, "Inventaire", "Inventaire", x => x?.SSCC, identifierFromAnotherModule)
        {
            EndConstructor();
        }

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
            if (SaveOrDeleteSuccessAction != null)
                await SaveOrDeleteSuccessAction(this);
        }
    }
}
