using System;

namespace SelvoFen.Entities
{
    /// <summary>
    /// Element logique, prix du calcul
    /// </summary>
    public class Prix_Achat_Article
    {
        #region Properties

        /// <summary>
        /// {770fd6c3-c10d-4b11-a851-39ad6c8cf4d5|Identifiant}
        /// </summary>
        public long Identifiant { get; set; }

        /// <summary>
        /// {c4b86fc0-5ba8-409d-bf38-e3ada195069f|Montant}
        /// </summary>
        public double? Montant { get; set; }

        /// <summary>
        /// {6704bada-8acd-4a6c-9a22-2ae5c5eef886|Date_Debut|Date début}
        /// </summary>
        public DateTime? Date_Debut { get; set; }

        /// <summary>
        /// {336bd2b9-25f1-4320-8fc8-a8c33d8efc56|Date_Fin|Date fin}
        /// </summary>
        public DateTime? Date_Fin { get; set; }

        /// <summary>
        /// {0ac02d4b-1c5a-486d-a545-bf1f69ebae32|Article}
        /// </summary>
        public long? Article { get; set; }
        #endregion
    }
}
