// Member the sales contract screen (003 Items/Contrat_VenteEditItemViewModel.Recalcul.cs) reads on the light
// article row and that its first-commit file does not hold.
namespace SelvoFen.Entities_Lists_Light
{
    public partial class Vue_Article_List_Light
    {
        /// <summary>
        /// Whether other articles name this one as their referent (parent) article; null when the
        /// row does not say, and then a contract line of it keeps its parent flag.
        /// </summary>
        public bool? IsArticleParent { get; set; }
    }
}
