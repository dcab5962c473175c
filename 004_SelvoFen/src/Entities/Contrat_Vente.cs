/*
 * Extends Contrat with a hidden long Contrat value, optional Client, Depot and Adresse_Entreprise
 * links, a Dep_Client_Force string, and IsContrat_Global, IsRHDDirect and DisableParentEnfant
 * flags. IsGeneratedAuto is the only field titled, as "Génération Auto".
 */
using SelvoFen.Attributes;

namespace SelvoFen.Entities
{
    public class Contrat_Vente : Contrat
    {
        [Hide(true)]
        public long Contrat { get; set; }
        [Hide(true)]
        public long? Client { get; set; }
        [Hide(true)]
        public long? Depot { get; set; }
        [Hide(true)]
        public long? Adresse_Entreprise { get; set; }
        [Hide(true)]
        public bool IsContrat_Global { get; set; }
        [Hide(true)]
        public string Dep_Client_Force { get; set; }
        [Title("Génération Auto")]
        public bool IsGeneratedAuto { get; set; }
        [Hide(true)]
        public bool IsRHDDirect { get; set; }
        [Hide(true)]
        public bool DisableParentEnfant { get; set; }
    }
}
