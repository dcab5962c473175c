/*
 * Holds string constants naming attachment keys and document folders. Being const, each value is
 * copied into calling code at compile time, so any code built against an old value keeps it until
 * it is rebuilt.
 */
namespace SelvoFen.Helpers
{
    public static class GEDNames
    {
        public const string Attachments = "Attachments";
        public const string AttachmentsAppointments = "AttachmentsAppointments";
        public const string AttachmentsToRemove = "AttachmentsToRemove";

        /// <summary>
        /// Unlike the three keys above, these values are not copies of their constant names, and
        /// most contain spaces; Ordre_Transport holds just "OT".
        /// </summary>
        public const string Fiche_Technique = "Fiches techniques";
        public const string Commande_Client = "Commandes clients";
        public const string Avoir_Client = "Avoirs clients";
        public const string Facture_Client = "Factures clients";
        public const string Commande_Fournisseur = "Commandes fournisseurs";
        public const string Contrat_Vente = "Contrats vente";
        public const string Contrat_Achat = "Contrats achat";
        public const string Ordre_Transport = "OT";
    }
}
