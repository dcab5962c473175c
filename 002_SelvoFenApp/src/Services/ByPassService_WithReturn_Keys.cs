/*
 * Enum members are numbered implicitly from 0 in declaration order. Inserting a member shifts the
 * numbers of all later ones, which matters wherever a key is kept or compared as an integer.
 */
namespace SelvoFen.App.Services
{
    /// <summary>
    /// Keys of the factories registered in ByPassService_WithReturn.
    /// </summary>
    public enum ByPassService_WithReturn_Keys
    {
        /// <summary>
        /// The members are in alphabetical order. A new key should go in its sorted place, knowing
        /// that this renumbers everything after it.
        /// </summary>
        Article,
        Avoir,
        Avoir_ClientEditItemViewModel,
        Avoir_Fournisseur,
        BudgetEditItemViewModel,
        ByPass_Key_Current_Article_ParentViewModel,
        ChangeView_EntrepriseEditItem,
        ChoosePaletteViewModel_EditMode_Validate,
        ContratDetails,
        Contrat_Prestataire,
        Contrat_VenteEditItemViewModel,
        Contrat_Vente_Detail_FAF_Item_ArticleParent_InList,
        Contrat_Vente_Front,
        Cout_SupplementaireItemViewModel,
        CurrentCommandSelectedi,
        CurrentEditForm,
        DialogByPass,
        EditingDatagridCell_AddingNewItem_From_ArticleEditItemViewModel,
        Expedition_FournisseurEdit_CommandeFournisseur,
        Facture_FournisseurEditItemViewModel_Detail,
        FillItemViewModel,
        Formation,
        Formation_Items,
        GammeRistourneEdit,
        InterneDataBinding,
        MainPage,
        NewArticle_Form_Validation,
        ObservableEditInstance,
        Reporting_Facture_Fournisseurs,
        Reporting_Facture_Transporteurs,
        ShowContrat_Vente_TransportAndRef,
        /// <summary>
        /// This name also exists in ByPassService_Async_WithoutReturn_Keys. Because they are
        /// separate enum types, the two keys are distinct values.
        /// </summary>
        ThisAddressViewModel,
        TransfertEntrepriseEditItemViewModel
    }
}
