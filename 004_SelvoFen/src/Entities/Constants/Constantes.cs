using System;
using System.Reflection;

namespace SelvoFen.Entities.Constants
{
    /// <summary>
    /// Values the credit-note export stamps on what it writes: the article base, the running
    /// application and the workstation, and the field list of an inventory line.
    /// </summary>
    public static class Constantes
    {
        public const string BASEARTICLES = "SelvoFen";

        public const string NameEtatAvoirRetour = "Avoir_Retour";

        /// <summary>
        /// Fields of an exported credit-note line, in the order of its values.
        /// </summary>
        public const string LAPS_InventaireContenuFields = "TYPE_INVENTAIRE;CODE;CODE_CLIENT;INTITULE_CLIENT;CODE_FOURNISSEUR;INTITULE_FOURNISSEUR;CATEGORIE_RETOUR;TYPE_AVOIR;CODE_ARTICLE;DESIGNATION_ARTICLE;QUANTITE_LIVRE;QUANTITE_RECU;PRIX_ACHAT_HT;PRIX_VENTE_HT;PRIX_MARGE;PRIX_PALLETTE;PRIX_UL";

        public static readonly string APP_NAME = (Assembly.GetEntryAssembly() ?? typeof(Constantes).Assembly).GetName().Name;

        public static readonly string APP_VERSION = (Assembly.GetEntryAssembly() ?? typeof(Constantes).Assembly).GetName().Version?.ToString();

        public static readonly string APP_USERNAME = Environment.UserName;

        public static readonly string APP_MACHINE = Environment.MachineName;

        public static readonly string APP_MACHINE_USER = Environment.UserDomainName + "\\" + Environment.UserName;
    }
}
