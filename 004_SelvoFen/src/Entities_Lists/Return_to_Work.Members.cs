using Newtonsoft.Json;
using SelvoFen.Attributes;
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    /// <summary>
    /// Address row: its country.
    /// </summary>
    public partial class Vue_Adresse_List
    {
        [Hide(true)]
        public Pays Adresse_Pays { get; set; }
    }

    /// <summary>
    /// Extra cost row: its label is its type's.
    /// </summary>
    public partial class Vue_Cout_Supplementaire_List
    {
        [JsonIgnore]
        public string Libelle => MappedInformation_Type_Cout_Supplementaire;
    }
}
