/*
 * Cloud data store for Analyse_Fichier entities keyed by Identifiant, adding nothing to the
 * generic base.
 */
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    public class Analyse_FichierDataStoreCloud : BaseDataStoreCloud<Entities.Analyse_Fichier, Entities_Lists.Vue_Analyse_Fichier_List>
    {
			public Analyse_FichierDataStoreCloud()
			: base("Analyse_Fichiers", x => x.Identifiant) { } //NOSONAR
		

	}
}
