/*
 * Describes a carrier's transport rate between a departure and an arrival, each given by label,
 * postal code and long country value. A rate is valid from Date_Validite to Date_Validite_Fin and
 * has an optional half-pallet price. Tarif_Transport_Tranche rows hold an optional price for an
 * optional pallet count.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;
using System;

namespace SelvoFen.Entities
{
    public class Tarif_Transport : EntityWithCreationInformations
    {
        [Hide(true)]
        public long Transporteur { get; set; }

        [Title(ResourceKeys.Tarif_Transport_Libelle_Depart)]
        public string Libelle_Depart { get; set; }

        [Title(ResourceKeys.Tarif_Transport_Libelle_Arrivee)]
        public string Libelle_Arrivee { get; set; }

        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title(ResourceKeys.Tarif_Transport_Date_Validite)]
        public DateTime Date_Validite { get; set; }

        /// <summary>
        /// Both validity dates are non-nullable DateTime, so an unset end reads DateTime.MinValue,
        /// which is earlier than any start.
        /// </summary>
        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title("Date Fin Validité")]
        public DateTime Date_Validite_Fin { get; set; }

        [Title(ResourceKeys.Tarif_Transport_CP_Depart)]
        public string CP_Depart { get; set; }

        [Title(ResourceKeys.Tarif_Transport_CP_Arrivee)]
        public string CP_Arrivee { get; set; }

        /// <summary>
        /// The two country values are non-nullable longs, so an unset one reads 0.
        /// </summary>
        [Hide(true)]
        public long Pays_Depart { get; set; }

        [Hide(true)]
        public long Pays_Arrivee { get; set; }

        [Title("Tarif Demi Palette")]
        public double? Prix_Demi_Palette { get; set; }
    }

    public class Tarif_Transport_Tranche 
    {
        public long Identifiant { get; set; }

        /// <summary>
        /// Tarif_Transport is a long? here, so a band row can exist without a rate value set.
        /// </summary>
        public long? Tarif_Transport { get; set; }

        public double? Prix { get; set; }

        public int? Nombre_Palette { get; set; }
    }
}
