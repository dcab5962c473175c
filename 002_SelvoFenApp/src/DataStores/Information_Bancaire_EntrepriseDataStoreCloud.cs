/*
 * Binds the inherited generic cloud store to the "Informations_Bancaire_Entreprises" resource,
 * keyed by Identifiant, adding no members.
 */
#nullable disable

using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
public class Information_Bancaire_EntrepriseDataStoreCloud : BaseDataStoreCloud<Informations_Bancaire_Entreprise, Vue_Informations_Bancaire_Entreprise_List>
{

public Information_Bancaire_EntrepriseDataStoreCloud() : base("Informations_Bancaire_Entreprises",x => x.Identifiant)
{
}

}
}
