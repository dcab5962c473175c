/*
 * Labelled term with a Code, an optional Valeur, FinDeMois and FinDecade flags, an integer Le and
 * a text helper.
 */
using SelvoFen.Entities.Base;
using SelvoFen.Attributes;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    public class Delai_Reglement : EntityWithCreationInformations
    {
        [Title(ResourceKeys.Libelle)]
        public string Libelle { get; set; }
        [Title(ResourceKeys.Code)]
        public string Code { get; set; }
        [Title(ResourceKeys.Valeur)]
        public int? Valeur { get; set; }

        [Title("Fin de mois")]
        public bool FinDeMois { get; set; }
        [Title("Fin de decade")]
        public bool FinDecade { get; set; }
        [Title("Le")]
        public int Le { get; set; }

        /// <summary>
        /// Joins Valeur and Code with one space: Valeur 30 and Code "X" give "30 X". A null Valeur
        /// prints as empty, giving " X", and a null Code gives "30 ".
        /// </summary>
        public string GetDelai_Complet()
        {
            return Valeur.ToString() + " " + Code;
        }
    }
}
