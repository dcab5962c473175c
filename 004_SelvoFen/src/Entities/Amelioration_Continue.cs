/*
 * Records one Amelioration_Continue case: an opening date, people referenced by long id, problem
 * and corrective texts, a delay, a state and several flags. Only Date_Ouverture and Problematique
 * carry a Title; every other property is marked Hide(true).
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;

using System;

namespace SelvoFen.Entities
{
	public class Amelioration_Continue : EntityWithCreationInformations
	{
		#region Properties
		[StringFormat(StringFormatStandard.DateSansHeure)]
        [Title(ResourceKeys.AmeliorationsContinues_MetZ)]
        public DateTime? Date_Ouverture { get; set; }

        /// <summary>
        /// Responsable and Auteur are non-nullable longs, so an unset value reads 0, while
        /// Responsable2 is nullable and may be absent.
        /// </summary>
        [Hide(true)]
        public long Responsable { get; set; }

        [Hide(true)]
        public long? Responsable2 { get; set; }

        [Hide(true)]
        public long Auteur { get; set; }

        [Title(ResourceKeys.AmeliorationsContinues_MetZ_Problematique)]
        public string Problematique { get; set; }

        [Hide(true)]
        public string Detail_Problematique { get; set; }

        [Hide(true)]
        public string Actions_Correctives { get; set; }

        [Hide(true)]
        public string Finalite { get; set; }

        /// <summary>
        /// Delai is a nullable int and Etat a nullable bool, so Etat has three states: null, true
        /// or false.
        /// </summary>
        [Hide(true)]
        public int? Delai { get; set; }

        [Hide(true)]
        public bool? Etat { get; set; }

        [Hide(true)]
        public long Categorie_Amelioration_Continue { get; set; }

        [Hide(true)]
        public string Corrections { get; set; }

        [Hide(true)]
        public string Analyse_Cause { get; set; }

        [Hide(true)]
        public string Efficacite_AC { get; set; }

        [Hide(true)]
        public bool Action_Corrective_ToDo { get; set; }

        /// <summary>
        /// Entreprise_Evaluation and Fournisseur_Evaluation are both nullable, so a case may
        /// reference either one, both or neither.
        /// </summary>
        [Hide(true)]
        public long? Entreprise_Evaluation { get; set; }

        [Hide(true)]
        public long? Fournisseur_Evaluation { get; set; }

        [Hide(true)]
        public bool Non_Conformite { get; set; }
		#endregion
	}
}
