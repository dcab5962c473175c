/*
 * Store for Entreprise_Evaluation records keyed by Identifiant, with no members beyond what
 * BaseDataStoreCloud provides.
 */
using ReactiveUI.Fody.Helpers;
using SelvoFen.Entities;
using SelvoFen.Helpers;
using SelvoFen.Entities_Lists;
using Splat;

namespace SelvoFen.App.DataStores
{
public class Entreprise_EvaluationDataStoreCloud : BaseDataStoreCloud<Entreprise_Evaluation, Vue_Entreprise_Evaluation_List>
{
    public Entreprise_EvaluationDataStoreCloud() : base("Entreprise_Evaluations", p => p.Identifiant)
    {

    }
}
}
