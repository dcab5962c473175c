/*
 * Records a save for a module: the module name, a required save time, an Action text, and optional
 * numbers for Utilisateur and the saved object.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using System;

namespace SelvoFen.Entities
{
    public class LastSave : EntityWithoutCreationInformations
    {
        [Title("Module")]
        public string ModuleName { get; set; }

        [Title("Derniere Sauvegarde")]
        public DateTime DerniereSauvegarde { get; set; }

        [Hide(true)]
        public long? Utilisateur { get; set; }

        [Title("Action")]
        public string Action{ get; set; }

        [Hide(true)]
        public long? Identifiant_Object { get; set; }
    }
}
