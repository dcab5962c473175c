using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    /// <summary>
    /// Element physique, est un pays répertorié par la base de pays
    /// Valeur euro EUR, valeur code devise http://www.xe.com/symbols.htm
    /// </summary>
    public class Pays : EntityWithCreationInformations
    {
        #region Properties

        /// <summary>
        /// {b23c3a79-9d36-42f4-8f6d-5027d5c65f89|Libelle|Libellé}
        /// </summary>
        [Title(ResourceKeys.Id1228)]
        public string Libelle { get; set; }

        /// <summary>
        /// {38e6cdfd-2048-4212-a683-e9ff0d2b5c2c|Code}
        /// </summary>
        [Title(ResourceKeys.Id1227)]
        public string Code { get; set; }

        /// <summary>
        /// {a3051457-2b15-43e0-be68-ef6c1334f35a|Code_ISO_3166_2|Code 2}
        /// </summary>
        [Title("Code 2")]
        public string Code_ISO_3166_2 { get; set; }

        /// <summary>
        /// {3c69ee35-0356-4c35-bf35-079e5d6b4703|CEE}
        /// </summary>
        [Title(ResourceKeys.Id1226)]
        public bool CEE { get; set; }

        /// <summary>
        /// {f9d152fe-0b09-4a94-972d-6e045a405db3|Code_Logipal}
        /// </summary>
        [Hide(true)]
        public string Code_Logipal { get; set; }

        /// <summary>
        /// {aa075fb2-584f-4fbc-8433-0fb45cb1699b|GDSN_EAL08}
        /// </summary>
        [Hide(true)]
        public string GDSN_EAL08 { get; set; }

        #endregion
    }
}
