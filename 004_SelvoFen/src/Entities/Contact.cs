/*
 * Extends Personne with hidden links, a Gestion_Crise flag, a comment and an IsActiveEspaceClient
 * flag titled "Espace Client". The hidden links are the Personne value itself, an optional
 * EstDirigePar, Entreprise, and optional Fonction and Service.
 */
using SelvoFen.Attributes;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    public partial class Contact : Personne
    {
        [Hide(true)]
        [NotToDuplicate(true)] //important , sinon on duplique les contacts
        public long Personne { get; set; }
        /// <summary>
        /// EstDirigePar is nullable, so a contact may have none set.
        /// </summary>
        [Hide(true)]
        public long? EstDirigePar { get; set; }
        [Hide(true)]
        public long Entreprise { get; set; }
        [Hide(true)]
        public long? Fonction { get; set; }
        [Hide(true)]
        public long? Service { get; set; }
        [Title(ResourceKeys.Gestion_Crise)]
        public bool Gestion_Crise { get; set; }
        [Title(ResourceKeys.Commentaire)]
        public string Commentaire { get; set; }
        [Title("Espace Client")]
        public bool IsActiveEspaceClient { get; set; }
    }
}
