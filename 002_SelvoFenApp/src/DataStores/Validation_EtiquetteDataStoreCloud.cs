/*
 * Cloud data store for Validation_Etiquette entities keyed by Identifiant, adding nothing to the
 * generic base.
 */
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    public class Validation_EtiquetteDataStoreCloud : BaseDataStoreCloud<Entities.Validation_Etiquette, Vue_Validation_Etiquette_List>
    {
			public Validation_EtiquetteDataStoreCloud()
			: base("Validation_Etiquettes", x => x.Identifiant) { } //NOSONAR
		

	}
}
