using System;
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
    /// <summary>
    /// One exported line of a credit note: its source line, the list of source fields and the
    /// values as text, with the creation and update stamps of the application that wrote it.
    /// </summary>
    public class Commandes_Avoir_Contenu_Rise : EntityWithoutCreationInformations
    {
        public String APP_VERSION_CREATE { get; set; }
        public String CREATE_NAME { get; set; }
        public DateTime? CREATE_DATE { get; set; }
        public String CREATE_USER { get; set; }
        public String WORKSTATION_ID_CREATE { get; set; }

        public String APP_VERSION_UPDATE { get; set; }
        public String UPDATE_NAME { get; set; }
        public DateTime? LAST_UPDATE { get; set; }
        public String UPDATE_USER { get; set; }

        public String COMMANDES_AVOIR_CONTENU_REF { get; set; }
        public String LISTE_CHAMPS_SOURCES { get; set; }
        public String COLUMNSNAME_CHAMPS_SOURCES { get; set; }
        public String LISTE_VALEURS { get; set; }
        public String COLUMNSNAME_VALEURS { get; set; }
    }
}
