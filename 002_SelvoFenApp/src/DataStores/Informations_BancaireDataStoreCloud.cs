/*
 * Binds the inherited generic cloud store to the "Informations_Bancaires" resource, keyed by
 * Identifiant, adding nothing else.
 */
#nullable disable

using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
public class Informations_BancaireDataStoreCloud : BaseDataStoreCloud<Informations_Bancaire, Vue_Informations_Bancaire_List>
{

public Informations_BancaireDataStoreCloud() : base("Informations_Bancaires",x => x.Identifiant)
{
}

}
}
