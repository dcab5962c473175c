using System;
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    /// <summary>
    /// Element physique, un promo à un prix préférentiel pour le fournisseur ou le client
    /// </summary>
    public class Promo : EntityWithCreationInformations
    {
        #region Properties

        /// <summary>
        /// {1c39e3ed-524d-4a85-a44f-75a18b7c9a06|Libelle|Libellé}
        /// </summary>
        [Title(ResourceKeys.Id1272)]
        public string Libelle { get; set; }

        /// <summary>
        /// {77dbf9c0-03b0-46c2-868e-15ce7146f021|Valeur}
        /// </summary>
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Title(ResourceKeys.Id1279)]
        public double? Valeur { get; set; }

        /// <summary>
        /// {ce0ed7b9-fd9f-4c3b-bcb4-86b9bd058224|Pourcentage}
        /// </summary>
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Title(ResourceKeys.Id1277)]
        public bool Pourcentage { get; set; }

        /// <summary>
        /// {c6ff68bf-5642-44ed-a081-49928fa52036|Supplementaire|Supplementaire}
        /// </summary>
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Title(ResourceKeys.Id1278)]
        public bool Supplementaire { get; set; }

        /// <summary>
        /// {0dfa1324-0420-40b5-9a54-0d79856adf87|Date_Debut|}
        /// </summary>
        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title(ResourceKeys.Id1270)]
        public DateTime Date_Debut { get; set; }

        /// <summary>
        /// {55f5ff98-1cc1-45f9-8402-0be257ec61fa|Date_Fin|Date de fin de validité}
        /// </summary>
        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title(ResourceKeys.Id1271)]
        public DateTime Date_Fin { get; set; }

        /// <summary>
        /// {e9caa312-e396-401f-9cd5-12e836343ded|Etat|0: gené, 1: validé, 2:actif}
        /// </summary>
        [Hide(true)]
        public bool? Etat { get; set; }
        #endregion
    }
}
