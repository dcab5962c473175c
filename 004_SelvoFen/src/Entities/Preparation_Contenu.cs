using System;
using SelvoFen.Strings.Enums;
using SelvoFen.Attributes;

namespace SelvoFen.Entities
{
    /// <summary>
    /// Element physique, contient toutes les informations de la préparation des marchandisessur palettes
    /// </summary>
    public class Preparation_Contenu
    {
        #region Properties

        /// <summary>
        /// {830a0df9-e29b-4213-b611-a151dcd51ffa|Identifiant}
        /// </summary>
        [Hide(true)]
        public long Identifiant { get; set; }

        /// <summary>
        /// {317e2670-b017-4002-9327-dc4169bcb5b0|Date_Picking|Date du picking}
        /// </summary>
        [Title(ResourceKeys.Id1219)]
        [StringFormat(StringFormatStandard.DateAvecHeure)]
        public DateTime Date_Picking { get; set; }

        /// <summary>
        /// {69f560dd-4e76-463b-bce3-a95d1dda9894|Quantite|Quantité}
        /// </summary>
        [Title(ResourceKeys.Id1220)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntierShort)]
        [Footer(FooterType.Sum)]
        public double Quantite { get; set; }

        /// <summary>
        /// {e89d7713-9be0-4b97-94cd-b140fd93eaf3|Detail_Commande_Client}
        /// </summary>
        [Hide(true)]
        public long Detail_Commande_Client { get; set; }

        /// <summary>
        /// {290afb4c-d29b-4432-ae7e-bf1508b0cf8e|Preparateur}
        /// </summary>
        [Hide(true)]
        public long Preparateur { get; set; }

        /// <summary>
        /// {413a10d9-684e-437c-9755-7fc2f529b63a|Adresse_Depot}
        /// </summary>
        [Hide(true)]
        public long? Adresse_Depot { get; set; }

        /// <summary>
        /// {7562bd99-40f2-451b-888c-e06b73d0f5c6|Palette}
        /// </summary>
        [Hide(true)]
        public long Palette { get; set; }

        /// <summary>
        /// {5e1fdefc-8cb6-4785-97e7-9df77eb1f445|Quantite_Colis|Quantité colis}
        /// </summary>
        [Title(ResourceKeys.Id1218)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntierShort)]
        [Footer(FooterType.Sum)]
        public double Quantite_Colis { get; set; }

        /// <summary>
        /// {4e6b85ae-cba2-403f-85bf-6a6b73ba8931|Quantite_Palette|Quantité de lignes}
        /// </summary>
        [Hide(true)]
        public double Quantite_Palette { get; set; }

        /// <summary>
        /// {43948f83-5da0-4405-8fc2-1d9211d31ac9|Lot}
        /// </summary>
        [Hide(true)]
        public long Lot { get; set; }

        /// <summary>
        /// {f3faf7dc-116a-4eaf-a3f5-b0d954f71466|Commande_Client}
        /// </summary>
        [Hide(true)]
        public long Commande_Client { get; set; }

        /// <summary>
        /// {2feba80b-160b-49c9-9983-8e7f23b56c22|Palette_Depart|Palette de départ}
        /// </summary>
        [Hide(true)]
        public long? Palette_Depart { get; set; }

        /// <summary>
        /// {75b728a1-c2bc-4ab8-bf57-96b08dcf9104|Intercalaire|Carton intermédiaire}
        /// </summary>
        [Hide(true)]
        public int? Intercalaire { get; set;}
        #endregion
    }
}
