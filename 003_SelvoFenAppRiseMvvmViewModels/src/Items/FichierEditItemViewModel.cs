/*
 * Edit form for a Fichier record on top of the shared file-edit base. Saving always runs
 * SaveBaseAsync first. After that, when the form was opened from another module, the result is
 * handed back to that module through WaitingFormService and the data store is not called.
 * Otherwise the record is updated or added, depending on IsEditing.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.Attributes;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using Serilog;
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using SelvoFen.Entities;
namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class FichierEditItemViewModel : BaseFichierEditItemViewModel<Fichier>
    {
        public FichierEditItemViewModel(Fichier item, string identifierFromAnotherModule = null) : base(item, identifierFromAnotherModule)
        {
            EndConstructor();
        }
        #region Async
        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();
    
        }
        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Fichier item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);
        }
        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // Runs before either branch, so the work in the base class is done whether or not the
            // record is later written through this data store.
            await SaveBaseAsync(toAddOrUpdate);
    
            if (FromAnotherModule)
            {
                // Wraps the record in a new list view item and passes it to the waiting module
                // under IdentifierFromAnotherModule, then reports success with the record's
                // current Identifiant without writing it here.
                await WaitingFormService.Current.EndActionAsync(IdentifierFromAnotherModule, new FichierItemViewModel(new Vue_Fichier_List().SetParent(toAddOrUpdate)));
                return new Tuple<bool, long>(true, toAddOrUpdate.Identifiant);
            }
            else
            {
                if (IsEditing)
                {
                    return await DataAccessService.Current.FichierDataStore.UpdateEntityAsync(toAddOrUpdate);
                }
                else
                {
                    return await DataAccessService.Current.FichierDataStore.AddEntityAsync(toAddOrUpdate);
                }   
            }
        }
        #endregion
    }
}
