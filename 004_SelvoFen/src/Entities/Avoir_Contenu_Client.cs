using SelvoFen.Attributes;
using System;

namespace SelvoFen.Entities
{
    /// <summary>
    /// Client credit note line; it links to the invoice line it corrects.
    /// </summary>
    public class Avoir_Contenu_Client : Avoir_Contenu
    {
        /// <summary>
        /// Identifier of the base line row this client line extends.
        /// </summary>
        public Int64 Avoir_Contenu { get; set; }

        public Int64? Detail_Facture_Client { get; set; }

        public Int64? Avoir_Client { get; set; }

        public Int64? Facture_Client { get; set; }

        //27/11/2023 - Nouveau champ pour répondre à la demande #20066 - Retour Marchandise pour les avoirs client
        public bool Retour_Marchandise { get; set; }

        /// <summary>
        /// Null when no receiver is recorded for the return.
        /// </summary>
        public long? Receptionneur { get; set; }

        public double? REP_UVC { get; set; }

        public double? REP_TOTAL { get; set; }
    }
}
