/*
 * Extends Prestataire with text labels for status, payment method, payment deadline, company
 * state, groups and area, and implements IVue_Entreprise_List. Three members are marked Hide: the
 * company code, a watch flag and a row colour. They travel with the row without forming columns.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Prestataire_List : Prestataire, IVue_Entreprise_List
    {
        #region Statut

        [Title(ResourceKeys.Status)]
        public string MappedInformation_Statut { get; set; }

        #endregion

        #region Mode_Reglement

        [Title(ResourceKeys.PaymentMethodTitle)]
        public string MappedInformation_Mode_Reglement { get; set; }

        #endregion

        #region Delai_Reglement

        [Title(ResourceKeys.PaymentDeadline)]
        public string MappedInformation_Delai_Reglement { get; set; }

        #endregion

        #region Etat_Entreprise

        [Title(ResourceKeys.EntrepriseState)]
        public string MappedInformation_Etat_Entreprise { get; set; }

        #endregion

        #region Clients

        [Title(ResourceKeys.Groups)]
        public string MappedInformation_Groupes { get; set; }

        #endregion

        #region MappedInformation_Code_Entreprise

        /// <summary>
        /// Hidden text available to code that reads the row, without being shown.
        /// </summary>
        [Hide(true)]
        public string MappedInformation_Code_Entreprise { get; set; }

        #endregion

		#region MappedInformation_Secteur_Prestataire

		[Title(ResourceKeys.Area)]
		public string MappedInformation_Secteur_Prestataire { get; set; }

		#endregion

		#region A_Surveiller

		/// <summary>
		/// A non-nullable bool, so an unset row reads false; it is hidden from display.
		/// </summary>
		[Hide(true)]
        public bool MappedInformation_A_Surveiller { get; set; }

        #endregion

        #region BorderColor

        [Hide(true)]
        public string Background_Color { get; set; }

        #endregion
    }
}
