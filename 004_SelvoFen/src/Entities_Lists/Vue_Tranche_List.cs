using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Tranche_List : Tranche
    {
        /// <summary>
        /// Display shape of Tranche with no columns added yet.
        /// </summary>
        public Vue_Tranche_List()
        {

        }

        /// <summary>
        /// Copy of a bracket as a list row.
        /// </summary>
        public Vue_Tranche_List(Tranche tranche)
        {
            foreach (var property in typeof(Tranche).GetProperties())
            {
                if (property.CanWrite)
                    property.SetValue(this, property.GetValue(tranche));
            }
        }

        /// <summary>
        /// English name, the same value as Nom_anglais.
        /// </summary>
        public string Nom_Anglais { get => Nom_anglais; set => Nom_anglais = value; }
        public bool? Deduit_Voiture { get; set; }
        public int? Hauteur { get; set; }
        public int? Longueur { get; set; }
        public int? Largeur { get; set; }

        /// <summary>
        /// Short key of the bracket (SOL, UC...) and the name of its row type.
        /// </summary>
        public string MyIdentifier { get; set; }
        public string MyTypeName { get; set; }
    }
}
