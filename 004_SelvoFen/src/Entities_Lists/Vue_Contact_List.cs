/*
 * Extends Contact with text for company, function, service, manager and representative, each with
 * a title. It also adds hidden sex, full address, full name and colour strings, plus a computed
 * Nom_Prenom. It implements IVue_Personne_List, so code that handles person rows through that
 * interface can take contacts. The only logic is in Nom_Prenom; every other member is a plain
 * auto-property.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists.Base;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Contact_List : Contact, IVue_Personne_List
    {
        [Title(Strings.Enums.ResourceKeys.Entreprise)]
        public string MappedInformation_Entreprise { get; set; }
        [Title(Strings.Enums.ResourceKeys.Fonction)]
        public string MappedInformation_Fonction { get; set; }
        [Title(Strings.Enums.ResourceKeys.Service)]
        public string MappedInformation_Service { get; set; }
        [Title(Strings.Enums.ResourceKeys.EstDirigePar)]
        public string MappedInformation_EstDirigePar { get; set; }
        [Hide(true)]
        public string MappedInformation_Sex { get; set; }
        [Hide(true)]
        public string MappedInformation_Full_Adresse { get; set; }
        [Hide(true)]
        public string MappedInformation_Fullname { get; set; }
        [Hide(true)]
        public string Background_Color { get; set; }
        /// <summary>
        /// Name then first name, as a contact is picked in a list.
        /// </summary>
        [Hide(true)]
        public string Nom_Prenom
        {
            // Plain concatenation with one space, so Nom "X" and Prenom "Y" give "X Y". A null
            // part counts as empty: a null Prenom yields "X " with a trailing space, and both null
            // yield " ".
            get { return Nom + " " + Prenom; }
        }

        /// <summary>
        /// Titled with a literal string rather than a resource key, unlike the other visible
        /// properties of this class.
        /// </summary>
        [Title("Représentant")]
        public string MappedInformation_Representant { get; set; }
    }
}
