/*
 * Account record in which Login, Matricule and Password are titled columns, while the Salarie,
 * Security_Group, Security and Depot links are hidden long values. Conge_Valideur is the only
 * titled flag, and IsTabletteMode is a nullable bool.
 */
using SelvoFen.Attributes;

using SelvoFen.Strings.Enums;

using System;

namespace SelvoFen.Entities
{
    public partial class Utilisateur : Base.EntityWithCreationInformations
    {
        [Title(ResourceKeys.Login)]
        public string Login { get; set; }
        [Title(ResourceKeys.Salarie_Matricule)]
        public string Matricule { get; set; }
        [Title(ResourceKeys.Password)]
        public string Password { get; set; }
        [Hide]
        public Nullable<long> Salarie { get; set; }
        /// <summary>
        /// Security_Group and Security are non-nullable, so an unset value reads 0 rather than
        /// null, unlike Salarie and Depot.
        /// </summary>
        [Hide]
        public long Security_Group { get; set; }
        [Hide]
        public long Security { get; set; }
        [Title(ResourceKeys.Vacation_To_Validate)]
        public bool Conge_Valideur { get; set; }
        [Hide]
        public bool? IsTabletteMode { get; set; }
        [Hide]
        public Nullable<long> Depot { get; set; }
        /// <summary>
        /// Each printer name is a separate string that stays null until assigned.
        /// </summary>
        [Hide]
        public string EtiquettePrinterName { get; set; }
        [Hide]
        public string PreparationPalettePrinterName { get; set; }
        [Hide]
        public string PreparationBonLivraisonPrinterName { get; set; }
    }
}
