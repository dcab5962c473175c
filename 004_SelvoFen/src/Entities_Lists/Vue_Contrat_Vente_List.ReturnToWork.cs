using System;
using System.Collections.Generic;
using SelvoFen.Attributes;
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    /// <summary>
    /// What the 'Return to Work' document of a sales contract reads from its row
    /// (Contrats_VentePageViewModel.MAJRepContratAsync): the supplier's bank details, the client
    /// the contract is sent to, the training session it covers and its account criteria.
    /// Data only, hidden from the grid.
    /// </summary>
    public partial class Vue_Contrat_Vente_List
    {
        [Hide(true)]
        public Informations_Bancaire Fournisseur { get; set; }
        [Hide(true)]
        public string Client_Transmission { get; set; }
        /// <summary>
        /// The status name is the mapped status text of the row.
        /// </summary>
        [Hide(true)]
        [Newtonsoft.Json.JsonIgnore]
        public string Statut => MappedInformation_Statut_Contrat;
        [Hide(true)]
        public string Nom_Cv { get; set; }
        [Hide(true)]
        public string Code_Acc_Client_Final { get; set; }
        [Hide(true)]
        public string Lib_Acc_Client_Final { get; set; }
        [Hide(true)]
        public string Ref_Client { get; set; }
        [Hide(true)]
        public string Ref_FT { get; set; }
        [Hide(true)]
        public string Session { get; set; }
        [Hide(true)]
        public DateTime? Date_Debut_Formation_Emarquee { get; set; }
        [Hide(true)]
        public DateTime? Date_Fin_Formation_Emarquee { get; set; }
        [Hide(true)]
        public List<Criteria_With_ListValue> CriteresWithListValues { get; set; } = new List<Criteria_With_ListValue>();
    }
}
