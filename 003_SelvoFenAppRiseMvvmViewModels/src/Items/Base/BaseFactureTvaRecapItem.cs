/*
 * Holds a label and two nullable numbers for one TVA recap row, each copied in from the
 * constructor's arguments.
 */
using ReactiveUI.Fody.Helpers;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base
{
    public class BaseFactureTvaRecapItem
    {
        [Reactive]
        public string Libelle { get; set; }

        [Reactive]
        public double? Taux { get; set; }

        [Reactive]
        public double? Montant { get; set; }

        /// <summary>
        /// Arguments map by position: TVA_Valeur goes to Taux and TVA_Montant to Montant, with
        /// nulls kept as null.
        /// </summary>
        public BaseFactureTvaRecapItem(string TVA_Libelle, double? TVA_Valeur, double? TVA_Montant)
        {
            Libelle = TVA_Libelle;
            Taux = TVA_Valeur;
            Montant = TVA_Montant;
        }
    }
}
