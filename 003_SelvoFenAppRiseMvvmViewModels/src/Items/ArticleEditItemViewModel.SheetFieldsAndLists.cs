/*
 * Declares the bindable state of the article edit view model, with no logic. Most sheet fields,
 * including the English-text variants, the counter-validation data, the export flags and the
 * checklist flags, are wrapped in VerificationField. Each editable child collection follows one
 * pattern: a BindingList for the rows shown, a property for the current row, and a separate plain
 * List of the same item type. Every property is marked [Reactive], so the ReactiveUI Fody weaver
 * turns its setter into one that raises PropertyChanged when the value changes.
 */
using DynamicData;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Strings;
using Newtonsoft.Json;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Class ArticleEditItemViewModel.
    /// Implémente <see cref="SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base.BaseBase_ArticleEditItemViewModel{SelvoFen.Entities.Article}" />
    /// </summary>
    /// <seealso cref="SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base.BaseBase_ArticleEditItemViewModel{SelvoFen.Entities.Article}" />
    public partial class ArticleEditItemViewModel : SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base.BaseBase_ArticleEditItemViewModel<SelvoFen.Entities.Article>
    {
        #region Definition des propriétés

        /// <summary>
        /// Only assigning a new wrapper is announced through this property; changes made inside an
        /// existing VerificationField are not raised by this setter.
        /// </summary>
        [Reactive] public VerificationField<bool> Impression_Etiquettes_Colis { get; set; }
        [Reactive] public VerificationField<string> Libelle_Caracteristique_Nutritionnel { get; set; }
        [Reactive] public VerificationField<string> Support { get; set; }
        [Reactive] public VerificationField<bool> ContreValidation_FT { get; set; }
        /// <summary>
        /// Nullable, so the wrapped value can stay empty when no date is set.
        /// </summary>
        [Reactive] public VerificationField<DateTime?> Contrevalidation_FT_Date { get; set; }
        /// <summary>
        /// Holds a whole salarié list entity rather than an identifier.
        /// </summary>
        [Reactive] public VerificationField<SelvoFen.Entities_Lists.Vue_Salarie_List> ContreValidation_FT_Salarie { get; set; }
        /// <summary>
        /// The _En fields from here to Support_En mirror, as strings, some of the fields declared
        /// in this and other files.
        /// </summary>
        [Reactive] public VerificationField<string> Definition_En { get; set; }
        [Reactive] public VerificationField<string> Denomination_Legale_En { get; set; }
        [Reactive] public VerificationField<string> Aggrement_Sanitaire_En { get; set; }
        [Reactive] public VerificationField<string> DDM_Legal_En { get; set; }
        [Reactive] public VerificationField<string> Declaration_Etiquetage_En { get; set; }
        [Reactive] public VerificationField<string> Conservation_En { get; set; }
        [Reactive] public VerificationField<string> Text_Reglementaire_En { get; set; }
        [Reactive] public VerificationField<string> Auxiliaire_Technologique_En { get; set; }
        [Reactive] public VerificationField<string> Decision_CTCPA_En { get; set; }
        [Reactive] public VerificationField<string> Contenance_En { get; set; }
        [Reactive] public VerificationField<string> DDM_Legal_Ouverture_En { get; set; }
        [Reactive] public VerificationField<string> Libelle_Caracteristique_Nutritionnel_En { get; set; }
        [Reactive] public VerificationField<string> Support_En { get; set; }
        /// <summary>
        /// A plain bool with no VerificationField wrapper, unlike its neighbours.
        /// </summary>
        [Reactive] public bool ContreValidation_Possible { get; set; }
        /// <summary>
        /// Also a bare bool, kept beside the wrapped ContreValidation_FT flag of the same name
        /// stem.
        /// </summary>
        [Reactive] public bool ContreValidation_FT_Init { get; set; }
        /// <summary>
        /// Flags from here on are wrapped booleans, each exposed as its own property.
        /// </summary>
        [Reactive] public VerificationField<bool> Export { get; set; } 
        [Reactive] public VerificationField<bool> Export_SEPAL { get; set; } 
        /// <summary>
        /// The Check_List_ properties are eight independent wrapped booleans, with no shared
        /// collection behind them.
        /// </summary>
        [Reactive] public VerificationField<bool> Check_List_FTF { get; set; } 
        [Reactive] public VerificationField<bool> Check_List_Certification { get; set; } 
        [Reactive] public VerificationField<bool> Check_List_Diagramme { get; set; } 
        [Reactive] public VerificationField<bool> Check_List_Echantillon { get; set; } 
        [Reactive] public VerificationField<bool> Check_List_DDM_Totale { get; set; } 
        [Reactive] public VerificationField<bool> Check_List_Analyse_Contaminant { get; set; } 
        [Reactive] public VerificationField<bool> Check_List_Etude_Fraude { get; set; } 
        [Reactive] public VerificationField<bool> Check_List_Certification_Emballage { get; set; }

        /// <summary>
        /// A plain List raises no change events for its items, so the view only sees a new list
        /// when the property is reassigned.
        /// </summary>
        [Reactive] public List<Vue_Article_List_Light> List_Article_Referent { get; set; }

        [Reactive] public List<Vue_Nomenclature_Eco_Emballage_List> List_Nomenclature_Eco_Emballage { get; set; }

        /// <summary>
        /// Wraps a child view model rather than a raw value, so the photo carries its own item
        /// state.
        /// </summary>
        [Reactive] public VerificationField<FichierItemViewModel> Fichier_Photo { get; set; }

        /// <summary>
        /// BindingList raises ListChanged on add, remove and reset, so bound grids follow row edits
        /// without reassigning the property.
        /// </summary>
        [Reactive] public BindingList<Article_ArticleItemViewModel> ListArticle_Associes { get; set; }
        /// <summary>
        /// Holds the row currently selected among ListArticle_Associes; null when nothing is
        /// selected.
        /// </summary>
        [Reactive] public Article_ArticleItemViewModel Articles_Associes_Selectionne { get; set; }
        /// <summary>
        /// A plain List of the same item type as the visible rows, so adding to it raises no
        /// notification.
        /// </summary>
        [Reactive] public List<Article_ArticleItemViewModel> ListArticle_Associes_Supprimes { get; set; }

        /// <summary>
        /// Same three-property pattern: visible BindingList, selected row, plain List.
        /// </summary>
        [Reactive] public BindingList<FAF_ArticleItemViewModel> ListFAF_Article { get; set; }
        [Reactive] public FAF_ArticleItemViewModel FAF_Article_Selectionne { get; set; }
        [Reactive] public List<FAF_ArticleItemViewModel> ListFAF_Article_Supprimes { get; set; }

        /// <summary>
        /// Purchase price rows use the same visible, selected and plain-list triple.
        /// </summary>
        [Reactive] public BindingList<Prix_Achat_ArticleItemViewModel> ListPrix_Achat_Article { get; set; }
        [Reactive] public Prix_Achat_ArticleItemViewModel Prix_Achat_Article_Selectionne { get; set; }
        [Reactive] public List<Prix_Achat_ArticleItemViewModel> ListPrix_Achat_Article_Supprimes { get; set; }

        /// <summary>
        /// Physico-chemical characteristic rows follow the same triple.
        /// </summary>
        [Reactive] public BindingList<Article_Caracteristique_Physico_ChimiqueItemViewModel> ListArticle_Caracteristique_Physico_Chimique { get; set; }
        [Reactive] public Article_Caracteristique_Physico_ChimiqueItemViewModel Article_Caracteristique_Physico_Chimique_Selectionne { get; set; }
        [Reactive] public List<Article_Caracteristique_Physico_ChimiqueItemViewModel> ListArticle_Caracteristique_Physico_Chimique_Supprimes { get; set; }

        /// <summary>
        /// General characteristic rows follow the same triple.
        /// </summary>
        [Reactive] public BindingList<Article_CaracteristiqueItemViewModel> ListArticle_Caracteristique { get; set; }
        [Reactive] public Article_CaracteristiqueItemViewModel Article_Caracteristique_Selectionne { get; set; }
        [Reactive] public List<Article_CaracteristiqueItemViewModel> ListArticle_Caracteristique_Supprimes { get; set; }

        /// <summary>
        /// Composition rows follow the same triple.
        /// </summary>
        [Reactive] public BindingList<CompositionItemViewModel> ListComposition { get; set; }
        [Reactive] public CompositionItemViewModel Composition_Selectionne { get; set; }
        [Reactive] public List<CompositionItemViewModel> ListComposition_Supprimes { get; set; }

        /// <summary>
        /// Packaging material rows follow the same triple.
        /// </summary>
        [Reactive] public BindingList<Article_Emballage_MateriauxItemViewModel> ListArticle_Emballage_Materiaux { get; set; }
        [Reactive] public Article_Emballage_MateriauxItemViewModel Article_Emballage_Materiaux_Selectionne { get; set; }
        [Reactive] public List<Article_Emballage_MateriauxItemViewModel> ListArticle_Emballage_Materiaux_Supprimes { get; set; }

        #endregion
    }
}
