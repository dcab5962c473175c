/*
 * The four heading clicks of the direction dashboard each build a monthly chart. Each click packs
 * the twelve monthly figures of one indicator for the current year, and the matching _1 fields for
 * the year before, into two arrays in calendar order. It hands both arrays to
 * AfficherGraphiqueMensuel. That method pairs them month by month with French month names, adds N
 * and N-1 legends, and opens a chart window.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
using SelvoFen.App.Rise.Mvvm.VirtualGrid;
using System;
using System.Collections.Generic;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Dashboards
{
    public partial class DirectionDashboardPageViewModel
    {
        #region Clics sur les titres

        /// <summary>
        /// The view's CA heading: the twelve months of revenue beside the previous year's (_1).
        /// </summary>
        public void CA_Click()
        {
            // The two arrays must list January to December in the same order as the month names in
            // AfficherGraphiqueMensuel, or figures land under the wrong month.
            AfficherGraphiqueMensuel("Chiffre d'affaires",
                new[] { CA_JANVIER, CA_FEVRIER, CA_MARS, CA_AVRIL, CA_MAI, CA_JUIN, CA_JUILLET, CA_AOUT, CA_SEPTEMBRE, CA_OCTOBRE, CA_NOVEMBRE, CA_DECEMBRE },
                new[] { CA_JANVIER_1, CA_FEVRIER_1, CA_MARS_1, CA_AVRIL_1, CA_MAI_1, CA_JUIN_1, CA_JUILLET_1, CA_AOUT_1, CA_SEPTEMBRE_1, CA_OCTOBRE_1, CA_NOVEMBRE_1, CA_DECEMBRE_1 });
        }

        /// <summary>
        /// Same pattern as CA_Click, with the purchase revenue fields for both years.
        /// </summary>
        public void CA_ACHATS_Click()
        {
            AfficherGraphiqueMensuel("Chiffre d'affaires achats",
                new[] { CA_ACHATS_JANVIER, CA_ACHATS_FEVRIER, CA_ACHATS_MARS, CA_ACHATS_AVRIL, CA_ACHATS_MAI, CA_ACHATS_JUIN, CA_ACHATS_JUILLET, CA_ACHATS_AOUT, CA_ACHATS_SEPTEMBRE, CA_ACHATS_OCTOBRE, CA_ACHATS_NOVEMBRE, CA_ACHATS_DECEMBRE },
                new[] { CA_ACHATS_JANVIER_1, CA_ACHATS_FEVRIER_1, CA_ACHATS_MARS_1, CA_ACHATS_AVRIL_1, CA_ACHATS_MAI_1, CA_ACHATS_JUIN_1, CA_ACHATS_JUILLET_1, CA_ACHATS_AOUT_1, CA_ACHATS_SEPTEMBRE_1, CA_ACHATS_OCTOBRE_1, CA_ACHATS_NOVEMBRE_1, CA_ACHATS_DECEMBRE_1 });
        }

        /// <summary>
        /// Same pattern, with the commercial margin fields.
        /// </summary>
        public void MARGE_COMMERCIALE_Click()
        {
            AfficherGraphiqueMensuel("Marge commerciale",
                new[] { MARGE_COMMERCIALE_JANVIER, MARGE_COMMERCIALE_FEVRIER, MARGE_COMMERCIALE_MARS, MARGE_COMMERCIALE_AVRIL, MARGE_COMMERCIALE_MAI, MARGE_COMMERCIALE_JUIN, MARGE_COMMERCIALE_JUILLET, MARGE_COMMERCIALE_AOUT, MARGE_COMMERCIALE_SEPTEMBRE, MARGE_COMMERCIALE_OCTOBRE, MARGE_COMMERCIALE_NOVEMBRE, MARGE_COMMERCIALE_DECEMBRE },
                new[] { MARGE_COMMERCIALE_JANVIER_1, MARGE_COMMERCIALE_FEVRIER_1, MARGE_COMMERCIALE_MARS_1, MARGE_COMMERCIALE_AVRIL_1, MARGE_COMMERCIALE_MAI_1, MARGE_COMMERCIALE_JUIN_1, MARGE_COMMERCIALE_JUILLET_1, MARGE_COMMERCIALE_AOUT_1, MARGE_COMMERCIALE_SEPTEMBRE_1, MARGE_COMMERCIALE_OCTOBRE_1, MARGE_COMMERCIALE_NOVEMBRE_1, MARGE_COMMERCIALE_DECEMBRE_1 });
        }

        /// <summary>
        /// Same pattern, with the general expenses fields.
        /// </summary>
        public void FRAIS_GENERAUX_Click()
        {
            AfficherGraphiqueMensuel("Frais généraux",
                new[] { FRAIS_GENERAUX_JANVIER, FRAIS_GENERAUX_FEVRIER, FRAIS_GENERAUX_MARS, FRAIS_GENERAUX_AVRIL, FRAIS_GENERAUX_MAI, FRAIS_GENERAUX_JUIN, FRAIS_GENERAUX_JUILLET, FRAIS_GENERAUX_AOUT, FRAIS_GENERAUX_SEPTEMBRE, FRAIS_GENERAUX_OCTOBRE, FRAIS_GENERAUX_NOVEMBRE, FRAIS_GENERAUX_DECEMBRE },
                new[] { FRAIS_GENERAUX_JANVIER_1, FRAIS_GENERAUX_FEVRIER_1, FRAIS_GENERAUX_MARS_1, FRAIS_GENERAUX_AVRIL_1, FRAIS_GENERAUX_MAI_1, FRAIS_GENERAUX_JUIN_1, FRAIS_GENERAUX_JUILLET_1, FRAIS_GENERAUX_AOUT_1, FRAIS_GENERAUX_SEPTEMBRE_1, FRAIS_GENERAUX_OCTOBRE_1, FRAIS_GENERAUX_NOVEMBRE_1, FRAIS_GENERAUX_DECEMBRE_1 });
        }

        /// <summary>
        /// One bar pair per month (current year, then the _1 year), in the chart window the stock
        /// pages use for their monthly evolutions.
        /// </summary>
        private void AfficherGraphiqueMensuel(string titre, double[] valeurs, double[] valeurs_1)
        {
            // Index i names month i+1, so it pairs with element i of both value arrays.
            string[] mois = { "Janvier", "Février", "Mars", "Avril", "Mai", "Juin", "Juillet", "Août", "Septembre", "Octobre", "Novembre", "Décembre" };
            var points = new List<Tuple<object, object, object>>();
            // The loop reads exactly twelve values from each array, so both arrays need at least
            // twelve. For example, i = 0 gives ("Janvier", CA_JANVIER, CA_JANVIER_1) for the
            // revenue chart.
            for (int i = 0; i < 12; i++)
                points.Add(new Tuple<object, object, object>(mois[i], valeurs[i], valeurs_1[i]));

            // The legends follow the tuple order: the first value (current year) is N in light
            // blue, the second (_1 year) is N-1 in light green.
            var legendes = new List<LegendeItem>()
            {
                new LegendeItem("N", System.Windows.Media.Brushes.LightBlue),
                new LegendeItem("N-1", System.Windows.Media.Brushes.LightGreen)
            };

            // The window model is created and shown at once; this class keeps no reference to it,
            // and every chart shares the same first caption.
            new ShowGraphiqueWindowViewModel("Tableau de bord direction", titre, "C0", points, legendes).ShowTheWindow();
        }

        #endregion
    }
}
