/*
 * Extends a transport order with display columns: carrier, departure and arrival, loading and
 * delivery dates, amount left to invoice, a late flag, an invoiced flag and a hidden row colour.
 * Two read-only properties derive a postal code from the departure and arrival strings by taking
 * the second-to-last space-separated word. They have no setters and recompute on every read, so
 * they return a code only once the matching place string has been set.
 */
using System;

using SelvoFen;
using SelvoFen.Attributes;
using SelvoFen.Helpers;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Ordre_Transport_List : Ordre_Transport
    {
        [Hide(true)]
        public string MappedInformation_Salarie_Saisie { get; set; }

        [Title(ResourceKeys.Transporteur)]
        public string MappedInformation_Transporteur { get; set; }

        /// <summary>
        /// Right-aligned, formatted with decimals and not nullable, so an order with no value set
        /// reads 0.
        /// </summary>
        [Title(ResourceKeys.Reste_Facturer)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntier)]
        public double ResteAFacturer { get; set; }

        [Title(ResourceKeys.Depart)]
        public string MappedInformation_Depart { get; set; }

        [Title(ResourceKeys.Arrivee)]
        public string MappedInformation_Arrivee { get; set; }

        [Title(ResourceKeys.Retard)]
        public bool Retard { get; set; }

        [Hide(true)]
        public string Background_Color { get; set; }

        [Title(ResourceKeys.Facture)]
        public bool MappedInformation_Facturee { get; set; }

        [Title("Date Chargement")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? MappedInformation_Date_Chargement { get; set; }

        [Title("Date Livraison")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? MappedInformation_Date_Livraison { get; set; }

        [Title("ADV")]
        public string MappedInformation_ADV { get; set; }

        [Title("CP Depart")]
        public string MappedInformation_CodePostal_Depart
        {
            get
            {
                try
                {
                    // A string containing a space splits into at least two words, so the index
                    // below is never negative. Null strings and strings without a space fall
                    // through to the empty string.
                    if (MappedInformation_Depart?.Contains(" ") ?? false)
                    {
                        var splitted = MappedInformation_Depart.Split(' ');
                        // For "12 rue Haute 69003 Lyon" the last two words are "69003" and "Lyon",
                        // so this returns "69003". Repeated spaces produce empty words, so "A
                        // 69003  Lyon" returns "".
                        return splitted[splitted.Length - 2];
                    }
                }
                catch(Exception)
                {
                    // NOTHING TO DO HERE
                }
                return "";
            }
        }
        [Title("CP Arrivee")]
        public string MappedInformation_CodePostal_Arrivee
        {
            get
            {
                try
                {
                    // Same rule as the departure code, applied to the arrival string: the
                    // second-to-last space-separated word, or "" when there is no space.
                    if (MappedInformation_Arrivee?.Contains(" ") ?? false)
                    {
                        var splitted = MappedInformation_Arrivee.Split(' ');
                        return splitted[splitted.Length - 2];
                    }
                }
                catch (Exception)
                {
                    // NOTHING TO DO HERE
                }
                return "";
            }
        }

        public Vue_Ordre_Transport_List() { }
    }
}
