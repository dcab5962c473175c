/*
 * Two plain data holders with no behaviour: one header per document and one object per contract
 * version. Nothing in their own code links a version to its header, so that pairing is made
 * wherever they are built.
 */
using System;

namespace SelvoFen.Mapping
{
    /// <summary>
    /// Header of the 'Return to Work' document: the trainee, the account, the session and where
    /// the document is mailed.
    /// </summary>
    public class Maquette_Return_to_Work
    {
        public string nom { get; set; }
        public string code_acc { get; set; }
        public string libelle_acc { get; set; }
        public string ref_client { get; set; }
        public string ref_ft { get; set; }
        public string session { get; set; }
        /// <summary>
        /// The session's start and end are nullable, so either may be left unset. The version's
        /// date is kept as a string instead.
        /// </summary>
        public DateTime? debut { get; set; }
        public DateTime? fin { get; set; }
        public string mailto { get; set; }
        public string numero_de_contrat { get; set; }
    }

    /// <summary>
    /// One contract version on the 'Return to Work' document.
    /// </summary>
    public class Return_to_Work_Version
    {
        /// <summary>
        /// num_v is the version's only number. Every other field, the amounts and margin included,
        /// is held as text, so any formatting or parsing happens where these objects are filled or
        /// read.
        /// </summary>
        public int num_v { get; set; }
        public string ajustement { get; set; }
        public string priorite { get; set; }
        public string commande_par { get; set; }
        public string delai_paiement_client { get; set; }
        public string montant_paiement_client { get; set; }
        public string jour_semaine_paiement { get; set; }
        public string instruction_de_facturation_client { get; set; }
        public string moment_de_facturation { get; set; }
        public string marge { get; set; }
        public string plv1 { get; set; }
        public string plv2 { get; set; }
        public string plv3 { get; set; }
        public string remiseplv { get; set; }
        public string signe { get; set; }
        public string signature { get; set; }
        public string client_vente { get; set; }
        public string client_vente_tel { get; set; }
        public string client_vente_email { get; set; }
        public string date { get; set; }
        public string rib { get; set; }
        public string customer_id { get; set; }
        public string vat { get; set; }
    }
}
