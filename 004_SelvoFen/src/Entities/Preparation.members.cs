using System.Collections.Generic;

// Members the preparation window (003 WindowControls/PreparationWindowViewModel) reads on these
// entities and that their first-commit files do not hold.
namespace SelvoFen.Entities
{
    public partial class Utilisateur
    {
        /// <summary>The user may reserve a pallet for several orders of a preparation.</summary>
        public bool? Secured_MultiResa { get; set; }
    }

    public partial class Adresse_Depot
    {
        public string Code_Rangée { get; set; }
        public string Code_Colonne { get; set; }
        public string Code_Niveau { get; set; }
    }

    public partial class Depot
    {
        /// <summary>The secondary depots attached to this depot.</summary>
        public List<Depot> DepotSecondaireList { get; set; } = new List<Depot>();
    }
}

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Preparation_Contenu_List
    {
        public double? Quantite_Prise { get; set; }
        public bool CanBlockReallocation { get; set; }
        public long? Groupe { get; set; }
    }

    public partial class Vue_Groupe_List
    {
        /// <summary>Identifiers of the group's filieres, comma separated (null for a single filiere).</summary>
        public string Liste_Filiere { get; set; }
        public long? Filiere { get; set; }
        public long? Client { get; set; }
    }

    public partial class Vue_Palette_List
    {
        public bool IsSelectable { get; set; }
    }

    public partial class Vue_Detail_Commande_Client_List
    {
        public bool? IsFaitMaison { get; set; }
        /// <summary>The sales office allowed a pallet older than the last delivered one.</summary>
        public bool RetourEnDateOk { get; set; }
    }

    public class Vue_Filiere_List
    {
        public long Identifiant { get; set; }
    }
}

namespace SelvoFen.Entities_Views
{
    public partial class Vue_Palette_Reservation_List_By_Palette
    {
        public long? Groupe { get; set; }
        public long? Utilisateur { get; set; }
        public long? Lot { get; set; }
        public long? Commande_Client_Client_Regroupee { get; set; }
    }
}
