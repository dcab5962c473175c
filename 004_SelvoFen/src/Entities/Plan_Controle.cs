using System;
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    /// <summary>
    /// element physique, un plan de controle fait foi d'une analyse sur une marchandise
    /// </summary>
    public class Plan_Controle : EntityWithCreationInformations
    {
        #region Properties

        /// <summary>
        /// {5bfffbfd-5590-4c95-82fb-d2cfaee0a5e4|Date_Demande|Date de la demande d'analyse}
        /// </summary>
        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title(ResourceKeys.Id1239)]
        public DateTime? Date_Demande { get; set; }

        /// <summary>
        /// {63db9a0f-83e8-4fd0-9690-7cdb8358d8a8|Date_Preparation_Commande|Date de la préparation de commande}
        /// </summary>
        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title(ResourceKeys.Id1241)]
        public DateTime? Date_Preparation_Commande { get; set; }

        /// <summary>
        /// {7cb9cb08-9936-40d2-8372-088e484ef9eb|Date_Expedition|Date d'expédition}
        /// </summary>
        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title(ResourceKeys.Id1240)]
        public DateTime? Date_Expedition { get; set; }

        /// <summary>
        /// {4bb153cd-f5ef-49bc-a363-657e8a88a39b|Resultat|Resultat}
        /// </summary>
        [Hide(true)]
        [Title(ResourceKeys.Id1253)]
        public bool? Resultat { get; set; }

        /// <summary>
        /// {e472ff8a-8931-429a-bdbd-5b30b6d9bcf1|Commentaire}
        /// </summary>
        [Title(ResourceKeys.Id1238)]
        public string Commentaire { get; set; }

        /// <summary>
        /// {e96f0008-a7d8-46a4-84a0-f57b97164e1b|Verifie|Vérifié}
        /// </summary>
        [Hide(true)]
        [Title(ResourceKeys.Id1255)]
        public bool? Verifie { get; set; }

        /// <summary>
        /// {49d8d120-b3bc-491e-ac5e-347b5abc3e4f|Article_Analyse}
        /// </summary>
        [Hide(true)]
        public long Article_Analyse { get; set; }

        /// <summary>
        /// {03233f22-03cd-4a85-b4da-9e066da636fd|Fournisseur}
        /// </summary>
        [Hide(true)]
        public long Fournisseur { get; set; }

        /// <summary>
        /// {f6a06fa3-9100-45df-abf5-0d3fbf8e44e3|Article}
        /// </summary>
        [Hide(true)]
        public long Article { get; set; }

        /// <summary>
        /// {f93797c0-ec8b-43e3-be78-d4bc525182e0|Type_Plan_Controle|Type de plan de controle}
        /// </summary>
        [Hide(true)]
        public long Type_Plan_Controle { get; set; }
        #endregion
    }
}
