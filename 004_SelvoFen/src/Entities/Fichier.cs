using SelvoFen.Entities.Base;
using System;

namespace SelvoFen.Entities
{
    /// <summary>
    /// Représente un fichier.
    /// </summary>
    public class Fichier : EntityWithoutCreationInformations
    {
        /// <summary>
        /// Contenu du fichier.
        /// </summary>
        public byte[] Contenu { get; set; }

        /// <summary>
        /// Mime type du fichier.
        /// </summary>
        public string MIME_TYPE { get; set; }

        /// <summary>
        /// Nom du fichier.
        /// </summary>
        public string Nom_Fichier { get; set; }

        /// <summary>
        /// Date d'ajout du fichier.
        /// </summary>
        public DateTime Date_Ajout_Fichier { get; set; }
    }
}
