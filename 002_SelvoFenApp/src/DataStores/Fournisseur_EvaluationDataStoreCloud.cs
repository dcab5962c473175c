/*
 * Store for Fournisseur_Evaluation that adds nothing beyond the base class, which is keyed on
 * Identifiant.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
	public class Fournisseur_EvaluationDataStoreCloud : BaseDataStoreCloud<Fournisseur_Evaluation, Vue_Fournisseur_Evaluation_List>
	{
		public Fournisseur_EvaluationDataStoreCloud() : base("Fournisseur_Evaluations", (x) => x.Identifiant)
		{
		}
	}
}
