/*
 * Stores one Utilisateur value with a Date_Mood timestamp, an optional Mood number, a comment and
 * a nullable Connexion_Deconnexion flag.
 */
using SelvoFen.Entities.Base;
using SelvoFen.Attributes;
using SelvoFen.Strings.Enums;
using System;

namespace SelvoFen.Entities
{
    public class Barometre_Social : EntityWithoutCreationInformations
    {
        public long Utilisateur { get; set; }
        public DateTime Date_Mood { get; set; }
        public int? Mood { get; set; }
        public string Commentaire { get; set; }
        public bool? Connexion_Deconnexion { get; set; }
    }
}
