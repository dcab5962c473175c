using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using System;

namespace SelvoFen.InternalEntities
{
    /// <summary>
    /// One traceability event. Duration is computed on each read as EndDate minus StartDate, so it
    /// is negative when EndDate is earlier. For example, 10:00 to 10:45 gives 00:45:00. RealDate
    /// plays no part in it.
    /// </summary>
    public class Tracabilite_Dossier_Event
    {
        #region PROPERTIES
        /// <summary>
        /// Date de l'événement
        /// </summary>
        public DateTime RealDate { get; set; }
        /// <summary>
        /// Date de début de l'événement
        /// </summary>
        public DateTime StartDate { get; set; }
        /// <summary>
        /// Date de fin de l'événement
        /// </summary>
        public DateTime EndDate { get; set; }
        /// <summary>
        /// Durée de l'événement
        /// </summary>
        public TimeSpan Duration { get { return (EndDate - StartDate) ; } }
        /// <summary>
        /// Nom du groupe
        /// </summary>
        public string GroupName { get; set; }
        /// <summary>
        /// Description de l'événement
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// Type de l'événement
        /// </summary>
        public Tracabilite_Dossier_Event_Type TypeEvenement { get; set; }
        /// <summary>
        /// Chemin du fichier (null si l'événement n'est pas sur un fichier)
        /// </summary>
        public string filePath { get; set; }
        /// <summary>
        /// SUIVI LAPS concernée par l'événement
        /// </summary>
        public Vue_SUIVI_LAPS_List suiviLaps { get; set; }
        /// <summary>
        /// FILE LAPS concernée par l'événement
        /// </summary>
        public Vue_FILE_LAPS_List fileLaps { get; set; }
        /// <summary>
        /// PREPA CONTENU concernée par l'événement
        /// </summary>
        public Vue_Preparation_Contenu_List prepa { get; set; }
        #endregion
    }
}
