/*
 * Labelled record with a hidden Adresse link and a Commentaire_Livraison text. Its flags
 * Selectable, Direct, IsDefault, IsCasse, IsDon, IsEchantillons and IsTransformation are plain
 * bools, so each defaults to false. The class is partial, so more members may be declared
 * elsewhere.
 */
using SelvoFen.Entities.Base;
using SelvoFen.Attributes;
using SelvoFen.Strings.Enums;
using System;

namespace SelvoFen.Entities
{
    public partial class Depot : EntityWithCreationInformations
    {
        [Title(ResourceKeys.Libelle)]
        public string Libelle { get; set; }
        [Hide(true)]
        public long Adresse { get; set; }
        [Title(ResourceKeys.Selectable)]
        public bool Selectable { get; set; }
        [Title(ResourceKeys.Direct)]
        public bool Direct { get; set; }
        [Title(ResourceKeys.Commentaire_Livraison)]
        public string Commentaire_Livraison { get; set; }
        [Title(ResourceKeys.Est_Default)]
        public bool IsDefault { get; set; }
        [Title(ResourceKeys.Est_Casse)]
        public bool IsCasse { get; set; }
        [Title(ResourceKeys.Est_Don)]
        public bool IsDon { get; set; }
        [Title(ResourceKeys.Est_Echantillons)]
        public bool IsEchantillons { get; set; }
        [Title(ResourceKeys.Est_Transformation)]
        public bool IsTransformation { get; set; }
        /// <summary>
        /// The opening bounds are nullable TimeSpan values, so either may be absent. Nothing here
        /// checks that Ouverture_Debut comes before Ouverture_Fin.
        /// </summary>
        [Hide(true)]
        public TimeSpan? Ouverture_Debut { get; set; }
        [Hide(true)]
        public TimeSpan? Ouverture_Fin { get; set; }
    }
}
