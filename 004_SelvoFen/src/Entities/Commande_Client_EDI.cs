using System;
using System.Collections.Generic;
using System.Resources;
using SelvoFen.Attributes;

namespace SelvoFen.Entities
{ /// <summary>
  /// EDI d'une commande client
  /// </summary>

    public class Commande_Client_EDI
    {
        /// <summary>
        /// Detail lines gathered for this order; the constructor always sets it to an empty list,
        /// so callers can add lines without a null check.
        /// </summary>
        public List<Detail_Commande_Client_EDI> contentToGenerate;
        public Int64 Identifiant { get; set; }
        [Title("GLN Client")]
        public string GLN { get; set; }

        /// <summary>
        /// EDIFACT
        /// Balise BY
        /// </summary>
        public string GLN_BY_Acheteur { get; set; }

        /// <summary>
        /// EDIFACT
        /// Balise DP
        /// </summary>
        public string GLN_DP_Destinataire { get; set; }
        
        /// <summary>
        /// EDIFACT
        /// Balise MR
        /// </summary>
        public string GLN_MR_Destinataire { get; set; }

        /// <summary>
        /// EDIFACT
        /// Balise SU
        /// </summary>
        public string GLN_SU_ExpedieDe { get; set; }

        /// <summary>
        /// EDIFACT
        /// Balise SF
        /// </summary>
        public string GLN_SF_Fournisseur { get; set; }

        /// <summary>
        /// EDIFACT
        /// Balise UD
        /// </summary>
        public string GLN_UD_ClientFinal { get; set; }

        /// <summary>
        /// EDIFACT
        /// Balise IV
        /// </summary>
        public string GLN_IV_FactureA { get; set; }

        /// <summary>
        /// EDIFACT
        /// Balise UC
        /// </summary>
        public string GLN_UC_ClientFinal { get; set; }

        /// <summary>
        /// Import is shown with its time, while the delivery and order dates below are shown as
        /// dates only.
        /// </summary>
        [StringFormat(StringFormatStandard.DateAvecHeure)]
        [Title("Date Import")]
        public DateTime? Date_Import { get; set; }
        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title("Date Livraison Souhaitée")]
        public DateTime? Date_Livraison { get; set; }

        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title("Date Commande")]
        public DateTime? Date_Commande { get; set; }

        /// <summary>
        /// Nullable, so an order can carry no state at all besides true or false.
        /// </summary>
        [Hide(true)]
        public bool? Etat { get; set; }
        [Title("Numéro Client")]
        public string Numero_Client { get; set; }
        /// <summary>
        /// Kept for existing data; new code reads the DP party GLN, which the obsolete message
        /// points to.
        /// </summary>
        [Title("GLN Livraison")]
        [Obsolete("Utiliser GLN_DP plutôt")]
        public string GLN_Livraison { get; set; }
        [Hide(true)]
        public string Adresse1_Livraison { get; set; }
        [Hide(true)]
        public string Adresse2_Livraison { get; set; }
        [Hide(true)]
        public string Adresse3_Livraison { get; set; }
        [Title("Ville")]
        public string Ville_Livraison { get; set; }
        [Title("Code Postal")]
        public string Code_Postal_Livraison { get; set; }
        [Hide(true)]
        [Title("Pays")]
        public string Pays_Livraison { get; set; }
        /// <summary>
        /// Kept for existing data; new code reads the IV party GLN, which the obsolete message
        /// points to.
        /// </summary>
        [Title("GLN Facturation")]
        [Obsolete("Utiliser GLN_IV plutôt")]
        public string GLN_Facturation { get; set; }
        [Hide(true)]
        public string Adresse1_Facturation { get; set; }
        [Hide(true)]
        public string Adresse2_Facturation { get; set; }
        [Hide(true)]
        public string Adresse3_Facturation { get; set; }
        [Title("Ville")]
        public string Ville_Facturation { get; set; }
        [Title("Code Postal")]
        public string Code_Postal_Facturation { get; set; }
        [Hide(true)]
        [Title("Pays")]
        public string Pays_Facturation { get; set; }
        /// <summary>
        /// Refusal flag; it is not nullable, so a new order starts as not refused.
        /// </summary>
        [Hide(true)]
        public bool Refusee { get; set; }
        [Hide(true)]
        public string NomFichierImport { get; set; }
        /// <summary>
        /// Commentaire saisi par le commercial sur la commande
        /// </summary>
        [Title("Commentaire")]
        public string Commentaire { get; set; }
        /// <summary>
        /// Raw content of the imported file, kept next to its file name for later reference.
        /// </summary>
        [Hide(true)]
        public string ContenuFichierImport { get; set; }
        /// <summary>
        /// Sets up the detail list so a new order always starts with zero lines rather than null.
        /// </summary>
        public Commande_Client_EDI()
        {
            contentToGenerate = new List<Detail_Commande_Client_EDI>();
        }
    }

    /// <summary>
    /// EDI d'un article d'une commande client
    /// </summary>

    public class Detail_Commande_Client_EDI
    {
        public Int64 Identifiant { get; set; }
        /// <summary>
        /// Identifier of the parent order this line belongs to.
        /// </summary>
        public Int64 Commande_Client { get; set; }
        public string EAN { get; set; }
        public string Code_Client { get; set; }

        /// <summary>
        /// Stored as a double, so fractional quantities are allowed.
        /// </summary>
        public Double Quantite { get; set; }
        /// <summary>
        /// Null means no minimum best-before date was sent for this line.
        /// </summary>
        public DateTime? DLUO_Mini { get; set; }

        /// <summary>
        /// Si le champ reft (41,46) =D1GBN sur la ligne ftx=AAR(40) du msg edi. Il s'agit d'une régul de stock
        /// </summary>
        public string D1RELI {  get; set; }
    }
}
