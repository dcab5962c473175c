using System;
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    /// <summary>
    /// Element physique qui représente une Personne
    /// </summary>
    public class Personne : EntityWithCreationInformations
    {
        #region Properties

        /// <summary>
        /// {d87aaff8-2487-4a5c-b63a-f8533ab77ecb|Nom}
        /// </summary>
        [Title(ResourceKeys.Id1233)]
        public string Nom { get; set; }

        /// <summary>
        /// {d6ba00d3-2e7d-4a9e-9bf3-81ddbf469cec|Prenom|Prénom}
        /// </summary>
        [Title(ResourceKeys.Id1234)]
        public string Prenom { get; set; }

        /// <summary>
        /// {93e184e6-b66c-4460-a839-019f4060266d|Telephone|Téléphone}
        /// </summary>
        [Title(ResourceKeys.Id1235)]
        public string Telephone { get; set; }

        /// <summary>
        /// {88b25c5b-da40-4d0a-88ca-cb85656b9336|Mobile}
        /// </summary>
        [Title(ResourceKeys.Id1232)]
        public string Mobile { get; set; }

        /// <summary>
        /// {289c4d1b-34f2-40b6-84c8-0b1561d21a60|Email|E-mail}
        /// </summary>
        [Title(ResourceKeys.Id1229)]
        public string Email { get; set; }

        /// <summary>
        /// {026b1146-f429-4cff-adb0-a1c1402aba24|Sex}
        /// </summary>
        [Hide(true)]
        public long Sex { get; set; }

        /// <summary>
        /// {3c8c110d-740c-41fa-bda9-f741ef60d3b9|Parti|A quitté l'entreprise}
        /// </summary>
        [Title("Parti")]
        public bool Parti { get; set; }

        /// <summary>
        /// {36e15d26-3b78-47e6-a3df-92411115ccb8|Fichier_Photo}
        /// </summary>
        [Hide(true)]
        public long? Fichier_Photo { get; set; }

        /// <summary>
        /// {9ea1afa9-3bee-4923-bb24-c5b049f3f119|Adresse}
        /// </summary>
        [Hide(true)]
        public long? Adresse { get; set; }

        /// <summary>
        /// {9b25c10b-12b2-425f-9c3a-7066b98f4cdb|Date_Naissance|Date de naissance}
        /// </summary>
        [Hide(true)]
        public DateTime? Date_Naissance { get; set; }

        /// <summary>
        /// Display name built as first name, a single space, then last name, in that order.
        /// </summary>
        public string GetFullName()
        {
            // Concatenation treats a null part as empty, so a null first name gives a leading
            // space and a null last name a trailing space; both null gives " ". For Prenom "Anne"
            // and Nom "Roy" the result is "Anne Roy". No trimming is done.
            return Prenom + " " + Nom;
        }
        #endregion
    }
}
