/*
 * An item view model for one row of a label-control detail list, with reactive fields for the
 * row's mention, regulatory reference, three status flags and a comment. Each constructor passes
 * the row (or null) to the base class, fetches an edit view model from ByPassService_WithReturn
 * under the FillItemViewModel key, then calls EndConstructor. The overridden Initialize steps
 * defer to the base, except step 3, which subscribes to the flags so that setting any one of
 * Validation, NC or NCo to true clears the other two.
 */
using System;
using System.Threading.Tasks;

using DynamicData;
using DynamicData.Binding;
using SelvoFen.App.Extensions;
using SelvoFen.App.Services;

using SelvoFen.Entities_Lists;


using SelvoFen.Strings;


using ReactiveUI;
using ReactiveUI.Fody.Helpers;

using Splat;

using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

using SelvoFen.Entities;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Validation_Etiquette_Controle_DetailItemViewModel : ObservableItemViewModel<Vue_Validation_Etiquette_Controle_Detail_List, Validation_Etiquette_Controle_Detail>

    {





        #region Properties

        [Reactive] public long Identifiant { get; set; }
        [Reactive] public string Mention { get; set; }
        [Reactive] public string Reference_Reglementaire { get; set; }
        /// <summary>
        /// Validation, NC and NCo act as a choice of one: setting one to true clears the others,
        /// while all three may be false.
        /// </summary>
        [Reactive] public bool Validation { get; set; }
        [Reactive] public bool NC { get; set; }
        [Reactive] public bool NCo { get; set; }
        [Reactive] public string Commentaire { get; set; }
        [Reactive] public long? Validation_Etiquette1 { get; set; }
        [Reactive] public long? Validation_Etiquette2 { get; set; }
        [Reactive] public Validation_EtiquetteEditItemViewModel Validation_EtiquetteEditItemViewModel { get; set; }
        #endregion
        #region Constructors


        public Validation_Etiquette_Controle_DetailItemViewModel() : base(null)
        {
            // The same lookup runs in every constructor, so this property is filled whichever
            // overload creates the item.
            Validation_EtiquetteEditItemViewModel = ByPassService_WithReturn.Current.Get<Validation_EtiquetteEditItemViewModel>(ByPassService_WithReturn_Keys.FillItemViewModel);

            EndConstructor();
        }


        public Validation_Etiquette_Controle_DetailItemViewModel(Vue_Validation_Etiquette_Controle_Detail_List item) : base(item)
        {
            Validation_EtiquetteEditItemViewModel = ByPassService_WithReturn.Current.Get<Validation_EtiquetteEditItemViewModel>(ByPassService_WithReturn_Keys.FillItemViewModel);

            EndConstructor();
        }


        public Validation_Etiquette_Controle_DetailItemViewModel(Vue_Validation_Etiquette_Controle_Detail_List item , Ordre_TransportEditItemViewModel parent) : base(item)
        {
            Validation_EtiquetteEditItemViewModel = ByPassService_WithReturn.Current.Get<Validation_EtiquetteEditItemViewModel>(ByPassService_WithReturn_Keys.FillItemViewModel);

            EndConstructor();
                
        }




        #endregion


        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();



        }


        public override async Task Initialize_1_FKAsync(Vue_Validation_Etiquette_Controle_Detail_List item)

        {
            await base.Initialize_1_FKAsync(item);


        }


        public override async Task Initialize_2_NNAsync(Vue_Validation_Etiquette_Controle_Detail_List item)
        {
            await base.Initialize_2_NNAsync(item);

        }



        public override async Task Initialize_3_WhenAnyAsync(Vue_Validation_Etiquette_Controle_Detail_List item)
        {
            await base.Initialize_3_WhenAnyAsync(item);
            // Example: with NC true, setting Validation to true makes this handler set NC to
            // false; NC's own handler then receives false and does nothing, so the handlers do not
            // bounce between each other.
            this.WhenAnyValue(x => x.Validation)
               .Subscribe(async x =>
               {
                   // A false value is ignored, so clearing a flag never turns another one on.
                   if (x)
                   {
                       // Writes only when the other flag is currently true.
                       if (this.NC == x)
                           this.NC = !x;
                       if (this.NCo == x)
                           this.NCo = !x;
                   }

               });
            // Same rule as for Validation: NC becoming true clears Validation and NCo.
            this.WhenAnyValue(x => x.NC)
              .Subscribe(async x =>
              {
                  if (x)
                  {
                      if (this.Validation == x)
                          this.Validation = !x;
                      if (this.NCo == x)
                          this.NCo = !x;

                  }
              });
            // NCo becoming true clears Validation and NC.
            this.WhenAnyValue(x => x.NCo)
            .Subscribe(async x =>
            {
                if (x)
                {
                    if (this.Validation == x)
                        this.Validation = !x;
                    if (this.NC == x)
                        this.NC = !x;

                }
            });
        }


        /// <summary>
        /// Runs after step 3, so the flag subscriptions are already active during this step.
        /// </summary>
        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Vue_Validation_Etiquette_Controle_Detail_List item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);

        }

    }
}
