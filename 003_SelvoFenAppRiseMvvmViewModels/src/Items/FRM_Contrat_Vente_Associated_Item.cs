using System.Linq;
using System.Windows.Forms;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Information form on the REP fee of a contract line whose amount is zero: unit price of the
    /// contract's associated article (eco proposal), its UVC net weight, the percentage of its
    /// packaging bracket and the fee tariff.
    /// </summary>
    public class FRM_Contrat_Vente_Associated_Item : Form
    {
        public PrixComboBox CBO_Prixunitaire_Contrat_Article_Associe_Ecomproposition = new PrixComboBox { Left = 170, Top = 10, Width = 150 };
        public TextBox txt_Poid_Net_UVC = new TextBox { Left = 170, Top = 40, Width = 150, ReadOnly = true };
        public TextBox txt_Net_UVC_Pourcentage = new TextBox { Left = 170, Top = 70, Width = 150, ReadOnly = true };
        public TextBox txt_Net_UVC_Tarif = new TextBox { Left = 170, Top = 100, Width = 150, ReadOnly = true };

        public FRM_Contrat_Vente_Associated_Item()
        {
            Width = 360;
            Height = 180;
            Controls.Add(new Label { Text = "Prix unitaire", Left = 10, Top = 13, Width = 150 });
            Controls.Add(new Label { Text = "Poids net UVC", Left = 10, Top = 43, Width = 150 });
            Controls.Add(new Label { Text = "Pourcentage", Left = 10, Top = 73, Width = 150 });
            Controls.Add(new Label { Text = "Tarif", Left = 10, Top = 103, Width = 150 });
            Controls.AddRange(new Control[] { CBO_Prixunitaire_Contrat_Article_Associe_Ecomproposition, txt_Poid_Net_UVC, txt_Net_UVC_Pourcentage, txt_Net_UVC_Tarif });
        }

        /// <summary>
        /// The unit prices of the contract's associated lines are offered in the combo.
        /// </summary>
        public void InitializeObject(Contrat_VenteEditItemViewModel contrat)
        {
            CBO_Prixunitaire_Contrat_Article_Associe_Ecomproposition.Items.Clear();
            foreach (var prix in (contrat?.GetFAFS_Associated ?? Enumerable.Empty<Detail_Contrat_VenteItemViewModel>()).Select(x => x.Prix_Unitaire.GetValueOrDefault()).Distinct())
                CBO_Prixunitaire_Contrat_Article_Associe_Ecomproposition.Items.Add(prix);
        }

        /// <summary>
        /// Combo of unit prices.
        /// </summary>
        public class PrixComboBox : ComboBox
        {
            /// <summary>
            /// Selects the given price (none when it is not offered).
            /// </summary>
            public void Select(double prix)
            {
                SelectedItem = Items.Cast<object>().FirstOrDefault(x => x is double d && d == prix);
            }
        }
    }
}
