/*
 * Holds one third-party account row for an accounting export: account type and numbers, name,
 * general account, address lines, postal code, city, country, SIRET, tax and APE codes, and a
 * dormant flag.
 */
using System;
using SelvoFen.Entities;
using SelvoFen.Attributes;

namespace SelvoFen.Entities_Views
{
    public class Sage_Export_Comptes_Tiers
    {
        #region Type de Compte (1=Client/2=Fournisseur/3=Autre)
        /// <summary>
        /// An int, so an unset value is 0, which matches none of the three labelled types.
        /// </summary>
        public int Type_Collectif { get; set; }
        #endregion

        #region Numéro de Compte
        public string Numero_Compte { get; set; }
        #endregion

        #region Numéro de Compte Payeur
        public string Compte_Payeur { get; set; }
        #endregion

        #region Intitulé du Compte
        public string Intitule_Compte { get; set; }
        #endregion

        #region Compte collectif général
        /// <summary>
        /// Compte_General is an int while Numero_Compte and Compte_Payeur are strings, so any
        /// leading zeros in a general account number are lost here.
        /// </summary>
        public int Compte_General { get; set; }
        #endregion

        #region Ligne 1 de l'Adresse
        public string Adresse { get; set; }
        #endregion

        #region Ligne 2 de l'Adresse
        public string Complement_Adresse { get; set; }
        #endregion

        #region Code Postal
        public string Code_Postal { get; set; }
        #endregion

        #region Ville
        public string Ville { get; set; }
        #endregion

        #region Pays
        public string Pays { get; set; }
        #endregion

        #region SIRET
        public string SIRET { get; set; }
        #endregion

        #region N° d'identification TVA
        public string Numero_Identification { get; set; }
        #endregion

        #region Code NAF ou APE
        public string Code_APE { get; set; }
        #endregion

        #region Mise en sommeil
        /// <summary>
        /// A bool that defaults to false, so an account counts as active unless set.
        /// </summary>
        public bool Mise_En_Sommeil { get; set; }
        #endregion
    }
}
