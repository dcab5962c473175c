using System;
using Newtonsoft.Json;

namespace SelvoFen.Entities
{
    /// <summary>
    /// Columns of a credit note as the complaint's credit-note generation writes them
    /// (ReclamationEditItemViewModel.Fields): the sub-entity and base it belongs to, its type text,
    /// the complaint number it refers to, the client, and its printed/invoiced flags. ID and
    /// DATE_COMMANDE are the credit note's Identifiant and Date_Avoir.
    /// </summary>
    public partial class Avoir
    {
        public int ID_SOUS_ENTITY { get; set; }

        public String CODE_BASE { get; set; }

        public String TYPE_AVOIR { get; set; }

        public String REFERENCE { get; set; }

        public Int64? ID_ENTITY { get; set; }

        public Boolean EST_IMPRIME { get; set; }

        public Boolean FACTURE_OK { get; set; }

        [JsonIgnore]
        public Int64 ID
        {
            get => Identifiant;
            set => Identifiant = value;
        }

        [JsonIgnore]
        public DateTime? DATE_COMMANDE
        {
            get => Date_Avoir;
            set => Date_Avoir = value;
        }
    }
}
