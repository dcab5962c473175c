using System;
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
    /// <summary>
    /// Element phyisque, réclamation contenu des différents pourvoyeurs
    /// </summary>
    public class Reclamation_Contenu : EntityWithoutCreationInformations
    {
        #region Properties

        /// <summary>
        /// {94652041-fdd5-448a-82b9-e954d8c6dbd4|Reclamation}
        /// </summary>
        public long Reclamation { get; set; }

        /// <summary>
        /// {cad17d43-0007-4abf-bd3b-8fce7178253a|Article}
        /// </summary>
        public long? Article { get; set; }

        /// <summary>
        /// {7b18e2a6-81fb-4bcd-9bfe-bdd066caf178|Client}
        /// </summary>
        public long? Client { get; set; }

        /// <summary>
        /// {3ef3e902-c8ec-492f-9f01-06c33acb5c73|Fournisseur}
        /// </summary>
        public long? Fournisseur { get; set; }

        /// <summary>
        /// {b63400ce-aa8d-4bd5-80a7-909421abe9b2|Transporteur}
        /// </summary>
        public long? Transporteur { get; set; }

        /// <summary>
        /// {2ec121d6-2d43-4d0e-a65a-0c000199b2a4|Commande_Fournisseur}
        /// </summary>
        public long? Commande_Fournisseur { get; set; }

        /// <summary>
        /// {f630b1aa-29a3-4dfd-8631-c457ba6c7182|Detail_Commande_Fournisseur}
        /// </summary>
        public long? Detail_Commande_Fournisseur { get; set; }

        /// <summary>
        /// {ab74c500-3213-4ab7-8438-81b52ce5b7e2|Commande_Client}
        /// </summary>
        public long? Commande_Client { get; set; }

        /// <summary>
        /// {1dfc35bf-f496-4acc-b823-6893a17e5549|Detail_Commande_Client}
        /// </summary>
        public long? Detail_Commande_Client { get; set; }

        /// <summary>
        /// {f22be222-d82f-46b1-8190-139a5f38bfd5|Facture_Client}
        /// </summary>
        public long? Facture_Client { get; set; }

        /// <summary>
        /// {e5a5269a-830b-4692-9ecf-ad7ae62e80bb|Detail_Facture_Client}
        /// </summary>
        public long? Detail_Facture_Client { get; set; }

        /// <summary>
        /// {7ddca30a-8fee-4f81-b13c-600dbcc51198|Facture_Fournisseur}
        /// </summary>
        public long? Facture_Fournisseur { get; set; }

        /// <summary>
        /// {9f7edb77-d47b-4d35-915d-b7f23fa0bf6f|Detail_Facture_Fournisseur}
        /// </summary>
        public long? Detail_Facture_Fournisseur { get; set; }

        /// <summary>
        /// {2b314339-6e0c-48cd-8e51-6fb9a13e289e|Ordre_Transport}
        /// </summary>
        public long? Ordre_Transport { get; set; }

        /// <summary>
        /// {5cc71adb-64c6-44a1-ae6e-ce3a3e512cd7|Ordre_Transport_Contenu}
        /// </summary>
        public long? Ordre_Transport_Contenu { get; set; }

        /// <summary>
        /// {80170e6d-d29e-4b11-8be2-8af679f594b8|Quantite_Retour}
        /// </summary>
        public double Quantite_Retour { get; set; }

        /// <summary>
        /// {8a58ad10-0f4a-4610-b12d-6dbb4c265060|Quantite_Reclamee}
        /// </summary>
        public double Quantite_Reclamee { get; set; }

        /// <summary>
        /// {30199da9-7aa1-4bf1-85e3-c8cc56706909|Quantite_Reclamee_Fournisseur}
        /// </summary>
        public double Quantite_Reclamee_Fournisseur { get; set; }

        /// <summary>
        /// {7f1b1ade-b235-4640-9f36-b6e378fcafde|Prix_Reclame}
        /// </summary>
        public double Prix_Reclame { get; set; }

        /// <summary>
        /// {b032bf26-a91d-480d-8017-f5f833085095|Prix_Reclame_Fournisseur}
        /// </summary>
        public double Prix_Reclame_Fournisseur { get; set; }

        /// <summary>
        /// {96caaec0-c9e2-4755-ae85-07c0aa801ebc|Lot_Numero}
        /// </summary>
        public string Lot_Numero { get; set; }

        /// <summary>
        /// {d42443e3-05d2-4a52-b597-b94d593af7e3|Lot_DDM}
        /// </summary>
        public DateTime? Lot_DDM { get; set; }
        #endregion
    }
}
