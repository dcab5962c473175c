using System;
using System.Threading;

namespace SelvoFen.App.Services
{
    /// <summary>
    /// Process-wide general configuration of the application. An option left unset (null) is read
    /// as false by the screens.
    /// </summary>
    public class ConfigurationGeneraleService
    {
        private static Lazy<ConfigurationGeneraleService> Instance { get; } = new Lazy<ConfigurationGeneraleService>(() => new ConfigurationGeneraleService(), LazyThreadSafetyMode.ExecutionAndPublication);
        public static ConfigurationGeneraleService Current => Instance.Value;

        public ConfigurationGenerale ConfigurationGenerale { get; set; } = new ConfigurationGenerale();
    }

    /// <summary>
    /// Options of the general configuration: whether the company screen may create each kind of
    /// company (client, supplier, carrier, service provider, laboratory) and may show the
    /// company's identifier.
    /// </summary>
    public class ConfigurationGenerale
    {
        public bool? Pourra_Creer_Client_Depuis_Entreprise { get; set; }
        public bool? Pourra_Creer_Fournisseur_Depuis_Entreprise { get; set; }
        public bool? Pourra_Creer_Transporteur_Depuis_Entreprise { get; set; }
        public bool? Pourra_Creer_Prestataire_Depuis_Entreprise { get; set; }
        public bool? Pourra_Creer_Laboratoire_Depuis_Entreprise { get; set; }
        public bool? Pourra_Identifiant_Entreprise { get; set; }
    }
}
