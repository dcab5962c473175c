/*
 * Holds the editable state of one sales contract line as reactive properties, so that bindings are
 * notified of each change through ReactiveUI's Reactive attribute. Every constructor runs in the
 * same order. It first creates the purchase-detail list and the three ...Supprimes lists as empty
 * lists, then calls FonctionConstructeurCommun to attach the owning contract and reset the flags,
 * and finally calls EndConstructor. The owning contract is either the one passed in or, when null
 * is passed, the one held by ByPassService_WithReturn under the Contrat_Vente_Front key.
 * SomethingHasChanged raises the modified flag unless calculAllInProgress is set.
 */
using DynamicData;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Attributes;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class Detail_Contrat_VenteItemViewModel : BaseDetailItemViewModel<Vue_Detail_Contrat_Vente_List, Detail_Contrat_Vente>
    {        
        /// <summary>
        /// Owning contract view model, set once in FonctionConstructeurCommun. It may still be null
        /// if the bypass service returns nothing, which is why the code below reads it with ?.
        /// only.
        /// </summary>
        public Contrat_VenteEditItemViewModel contratAssocie;

        /// <summary>
        /// Modified flag raised by SomethingHasChanged. FonctionConstructeurCommun resets it to
        /// false, so a new line starts out unmodified.
        /// </summary>
        [Reactive]
        public bool SomethingChange { get; set; }

        /// <summary>
        /// Declared volatile so that every read in SomethingHasChanged sees the latest written
        /// value rather than one cached by a thread.
        /// </summary>
        private volatile bool calculAllInProgress;

        /// <summary>
        /// Full article record given to the constructor that takes articleFullSelected. It stays
        /// null for every other constructor, or when that argument is omitted.
        /// </summary>
        public Vue_Article_List ArticleFullFromConstructor;

        /// <summary>
        /// Sets SomethingChange only to true and never back to false. While calculAllInProgress is
        /// true, calls are ignored and the flag keeps its current value.
        /// </summary>
        public void SomethingHasChanged()
        {
            if (!calculAllInProgress)
            {
                this.SomethingChange = true;
            }
        }
                
        [Reactive]
        public bool IsDemiPalette { get; set; }

        /// <summary>
        /// These three lists are created empty in each constructor before
        /// FonctionConstructeurCommun runs, so callers can add to them without a null check.
        /// </summary>
        public partial List<Cout_SupplementaireItemViewModel> ListContrat_Vente_Contenu_Cout_Supp_Supprimes { get; set; }
        public partial List<TrancheItemViewModel> ListContrat_Vente_Contenu_Tranche_Supprimes { get; set; }
        public partial List<FAFItemViewModel> ListContrat_Vente_Contenu_FAF_Supprimes { get; set; }

        /// <summary>
        /// Constructeur Commun
        /// </summary>
        public void FonctionConstructeurCommun(Contrat_VenteEditItemViewModel _contratAssocie, bool _fromTarifGenerator)
        {
            // Example: new Detail_Contrat_VenteItemViewModel() passes null, so the contract is
            // fetched from ByPassService_WithReturn.Current with the Contrat_Vente_Front key
            // instead.
            this.contratAssocie = _contratAssocie != null ? _contratAssocie : SelvoFen.App.Services.ByPassService_WithReturn.Current.Get<Contrat_VenteEditItemViewModel>(ByPassService_WithReturn_Keys.Contrat_Vente_Front);

            SomethingChange = false;

            // Cleared here so that SomethingHasChanged is active as soon as construction ends.
            calculAllInProgress = false;
            
            // Reuses the contract's country and sub-category lists instead of giving this line its
            // own copies. Both fields become null when there is no contract.
            forOptimizeListPays = contratAssocie?.forChildrenToOptimize_ListPays;
            forOptimizeListSousCatIndep = contratAssocie?.forChildrenToOptimize_ListSousCatIndep;
            
            fromtarifgenerator = _fromTarifGenerator;
            // The realignment flag always starts false, whatever the caller passes.
            fromRealignement = false;
      
            // A new line starts out neither parent nor child and has no referent parent.
            IsArticleEnfant = false;
            IsArticleParent = false;
            DetailParentReferent = null;           
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        public Detail_Contrat_VenteItemViewModel() : base(null)
        {
            this.ListDetail_Contrat_Achat = new List<Vue_Detail_Contrat_Achat_List_Light>();
            this.ListContrat_Vente_Contenu_Cout_Supp_Supprimes = new List<Cout_SupplementaireItemViewModel>();
            this.ListContrat_Vente_Contenu_Tranche_Supprimes = new List<TrancheItemViewModel>();
            this.ListContrat_Vente_Contenu_FAF_Supprimes = new List<FAFItemViewModel>();

            // The parameterless form has no contract argument and is not flagged as coming from
            // the tariff generator.
            FonctionConstructeurCommun(null, false);
                                                                                                                                                                                                            
            EndConstructor();

        }


        /// <summary>
        /// Constructeur
        /// </summary>
        public Detail_Contrat_VenteItemViewModel(Contrat_VenteEditItemViewModel _contratAssocie, bool _fromTarifGenerator = false) : base(null)
        {
            this.ListDetail_Contrat_Achat = new List<Vue_Detail_Contrat_Achat_List_Light>();
            this.ListContrat_Vente_Contenu_Cout_Supp_Supprimes = new List<Cout_SupplementaireItemViewModel>();
            this.ListContrat_Vente_Contenu_Tranche_Supprimes = new List<TrancheItemViewModel>();
            this.ListContrat_Vente_Contenu_FAF_Supprimes = new List<FAFItemViewModel>();

            FonctionConstructeurCommun(_contratAssocie, _fromTarifGenerator);

            EndConstructor();
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        public Detail_Contrat_VenteItemViewModel(Contrat_VenteEditItemViewModel _contratAssocie, bool _fromTarifGenerator = false, Vue_Article_List articleFullSelected = null) : base(null)
        {
            this.ListDetail_Contrat_Achat = new List<Vue_Detail_Contrat_Achat_List_Light>();
            this.ListContrat_Vente_Contenu_Cout_Supp_Supprimes = new List<Cout_SupplementaireItemViewModel>();
            this.ListContrat_Vente_Contenu_Tranche_Supprimes = new List<TrancheItemViewModel>();
            this.ListContrat_Vente_Contenu_FAF_Supprimes = new List<FAFItemViewModel>();

            FonctionConstructeurCommun(_contratAssocie, _fromTarifGenerator);

            // Only the identifier is copied into Article, and it becomes null when no article is
            // given. The assignment comes before EndConstructor, so the article is already set
            // when that call runs.
            this.Article = articleFullSelected?.Identifiant;
            this.ArticleFullFromConstructor = articleFullSelected;

            // Unlike the other constructors, this one calls EndConstructor with false.
            EndConstructor(false);
        }


        /// <summary>
        /// Constructeur
        /// </summary>
        public Detail_Contrat_VenteItemViewModel(Contrat_VenteEditItemViewModel _contratAssocie, Vue_Detail_Contrat_Vente_List item, bool _fromTarifGenerator = false) : base(item)
        {
            this.ListDetail_Contrat_Achat = new List<Vue_Detail_Contrat_Achat_List_Light>();
            this.ListContrat_Vente_Contenu_Cout_Supp_Supprimes = new List<Cout_SupplementaireItemViewModel>();
            this.ListContrat_Vente_Contenu_Tranche_Supprimes = new List<TrancheItemViewModel>();
            this.ListContrat_Vente_Contenu_FAF_Supprimes = new List<FAFItemViewModel>();

            // The _contratAssocie argument is not forwarded here: null is passed, so the contract
            // always comes from the bypass service. The item itself goes to the base constructor.
            FonctionConstructeurCommun(null, _fromTarifGenerator);

            EndConstructor();

        }

        #region Champs

        [Reactive]
        public bool IsArticleEnfant { get; set; }

        [Reactive]
        public bool IsArticleParent { get; set; }

        /// <summary>
        /// The parent line this line refers to. It is reset to null together with IsArticleEnfant
        /// and IsArticleParent.
        /// </summary>
        [Reactive]
        public Detail_Contrat_VenteItemViewModel DetailParentReferent { get; set; }



        [Reactive]
        public bool Alerte_Fin_Contrat { get; set; }

        [Reactive]
        public bool Archive { get; set; }

        [Reactive]
        public int Version { get; set; }

        [Reactive]
        public DateTime? Date_Version { get; set; }

        [Reactive]
        public double Qte_Livree { get; set; }

        [Reactive]
        public double Qte_Cmde_En_Cours { get; set; }

        [Reactive]
        public double Qte_Restante { get; set; }

        [Reactive]
        public double Qte_Initiale_Resa { get; set; }

        [Reactive]
        public double Qte_Restante_Resa { get; set; }

        [Reactive]
        public double Qte_Facturee { get; set; }

        /// <summary>
        /// Nullable because a sales line does not need a linked purchase-contract detail.
        /// </summary>
        [Reactive]
        public long? Detail_Contrat_Achat { get; set; }



        [Reactive]
        public long Detail { get; set; }

        [Reactive]
        public long Detail_Contrat { get; set; }

        [Reactive]
        public long Contrat_Vente { get; set; }



        [Reactive]
        public double? Total_I { get; set; }

        [Reactive]
        public double? Total_I_Cumule { get; set; }

        /// <summary>
        /// Marked with HideAttribute(true), unlike the other totals around it.
        /// </summary>
        [HideAttribute(true)]
        [Reactive]
        public double? Total_Net_Net { get; set; }

        [Reactive]
        public double? Marge_Cumule { get; set; }

        [Reactive]
        public double? Total_III { get; set; }



        [Reactive]
        public long? Transporteur_1 { get; set; }

        [Reactive]
        public long? Transporteur_2 { get; set; }

        [Reactive]
        public long? Tarif_Transport_1 { get; set; }

        [Reactive]
        public long? Tarif_Transport_2 { get; set; }

        [Reactive]
        public string Regroupement_Appro { get; set; }

        [Reactive]
        public string Dep_Depot { get; set; }

        [Reactive]
        public string Dep_Client { get; set; }

        [Reactive]
        public double? Cout_Transport { get; set; }

        [Reactive]
        public double? Port_Fournisseur_Depot { get; set; }




        [Reactive]
        public bool Overload3Centimes { get; set; }

        [Reactive]
        public double SommeFAF { get; set; }

        [Reactive]
        public double HabillageDepart { get; set; }

        [Reactive]
        public int? PCB_UVC_Demi_Palette { get; set; }

        [Reactive]
        public double? Montant_REP_Affiche { get; set; }

        [Reactive]
        public string MappedInformation_Contrat { get; set; }

       /// <summary>
       /// Set from the _fromTarifGenerator argument, which defaults to false in every constructor
       /// that has it.
       /// </summary>
       [Reactive]
        public bool fromtarifgenerator { get; set; } 

        [Reactive]
        public bool fromRealignement { get; set; }

        /// <summary>
        /// Declared as a partial property, so its body is given in the other part of the class.
        /// </summary>
        [Reactive]
        public partial bool istarifrhd { get; set; }

        #region Articles

        [Reactive]
        public List<Vue_Article_List_Light> Articles { get;  set; }

        /// <summary>
        /// Kept separately from Articles_Selected so that the article previously chosen can still
        /// be read after the selection changes.
        /// </summary>
        [Reactive]
        public Vue_Article_List_Light PreviousArticles_Selected { get; set; }
        
        [Reactive]
        public Vue_Article_List_Light Articles_Selected { get; set; }

        /// <summary>
        /// Replaced by a new empty list in each constructor, so it is never null after
        /// construction.
        /// </summary>
        [Reactive]
        public List<Vue_Detail_Contrat_Achat_List_Light> ListDetail_Contrat_Achat { get; set; }

        [Reactive]
        public Vue_Detail_Contrat_Achat_List_Light Detail_Contrat_Achat_Selected { get; set; }
        #endregion
         
        /// <summary>
        /// Nullable because this line may not be tied to a purchase contract.
        /// </summary>
        [Reactive]
        public long? Contrat_Achat { get; set; }
      
        #endregion
    }
}
