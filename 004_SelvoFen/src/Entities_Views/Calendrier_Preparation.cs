/*
 * Flat display row of text fields plus a nullable Date_Depart. Couleur is kept as a plain string,
 * and nothing here checks it.
 */
using System;
using SelvoFen.Entities.Base;
using SelvoFen.Entities;

namespace SelvoFen.Entities_Views
{
    public class Calendrier_Preparation
    {
        /// <summary>
        /// Reads through to idCommande and has no setter of its own.
        /// </summary>
        public long Identifiant { get { return idCommande; } }

        public long idCommande { get; set; }

        public string Client { get; set; }

        public string Numero { get; set; }

        public string Etat { get; set; }

        public DateTime? Date_Depart { get; set; }

        public string Transporteur { get; set; }

        public string MappedInformation_Depot { get; set; }

        public string InfoContenu { get; set; }

        public string Couleur { get; set; }
    }
}
