using SelvoFen.App.Rise.Mvvm.Logging;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm
{
    /// <summary>
    /// Types of credit note a complaint generates.
    /// </summary>
    public enum EnumTypeAvoir
    {
        [Description("Retour avoir client")]
        RETOUR_AVOIR_CLIENT,
        [Description("Avoir client")]
        AVOIR_CLIENT,
        [Description("Facture client")]
        FACTURE_CLIENT,
    }

    /// <summary>
    /// Statuses of a complaint's follow-up.
    /// </summary>
    public enum EnumLAPS
    {
        [Description("Clôture retour client")]
        CLURETCLI,
    }

    public static class EnumDescriptionExtensions
    {
        public static string GetDescription(this EnumTypeAvoir type, EnumTypeAvoir valeur) => Description(valeur);

        public static string GetDescription(this EnumLAPS type, EnumLAPS valeur) => Description(valeur);

        private static string Description(Enum valeur)
        {
            var champ = valeur.GetType().GetField(valeur.ToString());
            return champ?.GetCustomAttribute<DescriptionAttribute>()?.Description ?? valeur.ToString();
        }
    }

    /// <summary>
    /// Texts of the credit-note generation.
    /// </summary>
    public static class Dictionnary
    {
        public const string SuccessSaveTitle = "Enregistrement";
        public const string SuccessSaveMessage = "Enregistrement effectué avec succès.";
        public const string ButtonTitleClose = "Fermer";
        public const string Title_confirm_generation = "Génération terminée.";
        public const string Button_Quitter = "Quitter";
        public const string LAPS_InventaireContenuFields = SelvoFen.Entities.Constants.Constantes.LAPS_InventaireContenuFields;
    }

    /// <summary>
    /// Headers and values of an exported line as ';'-separated text.
    /// </summary>
    public static class Parsing
    {
        public static string ParseContentContenusCommande(string[] entetes, string[] valeurs)
        {
            return string.Join(";", valeurs.Select(v => v ?? string.Empty));
        }

        /// <summary>
        /// Headers followed by an asterisk ("CODE*;...").
        /// </summary>
        public static string ParseContentEntetesAvecAsterisque(string[] entetes, bool avecSeparateurFinal)
        {
            return string.Join(";", entetes.Select(e => e + "*")) + (avecSeparateurFinal ? ";" : string.Empty);
        }

        public static string ParseContentValeurs(string[] valeurs, bool avecSeparateurFinal)
        {
            return string.Join(";", valeurs.Select(v => v ?? string.Empty)) + (avecSeparateurFinal ? ";" : string.Empty);
        }
    }

    public static class CommandeViewModelHelper
    {
        /// <summary>
        /// Copies the source's readable properties onto the target's writable ones of the same
        /// name and type (null values skipped when asked; the identifier only when asked).
        /// </summary>
        public static void Copy(bool ignorerNulls, bool copierIdentifiant, object source, object cible)
        {
            if (source == null || cible == null)
                return;
            foreach (var pSource in source.GetType().GetProperties().Where(p => p.CanRead))
            {
                if (!copierIdentifiant && (pSource.Name == "Identifiant" || pSource.Name == "ID"))
                    continue;
                var pCible = cible.GetType().GetProperty(pSource.Name);
                if (pCible == null || !pCible.CanWrite || pCible.PropertyType != pSource.PropertyType)
                    continue;
                var valeur = pSource.GetValue(source);
                if (ignorerNulls && valeur == null)
                    continue;
                pCible.SetValue(cible, valeur);
            }
        }
    }

    public static class ExceptionMessageBoxExtensions
    {
        /// <summary>
        /// Logs the error and shows its message.
        /// </summary>
        public static async Task WaitReadMessageBox(this Exception ex)
        {
            Log.ForObject(ex).Error(ex).Send();
            MessageBoxService.Current.ShowMessageBoxInformation(ex.Message, true);
            await Task.CompletedTask;
        }
    }
}
