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
                /// This is a ViewModel wrapper around the <see cref="Veille_Sanitaire_Fournisseur"/> entity class.
                /// </summary>
                public class Veille_Sanitaire_FournisseurItemViewModel : ObservableItemViewModel<Vue_Veille_Sanitaire_Fournisseur_List, Veille_Sanitaire_Fournisseur>
                {


                    #region Constructors


                    /// <summary>
                    /// Create and asynchronously initialize the items of this <see cref="Veille_Sanitaire_FournisseurItemViewModel" /> class.
                    /// </summary>
                    public async static Task<IEnumerable<Veille_Sanitaire_FournisseurItemViewModel>> GetItemsAsync()
                    {
                        // The query is projected lazily, so a new view model is built each time
                        // the returned sequence is enumerated; materialize it if the same
                        // instances must be reused.
                        return (await Services.DataAccessService.Current.Veille_Sanitaire_FournisseurDataStore.GetViewItemsAsync(false)).Select(x =>
                        {
        return new Veille_Sanitaire_FournisseurItemViewModel(x);
    });
    }

                    /// <summary>
                    /// Create and asynchronously initialize an instance of the <see cref="Veille_Sanitaire_FournisseurItemViewModel" /> class.
                    /// </summary>
                    public async static Task<Veille_Sanitaire_FournisseurItemViewModel> GetItemAsync(long identifiant)
                    {
        var dbItem = await Services.DataAccessService.Current.Veille_Sanitaire_FournisseurDataStore.GetViewItemAsync(identifiant, false);

        // A missing row yields null rather than an empty view model, so callers must check the
        // result.
        return dbItem == null ? null : new Veille_Sanitaire_FournisseurItemViewModel(dbItem);
    }


                    /// <summary>
                    /// Create a new instance of the <see cref="Veille_Sanitaire_FournisseurItemViewModel" /> class.
                    /// </summary>
                    public Veille_Sanitaire_FournisseurItemViewModel() : base(null)
                    {

            // Called last in every constructor, after the base has stored the entity, so setup
            // starts only once the instance is fully built.
            EndConstructor();
                    }

                    /// <summary>
                    /// Create a new instance of the <see cref="Veille_Sanitaire_FournisseurItemViewModel" /> class with the given entity.
                    /// </summary>
                    public Veille_Sanitaire_FournisseurItemViewModel(Vue_Veille_Sanitaire_Fournisseur_List item) : base(item)
                    {

            EndConstructor();
                    }


#endregion

#region Properties


                    [Reactive]
                    public long Identifiant { get; set; }

                    [Reactive]
                    public bool Reponse { get; set; }

                    [Reactive]
                    public long Veille_Sanitaire { get; set; }

                    [Reactive]
                    public long Fournisseur { get; set; }

                    /// <summary>
                    /// Hidden from generated views; the chosen supplier is edited through this
                    /// object and written back as its identifier.
                    /// </summary>
                    [Reactive, Hide(true)]
                    public Vue_Fournisseur_List FournisseurSelected { get; set; }
[Reactive, Hide(true)]
                    public List<Vue_Fournisseur_List> ListFournisseur { get; set; }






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
        // The base call runs first so that its own list tasks are registered before the supplier
        // list task is added.
        await base.Initialize_0_LoadListsAsync();

            AddLoadListTask(async () =>
                {
// Every instance loads the full supplier list, so building many items repeats this query once per
// item.
ListFournisseur = (await Services.DataAccessService.Current.FournisseurDataStore.GetViewItemsAsync(false)).ToList();
});

}



		/// <summary>
        /// Async method to initialize FK objects
        ///
        /// The method is called when the item is instanciated.
        /// This method must be overriden by derived classes, but the base method must be called as well 
        /// first in the derived class, in order to populate the public property "Objets".
        /// </summary>
        public override async Task Initialize_1_FKAsync(Vue_Veille_Sanitaire_Fournisseur_List item)
        {
        // Base first, so any foreign key objects it sets are in place before the supplier
        // selection is resolved.
        await base.Initialize_1_FKAsync(item);

            		
		    {
			// Depends on ListFournisseur having been filled by the load task from step 0, so this
			// step must run after that task completes. No match, or a null item, leaves the
			// selection null.
			FournisseurSelected = ListFournisseur.FirstOrDefault(x => x.Identifiant == item?.Fournisseur);
			}
		
}



		/// <summary>
        /// Override this method to initialize additional properties that relies on lists already initialized
        /// with the method Initialize_FK            
        /// </summary>
        public override async Task Initialize_2_NNAsync(Vue_Veille_Sanitaire_Fournisseur_List item)
        {
        await base.Initialize_2_NNAsync(item);

            		

            		
		}



        /// <summary>
        /// Init WhenAny type items
        /// </summary>
        public override async Task Initialize_3_WhenAnyAsync(Vue_Veille_Sanitaire_Fournisseur_List item)
        {
        await base.Initialize_3_WhenAnyAsync(item);

            
}



        /// <summary>
        /// Init FromEntitySpecifics type items (after WhenAny)
        /// </summary>
        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Vue_Veille_Sanitaire_Fournisseur_List item)
        {
        await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);
}

#endregion



		#region Save and Update entity 

		
		/// <summary>
        /// Copies the specific properties of this item to the given entity.
        /// </summary>
        /// <param name="item">The object to save</param>
        public override Vue_Veille_Sanitaire_Fournisseur_List ToNewEntitySpecifics(Vue_Veille_Sanitaire_Fournisseur_List item)
        {
        // The supplier id is taken from the selected object, not from the Fournisseur property, so
        // clearing the selection saves a null supplier.
        item.Fournisseur = FournisseurSelected?.Identifiant;
// Only the supplier and the answer are copied back; Identifiant and Veille_Sanitaire are left as
// they are on the entity passed in.
item.Reponse = Reponse;

            return item;
        }

        #endregion


        #region Delete Items
    
        #endregion



    }
}
