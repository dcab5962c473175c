using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using static SelvoFen.App.Rise.Mvvm.Verifications;
using NLog;
using ReactiveUI;
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Vue = SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Class for EditViewModel of type Adresse
    /// </summary>
    public class AdresseEditItemViewModel : BaseAdresseEditItemViewModel<Adresse>
    {
        #region Constructors

        /// <summary>
        /// ViewModel for a Adresse.
        /// </summary>
        /// <param name="item">The Adresse uses to fill the viewmodel fields.</param>
        /// <param name="identifierFromAnotherModule">The foreign key identifier for add from other module.</param>
        public AdresseEditItemViewModel(Adresse item, string identifierFromAnotherModule = null) : base(item, identifierFromAnotherModule)
        {
            // EndConstructor runs after the base constructor has taken the item and any foreign
            // key passed in from another module.
            EndConstructor();
        }

        #endregion Constructors

        #region Initialisations

        /// <summary>
        /// Save Add or Update if nedded
        /// </summary>
        /// <returns></returns>
        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // IsEditing decides whether the Adresse is updated or added; the result passes back
            // the data store's success flag and identifier.
            if (IsEditing)
            {
                return await DataAccessService.Current.AdresseDataStore.UpdateEntityAsync(toAddOrUpdate);
            }
            else
            {
                return await DataAccessService.Current.AdresseDataStore.AddEntityAsync(toAddOrUpdate);
            }
        }

        #endregion Initialisations
    }
}
