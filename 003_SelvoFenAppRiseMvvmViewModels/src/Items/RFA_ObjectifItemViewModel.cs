using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
            using SelvoFen.Attributes;

            namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
            {

                /// <summary>
                /// This is a ViewModel wrapper around the <see cref="RFA_Objectif"/> entity class.
                /// </summary>
                public class RFA_ObjectifItemViewModel : ObservableItemViewModel<Vue_RFA_Objectif_List, RFA_Objectif>
                {


                    #region Constructors


                    /// <summary>
                    /// Create and asynchronously initialize the items of this <see cref="RFA_ObjectifItemViewModel" /> class.
                    /// </summary>
                    public async static Task<IEnumerable<RFA_ObjectifItemViewModel>> GetItemsAsync()
                    {
                        // Lazy projection: enumerating the result more than once creates new view
                        // model instances each time.
                        return (await Services.DataAccessService.Current.RFA_ObjectifDataStore.GetViewItemsAsync(false)).Select(x =>
                        {
        return new RFA_ObjectifItemViewModel(x);
    });
    }

                    /// <summary>
                    /// Create and asynchronously initialize an instance of the <see cref="RFA_ObjectifItemViewModel" /> class.
                    /// </summary>
                    public async static Task<RFA_ObjectifItemViewModel> GetItemAsync(long identifiant)
                    {
        var dbItem = await Services.DataAccessService.Current.RFA_ObjectifDataStore.GetViewItemAsync(identifiant, false);

        // Returns null when no row matches the identifier, so callers must handle a missing
        // objective.
        return dbItem == null ? null : new RFA_ObjectifItemViewModel(dbItem);
    }


                    /// <summary>
                    /// Create a new instance of the <see cref="RFA_ObjectifItemViewModel" /> class.
                    /// </summary>
                    public RFA_ObjectifItemViewModel() : base(null)
                    {

            // With no entity passed to the base, this builds an empty objective for creation;
            // EndConstructor stays the last step.
            EndConstructor();
                    }

                    /// <summary>
                    /// Create a new instance of the <see cref="RFA_ObjectifItemViewModel" /> class with the given entity.
                    /// </summary>
                    public RFA_ObjectifItemViewModel(Vue_RFA_Objectif_List item) : base(item)
                    {

            EndConstructor();
                    }


#endregion

#region Properties


                    [Reactive]
                    public long Identifiant { get; set; }

                    [Reactive]
                    public long RFA { get; set; }

                    /// <summary>
                    /// Chooses whether the target is read as revenue or as volume; the same two
                    /// fields below hold either kind.
                    /// </summary>
                    [Reactive]
                    public bool Prog_CA_Vol { get; set; }

                    /// <summary>
                    /// Nullable, so an objective may have no target amount or no percentage at all.
                    /// </summary>
                    [Reactive]
                    public double? Objectif_CA_Vol { get; set; }

                    [Reactive]
                    public double? Objectif_CA_Vol_Pourcentage { get; set; }

                    /// <summary>
                    /// Display text for the linked RFA, kept next to the raw RFA id.
                    /// </summary>
                    [Reactive]
                    public string MappedInformation_RFA { get; set; }






    #endregion



    #region ReactiveValidations



        #endregion


        #region Initialization Methods


        /// <summary>
        /// Async method to initialize lists
        ///
        /// Async method that may be overriden to initialize lists for the item and save the result in  
        /// public properties. 
        /// 
        /// The method is called when the item is instanciated.
        /// 
        /// This method must be overriden by derived classes, but the base method must be called as well 
        /// first in the derived class, in order to save lists at the public property "Task".
        /// </summary>
        public override async Task Initialize_0_LoadListsAsync()
        {
        // No lists are loaded for this item, yet the base must still run so that its list tasks
        // are created.
        await base.Initialize_0_LoadListsAsync();

}



		/// <summary>
        /// Async method to initialize FK objects
        ///
        /// The method is called when the item is instanciated.
        /// This method must be overriden by derived classes, but the base method must be called as well 
        /// first in the derived class, in order to populate the public property "Objets".
        /// </summary>
        public override async Task Initialize_1_FKAsync(Vue_RFA_Objectif_List item)
        {
        // The base handles any foreign key setup; nothing is resolved from the RFA id here.
        await base.Initialize_1_FKAsync(item);

}



		/// <summary>
        /// Override this method to initialize additional properties that relies on lists already initialized
        /// with the method Initialize_FK            
        /// </summary>
        public override async Task Initialize_2_NNAsync(Vue_RFA_Objectif_List item)
        {
        await base.Initialize_2_NNAsync(item);

            		

            		
		}



        /// <summary>
        /// Init WhenAny type items
        /// </summary>
        public override async Task Initialize_3_WhenAnyAsync(Vue_RFA_Objectif_List item)
        {
        await base.Initialize_3_WhenAnyAsync(item);

            
}



        /// <summary>
        /// Init FromEntitySpecifics type items (after WhenAny)
        /// </summary>
        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Vue_RFA_Objectif_List item)
        {
        await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);
}

#endregion



		#region Save and Update entity 

        #endregion


        #region Delete Items
    
        #endregion



    }
}
