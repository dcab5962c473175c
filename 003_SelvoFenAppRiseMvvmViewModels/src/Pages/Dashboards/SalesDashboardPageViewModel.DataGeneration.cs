/*
 * Builds every figure of a sales dashboard from one year of sales rows: the monthly series, the
 * period totals, percentages against objective and against last year, and ranked breakdowns by
 * client, group, family, brand, sector, representative, article and supplier. GenerateDatas reads
 * the filter selections (Salaries_Selected, Secteurs_Selected, Articles_Selected and the others),
 * ModeCalculMensuel and DateAnalyse from the view model. It fetches the rows and the objectives
 * through DataAccessService.Current. It then fills the page's properties in a fixed order: the
 * monthly series and totals first, then the prorata, then the percentages and brushes that depend
 * on both, then the breakdown lists. The totals are accumulated with += into properties, so they
 * are zeroed at the start of each run.
 */
using DynamicData;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Views;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Reactive;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Dashboards
{
    public partial class SalesDashboardPageViewModel : ObservablePageViewModel
    {
        /// <summary>
        /// Recomputes the whole dashboard in one pass. ModeCalculMensuel chooses whether the
        /// totals, prorata and breakdowns cover only the month of DateAnalyse or its whole calendar
        /// year. The monthly series always span all twelve months. The method awaits three
        /// data-store calls and then works in memory on the returned rows.
        /// </summary>
        async Task GenerateDatas()
        {
            // Header text for the period. For DateAnalyse in March 2024, yearly mode gives "Année
            // 2024" and monthly mode gives "03 / 2024", with the month padded to two digits.
            if (!ModeCalculMensuel)
                MoisAAfficher = "Année " + DateAnalyse.Year.ToString();
            else
                MoisAAfficher = DateAnalyse.Month.ToString().PadLeft(2, '0') + " / " + DateAnalyse.Year.ToString();

            // Date of the last posted invoice. It serves as the cut-off for every "to date"
            // comparison and for the prorata below.
            var lastFacture = await DataAccessService.Current.Facture_ClientDataStore.GetLastFactureComptabiliseAsync();
            // With no posted invoice, the current time is used, so the cut-off falls on today. The
            // time part is kept here and is used by the prorata comparisons further down.
            DateTime dateLastFacture = lastFacture ?? DateTime.Now;
            // The stored cut-off is truncated to midnight. The "to date" filters below add one day
            // to it, so they include every row of that last day.
            DateLastFacture = dateLastFacture.Date;
            // In monthly mode the displayed date is capped at DateAnalyse plus one month minus one
            // day, which is the month's last day when DateAnalyse is the 1st. In yearly mode the
            // cut-off is shown unchanged.
            DateLastFactureToShow = ModeCalculMensuel ? DateLastFacture < DateAnalyse.AddMonths(1).AddDays(-1) ? DateLastFacture : DateAnalyse.AddMonths(1).AddDays(-1) : DateLastFacture;

            // The totals are built with += in the month loop, so they must be reset here.
            // Otherwise a second run would add onto the previous results.
            CA_Value = CA_Value_LastYear = CA_Value_LastYearADate = CA_Objectif = 0;
            Poids_Value = Poids_Value_LastYear = Poids_Value_LastYearADate = Poids_Objectif = 0;
            Marge_Value = Marge_Value_LastYear = Marge_Value_LastYearADate = Marge_Objectif = 0;
            // UVC has no objective, so only its actual and last-year totals are reset.
            UVC_Value = UVC_Value_LastYear = UVC_Value_LastYearADate = 0;

            // The client visit percentage only takes the salarié, secteur, client and groupe
            // filters. It is compared with Prorata further down to pick its brush.
            PourcentageVisitesClient = await DataAccessService.Current.ClientDataStore.GetPourcentageVisitesAsync(DateAnalyse,
                Salaries_Selected?.Identifiant,
                Secteurs_Selected?.Identifiant,
                Clients_Selected?.Identifiant,
                Groupes_Selected?.Identifiant);

            // The query always covers 1 January to 31 December of DateAnalyse's year, in both
            // modes. The month selection happens in memory afterwards. Selected article ids are
            // joined with commas, so ids 4, 7 and 9 become "4,7,9". A null or empty article
            // selection passes null.
            var values = await DataAccessService.Current.TDB_CommerceDataStore.GetItemsWithDatesSalarieSecteurAsync(
                    new DateTime(DateAnalyse.Year, 1, 1),
                    new DateTime(DateAnalyse.Year, 12, 31),
                    Salaries_Selected?.Identifiant,
                    Secteurs_Selected?.Identifiant,
                    Familles_Selected?.Identifiant,
                    Marques_Selected?.Identifiant,
                    Fournisseurs_Selected?.Identifiant,
                    Articles_Selected?.Any() != true ? null : Articles_Selected?.Select(a => a.Identifiant.ToString())?.Aggregate((concat, str) => concat + "," + str),
                    Clients_Selected?.Identifiant,
                    Groupes_Selected?.Identifiant,
                    MOM);

            // Starts from an empty list so the objective sums below come out as 0 when no
            // objectives are loaded.
            IEnumerable<Vue_Objectif_Commerciaux_List> objectifs = new List<Vue_Objectif_Commerciaux_List>();
            // Objectives are only fetched when no filter other than salarié and secteur is set.
            // With a product, client, group or supplier filter in place, every target stays 0.
            if (Familles_Selected == null &&
                Marques_Selected == null &&
                Clients_Selected == null &&
                Groupes_Selected == null &&
                Fournisseurs_Selected == null &&
                !Articles_Selected.Any())
            {
                objectifs = await DataAccessService.Current.Objectif_CommerciauxDataStore.GetItemsOfSalarieAndSecteurAsync(Salaries_Selected, Secteurs_Selected, DateAnalyse.Year);
            }

            // Sectors that must each have an objective row: all of Secteurs when no sector is
            // selected, otherwise only the selected one.
            List<Vue_Secteur_List> secteursALoop;
            if (Secteurs_Selected == null)
                secteursALoop = Secteurs;
            else
            {
                secteursALoop = new List<Vue_Secteur_List>();
                secteursALoop.Add(Secteurs_Selected);
            }

            // If any of those sectors has no matching objective row, the whole objective list is
            // dropped and every target becomes 0. A partial objective is never summed. When
            // Secteurs is null, the ?. chain yields null, the test is false, and the list is kept.
            if (secteursALoop?.Any(x => objectifs?.Any(y => y.Secteur == x?.Identifiant) != true) == true)
            {
                objectifs = new List<Vue_Objectif_Commerciaux_List>();
            }

            // Month weights, keyed 1 to 12, used to spread each annual objective over the months.
            var factureObjectif_CA_MonthsPercentages = new Dictionary<int, double>();
            var factureObjectif_Poids_MonthsPercentages = new Dictionary<int, double>();
            var factureObjectif_Marge_MonthsPercentages = new Dictionary<int, double>();

            //CalculMoyenneCA
            {
                // When ObjectifAuProrata is off, or no row has a non-zero CA_N_1, every month gets
                // 1/12. Otherwise a month's weight is its share of last year's total for that
                // measure. For example, 300 of a 1200 CA_N_1 total in January gives January a CA
                // weight of 0.25. The fallback test looks only at CA_N_1, including for the weight
                // and margin weights.
                for (int i = 1; i <= 12; i++)
                {
                    factureObjectif_CA_MonthsPercentages[i] = !ObjectifAuProrata || !values.Any(x => x.CA_N_1 != 0) ? 1 / 12.0 : (values?.Where(x => x.Mois == i)?.Sum(x => x.CA_N_1) ?? 0) / (values?.Sum(x => x.CA_N_1) ?? 1);
                    factureObjectif_Poids_MonthsPercentages[i] = !ObjectifAuProrata || !values.Any(x => x.CA_N_1 != 0) ? 1 / 12.0 : (values?.Where(x => x.Mois == i)?.Sum(x => x.POIDS_N_1) ?? 0) / (values?.Sum(x => x.POIDS_N_1) ?? 1);
                    factureObjectif_Marge_MonthsPercentages[i] = !ObjectifAuProrata || !values.Any(x => x.CA_N_1 != 0) ? 1 / 12.0 : (values?.Where(x => x.Mois == i)?.Sum(x => x.MARGE_N_1) ?? 0) / (values?.Sum(x => x.MARGE_N_1) ?? 1);
                }
            }

            // Annual objectives, summed over the remaining objective rows. They are 0 when the
            // list was left empty or cleared.
            var objectifCA = objectifs?.Sum(x => x.CA) ?? 0;
            var objectifPoids = objectifs?.Sum(x => x.Poids) ?? 0;
            var objectifMarge = objectifs?.Sum(x => x.Marge) ?? 0;

            // Each list receives twelve MonthValue entries, one per month of DateAnalyse's year,
            // whatever the mode.
            var values_CA = new List<MonthValue>();
            var values_Poids = new List<MonthValue>();
            var values_Marge = new List<MonthValue>();
            var values_UVC = new List<MonthValue>();

            // For each month, three sums are built per measure: the current year, last year, and
            // last year up to the cut-off. Only rows whose Annee is DateAnalyse's year are summed.
            // The last-year figures come from the N_1 columns of those same rows.
            for (int i = 1; i <= 12; i++)
            {
                var month = i;
                var dd = new DateTime(DateAnalyse.Year, i, 1);
                // Axis label in MM/yyyy form, for example "03/2024".
                string label = dd.Month.ToString().PadLeft(2, '0') + "/" + dd.Year.ToString();

                var sum_CA_N = values?.Where(x => x.Mois == i && x.Annee == DateAnalyse.Year)?.Sum(x => x.CA_N);
                // A null sum, which happens when values is null, becomes 0. CA, weight and margin
                // are divided by 1000, so 25 000 becomes 25.
                double? ca_N = sum_CA_N.GetValueOrDefault() / 1000;

                var sum_CA_N_1 = values?.Where(x => x.Mois == i && x.Annee == DateAnalyse.Year)?.Sum(x => x.CA_N_1);
                double? ca_N_1 = sum_CA_N_1.GetValueOrDefault() / 1000;

                // Last-year figure up to the cut-off. Only rows with Date_Facture before midnight
                // following DateLastFacture are kept, so the whole day of the last invoice is
                // included.
                var sum_CA_N_1_ADate = values?.Where(x => x.Mois == i && x.Annee == DateAnalyse.Year && x.Date_Facture < DateLastFacture.Value.AddDays(1))?.Sum(x => x.CA_N_1);
                double? ca_N_1_ADate = sum_CA_N_1_ADate.GetValueOrDefault() / 1000;

                // The month's target is the annual objective times the month's weight. An
                // objectifCA of 120 000 with the flat 1/12 weight gives 10 000 for each month.
                var month_CA = new MonthValue(month, label, ca_N, ca_N_1, objectifCA * factureObjectif_CA_MonthsPercentages[i], false, ca_N_1_ADate);
                values_CA.Add(month_CA);

                var sum_Poids_N = values?.Where(x => x.Mois == i && x.Annee == DateAnalyse.Year)?.Sum(x => x.POIDS_N);
                double? poids_N = sum_Poids_N.GetValueOrDefault() / 1000;

                var sum_Poids_N_1 = values?.Where(x => x.Mois == i && x.Annee == DateAnalyse.Year)?.Sum(x => x.POIDS_N_1);
                double? poids_N_1 = sum_Poids_N_1.GetValueOrDefault() / 1000;

                var sum_Poids_N_1_ADate = values?.Where(x => x.Mois == i && x.Annee == DateAnalyse.Year && x.Date_Facture < DateLastFacture.Value.AddDays(1))?.Sum(x => x.POIDS_N_1);
                double? poids_N_1_ADate = sum_Poids_N_1_ADate.GetValueOrDefault() / 1000;

                var month_Poids = new MonthValue(month, label, poids_N, poids_N_1, objectifPoids * factureObjectif_Poids_MonthsPercentages[i], false, poids_N_1_ADate);
                values_Poids.Add(month_Poids);

                var sum_Marge_N = values?.Where(x => x.Mois == i && x.Annee == DateAnalyse.Year)?.Sum(x => x.MARGE_N);
                double? marge_N = sum_Marge_N.GetValueOrDefault() / 1000;

                var sum_Marge_N_1 = values?.Where(x => x.Mois == i && x.Annee == DateAnalyse.Year)?.Sum(x => x.MARGE_N_1);
                double? marge_N_1 = sum_Marge_N_1.GetValueOrDefault() / 1000;

                var sum_Marge_N_1_ADate = values?.Where(x => x.Mois == i && x.Annee == DateAnalyse.Year && x.Date_Facture < DateLastFacture.Value.AddDays(1))?.Sum(x => x.MARGE_N_1);
                double? marge_N_1_ADate = sum_Marge_N_1_ADate.GetValueOrDefault() / 1000;

                var month_Marge = new MonthValue(month, label, marge_N, marge_N_1, objectifMarge * factureObjectif_Marge_MonthsPercentages[i], false, marge_N_1_ADate);
                values_Marge.Add(month_Marge);

                // UVC sums are not divided by 1000, unlike CA, weight and margin.
                var sum_UVC_N = values?.Where(x => x.Mois == i && x.Annee == DateAnalyse.Year)?.Sum(x => x.UVC_N);
                double uvc_N = sum_UVC_N ?? 0;

                var sum_UVC_N_1 = values?.Where(x => x.Mois == i && x.Annee == DateAnalyse.Year)?.Sum(x => x.UVC_N_1);
                double uvc_N_1 = sum_UVC_N_1 ?? 0;

                var sum_UVC_N_1_ADate = values?.Where(x => x.Mois == i && x.Annee == DateAnalyse.Year && x.Date_Facture < DateLastFacture.Value.AddDays(1))?.Sum(x => x.UVC_N_1);
                double? uvc_N_1_ADate = sum_UVC_N_1_ADate ?? 0;

                // The UVC target is null because there is no UVC objective. It therefore adds
                // nothing to the totals.
                var month_UVC = new MonthValue(month, label, uvc_N, uvc_N_1, null, false, uvc_N_1_ADate);
                values_UVC.Add(month_UVC);

                // Monthly mode adds only the month of DateAnalyse to the totals, for example i ==
                // 3 for a March date. Yearly mode adds all twelve months. So the totals describe
                // the same period that ModeCalculMensuel selects.
                if ((i == DateAnalyse.Month && ModeCalculMensuel) || !ModeCalculMensuel)
                {
                    CA_Value += month_CA.Actual.GetValueOrDefault();
                    CA_Value_LastYear += month_CA.LastYear.GetValueOrDefault();
                    CA_Value_LastYearADate += month_CA.LastYearADate.GetValueOrDefault();
                    CA_Objectif += month_CA.Target.GetValueOrDefault();

                    Poids_Value += month_Poids.Actual.GetValueOrDefault();
                    Poids_Value_LastYear += month_Poids.LastYear.GetValueOrDefault();
                    Poids_Value_LastYearADate += month_Poids.LastYearADate.GetValueOrDefault();
                    Poids_Objectif += month_Poids.Target.GetValueOrDefault();

                    Marge_Value += month_Marge.Actual.GetValueOrDefault();
                    Marge_Value_LastYear += month_Marge.LastYear.GetValueOrDefault();
                    Marge_Value_LastYearADate += month_Marge.LastYearADate.GetValueOrDefault();
                    Marge_Objectif += month_Marge.Target.GetValueOrDefault();


                    UVC_Value += month_UVC.Actual.GetValueOrDefault();
                    UVC_Value_LastYear += month_UVC.LastYear.GetValueOrDefault();
                    UVC_Value_LastYearADate += month_UVC.LastYearADate.GetValueOrDefault();
                }
            }

            // The lists are assigned only after all twelve months are built, so the properties
            // receive complete series.
            Values_CA = values_CA;
            Values_Poids = values_Poids;
            Values_Marge = values_Marge;
            Values_UVC = values_UVC;

            // prorata counts the days elapsed up to the last invoice. prorataLastYear counts the
            // days of the whole period. Their ratio becomes Prorata.
            double prorata = 0;
            double prorataLastYear = 0;
            double prorataCoeff = 1;

            // Period start: 1 January in yearly mode, or the 1st of DateAnalyse's month in monthly
            // mode.
            var dateDebut = !ModeCalculMensuel ? new DateTime(DateAnalyse.Year, 1, 1) : new DateTime(DateAnalyse.Year, DateAnalyse.Month, 1);
            // Period end at 23:59:59. Yearly mode goes from 1 January of the next year back one
            // day to 31 December. Monthly mode uses the month's last day.
            var dateFin = !ModeCalculMensuel ? new DateTime(DateAnalyse.Year + 1, 1, 1, 23, 59, 59).AddDays(-1) : new DateTime(DateAnalyse.Year, DateAnalyse.Month, DateTime.DaysInMonth(DateAnalyse.Year, DateAnalyse.Month), 23, 59, 59);

            // Monthly prorata: a last invoice at or before the month's start counts 0 days, one at
            // or past its end counts the full month, otherwise its day number counts. For a last
            // invoice on 10 April, analysing April, this gives 10 days out of 30, so Prorata is
            // about 0.333.
            if (ModeCalculMensuel)
            {
                if (dateLastFacture <= dateDebut)
                {
                    prorata += 0;
                    prorataCoeff = 0;
                }
                else if (dateLastFacture >= dateFin)
                {
                    prorata += DateTime.DaysInMonth(DateAnalyse.Year, DateAnalyse.Month);
                    prorataCoeff = 1;
                }
                else
                {
                    prorata += dateLastFacture.Day;
                    prorataCoeff = dateLastFacture.Day / DateTime.DaysInMonth(dateLastFacture.Year, dateLastFacture.Month);
                }

                // The denominator is always the full length of the analysed month.
                prorataLastYear += DateTime.DaysInMonth(DateAnalyse.Year, DateAnalyse.Month);
            }
            else
            {
                // Yearly prorata: a last invoice at or before 1 January counts 0 days. Inside the
                // year, its day number counts, plus the full length of every earlier month added
                // in the loop below.
                if (dateLastFacture <= dateDebut)
                {
                    prorata += 0;
                    prorataCoeff = 0;
                }
                else if (dateLastFacture >= dateFin)
                {
                    // With the last invoice past 31 December, every month is counted in full by
                    // the loop below.
                    prorataCoeff = 1;
                }
                else
                {
                    prorata += dateLastFacture.Day;
                    var days = DateTime.DaysInMonth(dateLastFacture.Year, dateLastFacture.Month);
                    // Fraction of the last invoice's month already elapsed. The cast to double
                    // keeps the fraction, so day 15 of a 30-day month gives 0.5.
                    prorataCoeff = dateLastFacture.Day / (double)days;
                }
                // Adds a whole month when the year is over, or when the month lies before the last
                // invoice's month inside the year. For a last invoice on 10 March 2023, this gives
                // 10 + 31 + 28 = 69 days out of 365, about 0.189.
                for (int mo = 1; mo <= 12; mo++)
                {
                    if (dateLastFacture >= dateFin || (dateLastFacture < dateFin && dateLastFacture > dateDebut && mo < dateLastFacture.Month))
                    {
                        prorata += DateTime.DaysInMonth(DateAnalyse.Year, mo);
                    }
                    // Every month is counted here, so the denominator is 365 or 366.
                    prorataLastYear += DateTime.DaysInMonth(DateAnalyse.Year, mo);
                }
            }

            // The denominator is replaced by 1 when it is 0, so the division always has a value.
            Prorata = prorata / (prorataLastYear != 0 ? prorataLastYear : 1);

            // Green when the client visit percentage exceeds the elapsed share of the period. This
            // uses Prorata before the rounding on the next statement.
            PourcentageVisitesClient_Brush = PourcentageVisitesClient > Prorata ?
                                            Brushes.LightGreen : Brushes.Red;

            // Only in monthly mode, a Prorata above 0.93 is set to 1. In yearly mode the && makes
            // the condition false, and Prorata is kept as computed.
            Prorata = Prorata > (ModeCalculMensuel ? 0.93 : 0.96) && ModeCalculMensuel ? 1 : Prorata;

            // A coefficient above 0.92 is set to 1.
            prorataCoeff = prorataCoeff > 0.92 ? 1 : prorataCoeff;

            double CA_year_prorata = 0, Poids_year_prorata = 0, Marge_year_prorata = 0;
            double prorata_CA_Value_LastYearADate = 0, prorata_Poids_Value_LastYearADate = 0, prorata_Marge_Value_LastYearADate = 0, prorata_UVC_Value_LastYearADate = 0;

            // Last-year totals up to the cut-off, used below as the denominators of the "to date"
            // growth percentages.
            prorata_CA_Value_LastYearADate = CA_Value_LastYearADate;
            prorata_Poids_Value_LastYearADate = Poids_Value_LastYearADate;
            prorata_Marge_Value_LastYearADate = Marge_Value_LastYearADate;
            prorata_UVC_Value_LastYearADate = UVC_Value_LastYearADate;

            // Objective scaled to the elapsed part of the period. A CA_Objectif of 120 000 with a
            // Prorata of 0.25 expects 30 000 so far.
            CA_year_prorata = CA_Objectif * Prorata;
            Poids_year_prorata = Poids_Objectif * Prorata;
            Marge_year_prorata = Marge_Objectif * Prorata;

            // Achievement is value divided by objective, times 100, so 9 000 against 10 000 gives
            // 90. A zero objective gives 0, and the Hide flag is then set. Brush and Atteint
            // compare the percentage with 1.
            CA_Pourcentage_Objectif = CA_Objectif == 0 ? 0 : (CA_Value / CA_Objectif) * 100;
            CA_Percentage_Objectif_Brush = CA_Pourcentage_Objectif >= 1 ? Brushes.LightGreen : Brushes.Red;
            CA_Percentage_Objectif_Atteint = CA_Pourcentage_Objectif >= 1;
            CA_Percentage_Objectif_Hide = CA_Objectif == 0;

            // Growth against the full last-year total: (value / last year − 1) × 100, so 110
            // against 100 gives 10. Green when the growth is 0 or more. A zero last-year total
            // gives 0 and sets Hide.
            CA_Pourcentage_LastYear = CA_Value_LastYear == 0 ? 0 : (CA_Value / CA_Value_LastYear - 1) * 100;
            CA_Percentage_LastYear_Brush = CA_Pourcentage_LastYear >= 0 ? Brushes.LightGreen : Brushes.Red;
            CA_Percentage_LastYear_Atteint = CA_Pourcentage_LastYear >= 0;
            CA_Percentage_LastYear_Hide = CA_Value_LastYear == 0;

            // Achievement against the prorated objective. Its Hide flag follows the full
            // objective, which is zero exactly when the prorated one is zero or Prorata is zero.
            CA_Pourcentage_Objectif_Prorata = CA_year_prorata == 0 ? 0 : (CA_Value / CA_year_prorata) * 100;
            CA_Percentage_Objectif_Brush_Prorata = CA_Pourcentage_Objectif_Prorata >= 1 ? Brushes.LightGreen : Brushes.Red;
            CA_Percentage_Objectif_Atteint_Prorata = CA_Pourcentage_Objectif_Prorata >= 1;
            CA_Percentage_Objectif_Hide_Prorata = CA_Objectif == 0;

            // Growth against last year cut at the same date, so that an unfinished period is
            // compared like for like.
            CA_Pourcentage_LastYear_Prorata = prorata_CA_Value_LastYearADate == 0 ? 0 : (CA_Value / prorata_CA_Value_LastYearADate - 1) * 100;
            CA_Percentage_LastYear_Brush_Prorata = CA_Pourcentage_LastYear_Prorata >= 0 ? Brushes.LightGreen : Brushes.Red;
            CA_Percentage_LastYear_Atteint_Prorata = CA_Pourcentage_LastYear_Prorata >= 0;

            // Weight uses the same three comparisons as CA: objective, full last year, and
            // prorated or to-date.
            Poids_Pourcentage_Objectif = Poids_Objectif == 0 ? 0 : (Poids_Value / Poids_Objectif) * 100;
            Poids_Percentage_Objectif_Brush = Poids_Pourcentage_Objectif >= 1 ? Brushes.LightGreen : Brushes.Red;
            Poids_Percentage_Objectif_Atteint = Poids_Pourcentage_Objectif >= 1;
            Poids_Percentage_Objectif_Hide = Poids_Objectif == 0;

            Poids_Pourcentage_LastYear = Poids_Value_LastYear == 0 ? 0 : (Poids_Value / Poids_Value_LastYear - 1) * 100;
            Poids_Percentage_LastYear_Brush = Poids_Pourcentage_LastYear >= 0 ? Brushes.LightGreen : Brushes.Red;
            Poids_Percentage_LastYear_Atteint = Poids_Pourcentage_LastYear >= 0;
            Poids_Percentage_LastYear_Hide = Poids_Value_LastYear == 0;

            Poids_Pourcentage_Objectif_Prorata = Poids_year_prorata == 0 ? 0 : (Poids_Value / Poids_year_prorata) * 100;
            Poids_Percentage_Objectif_Brush_Prorata = Poids_Pourcentage_Objectif_Prorata >= 1 ? Brushes.LightGreen : Brushes.Red;
            Poids_Percentage_Objectif_Atteint_Prorata = Poids_Pourcentage_Objectif_Prorata >= 1;
            Poids_Percentage_Objectif_Hide_Prorata = Poids_Objectif == 0;

            Poids_Pourcentage_LastYear_Prorata = prorata_Poids_Value_LastYearADate == 0 ? 0 : (Poids_Value / prorata_Poids_Value_LastYearADate - 1) * 100;
            Poids_Percentage_LastYear_Brush_Prorata = Poids_Pourcentage_LastYear_Prorata >= 0 ? Brushes.LightGreen : Brushes.Red;
            Poids_Percentage_LastYear_Atteint_Prorata = Poids_Pourcentage_LastYear_Prorata >= 0;
            Poids_Percentage_LastYear_Hide_Prorata = Poids_Value_LastYear == 0;

            // Margin follows the same pattern as CA and weight.
            Marge_Pourcentage_Objectif = Marge_Objectif == 0 ? 0 : (Marge_Value / Marge_Objectif) * 100;
            Marge_Percentage_Objectif_Brush = Marge_Pourcentage_Objectif >= 1 ? Brushes.LightGreen : Brushes.Red;
            Marge_Percentage_Objectif_Atteint = Marge_Pourcentage_Objectif >= 1;
            Marge_Percentage_Objectif_Hide = Marge_Objectif == 0;

            Marge_Pourcentage_LastYear = Marge_Value_LastYear == 0 ? 0 : (Marge_Value / Marge_Value_LastYear - 1) * 100;
            Marge_Percentage_LastYear_Brush = Marge_Pourcentage_LastYear >= 0 ? Brushes.LightGreen : Brushes.Red;
            Marge_Percentage_LastYear_Atteint = Marge_Pourcentage_LastYear >= 0;
            Marge_Percentage_LastYear_Hide = Marge_Value_LastYear == 0;

            Marge_Pourcentage_Objectif_Prorata = Marge_year_prorata == 0 ? 0 : (Marge_Value / Marge_year_prorata) * 100;
            Marge_Percentage_Objectif_Brush_Prorata = Marge_Pourcentage_Objectif_Prorata >= 1 ? Brushes.LightGreen : Brushes.Red;
            Marge_Percentage_Objectif_Atteint_Prorata = Marge_Pourcentage_Objectif_Prorata >= 1;
            Marge_Percentage_Objectif_Hide_Prorata = Marge_Objectif == 0;

            Marge_Pourcentage_LastYear_Prorata = prorata_Marge_Value_LastYearADate == 0 ? 0 : (Marge_Value / prorata_Marge_Value_LastYearADate - 1) * 100;
            Marge_Percentage_LastYear_Brush_Prorata = Marge_Pourcentage_LastYear_Prorata >= 0 ? Brushes.LightGreen : Brushes.Red;
            Marge_Percentage_LastYear_Atteint_Prorata = Marge_Pourcentage_LastYear_Prorata >= 0;
            Marge_Percentage_LastYear_Hide_Prorata = Marge_Value_LastYear == 0;

            // UVC has no objective, so only the two last-year growth figures are computed.
            UVC_Pourcentage_LastYear = UVC_Value_LastYear == 0 ? 0 : (UVC_Value / UVC_Value_LastYear - 1) * 100;
            UVC_Percentage_LastYear_Brush = UVC_Pourcentage_LastYear >= 0 ? Brushes.LightGreen : Brushes.Red;
            UVC_Percentage_LastYear_Atteint = UVC_Pourcentage_LastYear >= 0;
            UVC_Percentage_LastYear_Hide = UVC_Value_LastYear == 0;

            UVC_Pourcentage_LastYear_Prorata = prorata_UVC_Value_LastYearADate == 0 ? 0 : (UVC_Value / prorata_UVC_Value_LastYearADate - 1) * 100;
            UVC_Percentage_LastYear_Brush_Prorata = UVC_Pourcentage_LastYear_Prorata >= 0 ? Brushes.LightGreen : Brushes.Red;
            UVC_Percentage_LastYear_Atteint_Prorata = UVC_Pourcentage_LastYear_Prorata >= 0;

            // Per-client totals over the whole year of the query, with neither the month selection
            // nor the invoice cut-off applied. Values are divided by 1000, except UVC.
            var Clients1 = values?.Where(x => x.Annee == DateAnalyse.Year)?.GroupBy(
                x => new { x.Client_Raison_Sociale },
                x => new { x.MARGE_N, x.MARGE_N_1, x.POIDS_N, x.POIDS_N_1, x.CA_N, x.CA_N_1, x.UVC_N, x.UVC_N_1 },
                (key, group) => new
                {
                    Client_Raison_Sociale = key.Client_Raison_Sociale,

                    MARGE_N = (group?.Sum(x => x.MARGE_N) ?? 0) / 1000,
                    MARGE_N_1 = (group?.Sum(x => x.MARGE_N_1) ?? 0) / 1000,
                    POIDS_N = (group?.Sum(x => x.POIDS_N) ?? 0) / 1000,
                    POIDS_N_1 = (group?.Sum(x => x.POIDS_N_1) ?? 0) / 1000,
                    CA_N = (group?.Sum(x => x.CA_N) ?? 0) / 1000,
                    CA_N_1 = (group?.Sum(x => x.CA_N_1) ?? 0) / 1000,
                    UVC_N = group?.Sum(x => x.UVC_N) ?? 0,
                    UVC_N_1 = group?.Sum(x => x.UVC_N_1) ?? 0,
                });

            // Clients with last-year weight but under 1 (after the division by 1000) this year,
            // largest last-year weight first. A client at 0.4 this year, 400 before scaling, is
            // listed. The tuple multiplies CA, weight and margin back by 1000.
            Clients_Non_Mouvementes = Clients1?.Where(cli => cli.POIDS_N_1 > 0 && cli.POIDS_N < 1)?.OrderByDescending(cli => cli.POIDS_N_1).Select(cli => new Tuple<string, double, double, double>(cli.Client_Raison_Sociale, cli.CA_N_1 * 1000, cli.POIDS_N_1 * 1000, cli.MARGE_N_1 * 1000))?.ToList();

            // Rows feeding every ranked breakdown: DateAnalyse's year, restricted to its month in
            // monthly mode, up to and including the last invoice date. It is materialised once
            // because it is grouped eight times below.
            var valuesDistinct = values?
                .Where(x => x.Annee == DateAnalyse.Year &&
                            (ModeCalculMensuel ? x.Mois == DateAnalyse.Month : true) &&
                            x.Date_Facture < DateLastFacture.Value.AddDays(1))?.ToList();

            // One entry per client name. Month is in the projection, but the key is only the name,
            // so all months are added together. Each entry holds, per measure, the current value,
            // the progression percentage and the difference. CA 12 against 10 gives 20 and 2. A
            // zero last-year value gives a progression of 100. Here UVC is also divided by 1000.
            var Clients = valuesDistinct?.GroupBy(
                x => new { x.Client_Raison_Sociale },
                x => new { x.MARGE_N, x.MARGE_N_1, x.POIDS_N, x.POIDS_N_1, x.CA_N, x.CA_N_1, x.UVC_N, x.UVC_N_1, x.Mois },
                (key, group) => new
                {
                    Client_Raison_Sociale = key.Client_Raison_Sociale,

                    MARGE_N = (group?.Sum(x => x.MARGE_N) ?? 0) / 1000,
                    MARGE_N_1 = (group?.Sum(x => x.MARGE_N_1) ?? 0) / 1000,
                    POIDS_N = (group?.Sum(x => x.POIDS_N) ?? 0) / 1000,
                    POIDS_N_1 = (group?.Sum(x => x.POIDS_N_1) ?? 0) / 1000,
                    CA_N = (group?.Sum(x => x.CA_N) ?? 0) / 1000,
                    CA_N_1 = (group?.Sum(x => x.CA_N_1) ?? 0) / 1000,
                    UVC_N = (group?.Sum(x => x.UVC_N) ?? 0) / 1000,
                    UVC_N_1 = (group?.Sum(x => x.UVC_N_1) ?? 0) / 1000,
                })?.Select(item => new ItemTop3Values(item.Client_Raison_Sociale, item.POIDS_N,
                        (item.POIDS_N_1 == 0 ? 1 : (item.POIDS_N - item.POIDS_N_1) / item.POIDS_N_1) * 100,
                        item.POIDS_N - item.POIDS_N_1, null,
                        item.CA_N,
                        (item.CA_N_1 == 0 ? 1 : (item.CA_N - item.CA_N_1) / item.CA_N_1) * 100,
                        item.CA_N - item.CA_N_1,
                        item.MARGE_N,
                        (item.MARGE_N_1 == 0 ? 1 : (item.MARGE_N - item.MARGE_N_1) / item.MARGE_N_1) * 100,
                        item.MARGE_N - item.MARGE_N_1,
                        item.UVC_N,
                        (item.UVC_N_1 == 0 ? 1 : (item.UVC_N - item.UVC_N_1) / item.UVC_N_1) * 100,
                        item.UVC_N - item.UVC_N_1)
                    )?.ToList();
            // Each list is sorted in descending order of sign × key. OrderAscending makes the sign
            // −1, which reverses the sort. OrderByMontant chooses the Value_Dn key over the
            // Progression_Dn key. CA lists use D2, weight lists D1, margin lists D3 and UVC lists
            // D4.
            CA_TopClientsDetails = Clients?.OrderByDescending(ct => (OrderAscending ? -1 : 1) * (OrderByMontant ? ct.Value_D2 : ct.Progression_D2))?.ToList();
            Poids_TopClientsDetails = Clients?.OrderByDescending(ct => (OrderAscending ? -1 : 1) * (OrderByMontant ? ct.Value_D1 : ct.Progression_D1))?.ToList();
            Marge_TopClientsDetails = Clients?.OrderByDescending(ct => (OrderAscending ? -1 : 1) * (OrderByMontant ? ct.Value_D3 : ct.Progression_D3))?.ToList();
            UVC_TopClientsDetails = Clients?.OrderByDescending(ct => (OrderAscending ? -1 : 1) * (OrderByMontant ? ct.Value_D4 : ct.Progression_D4))?.ToList();

            // Same breakdown, keyed by group name. Rows with the same Groupe_Raison_Sociale are
            // combined across all their clients.
            var Groupes = valuesDistinct?.GroupBy(
                x => new { x.Groupe_Raison_Sociale },
                x => new { x.MARGE_N, x.MARGE_N_1, x.POIDS_N, x.POIDS_N_1, x.CA_N, x.CA_N_1, x.UVC_N, x.UVC_N_1, x.Mois },
                (key, group) => new
                {
                    Groupe_Raison_Sociale = key.Groupe_Raison_Sociale,

                    MARGE_N = (group?.Sum(x => x.MARGE_N) ?? 0) / 1000,
                    MARGE_N_1 = (group?.Sum(x => x.MARGE_N_1) ?? 0) / 1000,
                    POIDS_N = (group?.Sum(x => x.POIDS_N) ?? 0) / 1000,
                    POIDS_N_1 = (group?.Sum(x => x.POIDS_N_1) ?? 0) / 1000,
                    CA_N = (group?.Sum(x => x.CA_N) ?? 0) / 1000,
                    CA_N_1 = (group?.Sum(x => x.CA_N_1) ?? 0) / 1000,
                    UVC_N = (group?.Sum(x => x.UVC_N) ?? 0) / 1000,
                    UVC_N_1 = (group?.Sum(x => x.UVC_N_1) ?? 0) / 1000,
                })?.Select(item => new ItemTop3Values(item.Groupe_Raison_Sociale, item.POIDS_N,
                        (item.POIDS_N_1 == 0 ? 1 : (item.POIDS_N - item.POIDS_N_1) / item.POIDS_N_1) * 100,
                        item.POIDS_N - item.POIDS_N_1, null,
                        item.CA_N,
                        (item.CA_N_1 == 0 ? 1 : (item.CA_N - item.CA_N_1) / item.CA_N_1) * 100,
                        item.CA_N - item.CA_N_1,
                        item.MARGE_N,
                        (item.MARGE_N_1 == 0 ? 1 : (item.MARGE_N - item.MARGE_N_1) / item.MARGE_N_1) * 100,
                        item.MARGE_N - item.MARGE_N_1,
                        item.UVC_N,
                        (item.UVC_N_1 == 0 ? 1 : (item.UVC_N - item.UVC_N_1) / item.UVC_N_1) * 100,
                        item.UVC_N - item.UVC_N_1)
                    )?.ToList();
            // Group lists are sorted by the same rule as the client lists.
            CA_TopGroupesDetails = Groupes?.OrderByDescending(ct => (OrderAscending ? -1 : 1) * (OrderByMontant ? ct.Value_D2 : ct.Progression_D2))?.ToList();
            Poids_TopGroupesDetails = Groupes?.OrderByDescending(ct => (OrderAscending ? -1 : 1) * (OrderByMontant ? ct.Value_D1 : ct.Progression_D1))?.ToList();
            Marge_TopGroupesDetails = Groupes?.OrderByDescending(ct => (OrderAscending ? -1 : 1) * (OrderByMontant ? ct.Value_D3 : ct.Progression_D3))?.ToList();
            UVC_TopGroupesDetails = Groupes?.OrderByDescending(ct => (OrderAscending ? -1 : 1) * (OrderByMontant ? ct.Value_D4 : ct.Progression_D4))?.ToList();

            // Same breakdown by family label, over the same filtered rows as the client breakdown.
            var Familles = valuesDistinct?.GroupBy(
                x => new { x.Famille_Libelle },
                x => new { x.MARGE_N, x.MARGE_N_1, x.POIDS_N, x.POIDS_N_1, x.CA_N, x.CA_N_1, x.UVC_N, x.UVC_N_1, x.Mois },
                (key, group) => new
                {
                    Famille_Libelle = key.Famille_Libelle,

                    MARGE_N = (group?.Sum(x => x.MARGE_N) ?? 0) / 1000,
                    MARGE_N_1 = (group?.Sum(x => x.MARGE_N_1) ?? 0) / 1000,
                    POIDS_N = (group?.Sum(x => x.POIDS_N) ?? 0) / 1000,
                    POIDS_N_1 = (group?.Sum(x => x.POIDS_N_1) ?? 0) / 1000,
                    CA_N = (group?.Sum(x => x.CA_N) ?? 0) / 1000,
                    CA_N_1 = (group?.Sum(x => x.CA_N_1) ?? 0) / 1000,
                    UVC_N = (group?.Sum(x => x.UVC_N) ?? 0) / 1000,
                    UVC_N_1 = (group?.Sum(x => x.UVC_N_1) ?? 0) / 1000,
                })?.Select(item => new ItemTop3Values(item.Famille_Libelle, item.POIDS_N,
                        (item.POIDS_N_1 == 0 ? 1 : (item.POIDS_N - item.POIDS_N_1) / item.POIDS_N_1) * 100,
                        item.POIDS_N - item.POIDS_N_1, null,
                        item.CA_N,
                        (item.CA_N_1 == 0 ? 1 : (item.CA_N - item.CA_N_1) / item.CA_N_1) * 100,
                        item.CA_N - item.CA_N_1,
                        item.MARGE_N,
                        (item.MARGE_N_1 == 0 ? 1 : (item.MARGE_N - item.MARGE_N_1) / item.MARGE_N_1) * 100,
                        item.MARGE_N - item.MARGE_N_1,
                        item.UVC_N,
                        (item.UVC_N_1 == 0 ? 1 : (item.UVC_N - item.UVC_N_1) / item.UVC_N_1) * 100,
                        item.UVC_N - item.UVC_N_1)
                    )?.ToList();
            // Family rankings reuse the same sign and key choice, so changing OrderAscending or
            // OrderByMontant needs a new run.
            CA_TopFamillesDetails = Familles?.OrderByDescending(ct => (OrderAscending ? -1 : 1) * (OrderByMontant ? ct.Value_D2 : ct.Progression_D2))?.ToList();
            Poids_TopFamillesDetails = Familles?.OrderByDescending(ct => (OrderAscending ? -1 : 1) * (OrderByMontant ? ct.Value_D1 : ct.Progression_D1))?.ToList();
            Marge_TopFamillesDetails = Familles?.OrderByDescending(ct => (OrderAscending ? -1 : 1) * (OrderByMontant ? ct.Value_D3 : ct.Progression_D3))?.ToList();
            UVC_TopFamillesDetails = Familles?.OrderByDescending(ct => (OrderAscending ? -1 : 1) * (OrderByMontant ? ct.Value_D4 : ct.Progression_D4))?.ToList();

            // Same breakdown by brand label. A null label forms its own group.
            var Marques = valuesDistinct?.GroupBy(
                x => new { x.Marque_Libelle },
                x => new { x.MARGE_N, x.MARGE_N_1, x.POIDS_N, x.POIDS_N_1, x.CA_N, x.CA_N_1, x.UVC_N, x.UVC_N_1, x.Mois },
                (key, group) => new
                {
                    Marque_Libelle = key.Marque_Libelle,

                    MARGE_N = (group?.Sum(x => x.MARGE_N) ?? 0) / 1000,
                    MARGE_N_1 = (group?.Sum(x => x.MARGE_N_1) ?? 0) / 1000,
                    POIDS_N = (group?.Sum(x => x.POIDS_N) ?? 0) / 1000,
                    POIDS_N_1 = (group?.Sum(x => x.POIDS_N_1) ?? 0) / 1000,
                    CA_N = (group?.Sum(x => x.CA_N) ?? 0) / 1000,
                    CA_N_1 = (group?.Sum(x => x.CA_N_1) ?? 0) / 1000,
                    UVC_N = (group?.Sum(x => x.UVC_N) ?? 0) / 1000,
                    UVC_N_1 = (group?.Sum(x => x.UVC_N_1) ?? 0) / 1000,
                })?.Select(item => new ItemTop3Values(item.Marque_Libelle, item.POIDS_N,
                        (item.POIDS_N_1 == 0 ? 1 : (item.POIDS_N - item.POIDS_N_1) / item.POIDS_N_1) * 100,
                        item.POIDS_N - item.POIDS_N_1, null,
                        item.CA_N,
                        (item.CA_N_1 == 0 ? 1 : (item.CA_N - item.CA_N_1) / item.CA_N_1) * 100,
                        item.CA_N - item.CA_N_1,
                        item.MARGE_N,
                        (item.MARGE_N_1 == 0 ? 1 : (item.MARGE_N - item.MARGE_N_1) / item.MARGE_N_1) * 100,
                        item.MARGE_N - item.MARGE_N_1,
                        item.UVC_N,
                        (item.UVC_N_1 == 0 ? 1 : (item.UVC_N - item.UVC_N_1) / item.UVC_N_1) * 100,
                        item.UVC_N - item.UVC_N_1)
                    )?.ToList();
            CA_TopMarquesDetails = Marques?.OrderByDescending(ct => (OrderAscending ? -1 : 1) * (OrderByMontant ? ct.Value_D2 : ct.Progression_D2))?.ToList();
            Poids_TopMarquesDetails = Marques?.OrderByDescending(ct => (OrderAscending ? -1 : 1) * (OrderByMontant ? ct.Value_D1 : ct.Progression_D1))?.ToList();
            Marge_TopMarquesDetails = Marques?.OrderByDescending(ct => (OrderAscending ? -1 : 1) * (OrderByMontant ? ct.Value_D3 : ct.Progression_D3))?.ToList();
            UVC_TopMarquesDetails = Marques?.OrderByDescending(ct => (OrderAscending ? -1 : 1) * (OrderByMontant ? ct.Value_D4 : ct.Progression_D4))?.ToList();

            // Same breakdown by sector label. With one sector selected, this normally yields a
            // single entry.
            var SecteursValues = valuesDistinct?.GroupBy(
                x => new { x.Secteur_Libelle },
                x => new { x.MARGE_N, x.MARGE_N_1, x.POIDS_N, x.POIDS_N_1, x.CA_N, x.CA_N_1, x.UVC_N, x.UVC_N_1, x.Mois },
                (key, group) => new
                {
                    Secteur_Libelle = key.Secteur_Libelle,

                    MARGE_N = (group?.Sum(x => x.MARGE_N) ?? 0) / 1000,
                    MARGE_N_1 = (group?.Sum(x => x.MARGE_N_1) ?? 0) / 1000,
                    POIDS_N = (group?.Sum(x => x.POIDS_N) ?? 0) / 1000,
                    POIDS_N_1 = (group?.Sum(x => x.POIDS_N_1) ?? 0) / 1000,
                    CA_N = (group?.Sum(x => x.CA_N) ?? 0) / 1000,
                    CA_N_1 = (group?.Sum(x => x.CA_N_1) ?? 0) / 1000,
                    UVC_N = (group?.Sum(x => x.UVC_N) ?? 0) / 1000,
                    UVC_N_1 = (group?.Sum(x => x.UVC_N_1) ?? 0) / 1000,
                })?.Select(item => new ItemTop3Values(item.Secteur_Libelle, item.POIDS_N,
                        (item.POIDS_N_1 == 0 ? 1 : (item.POIDS_N - item.POIDS_N_1) / item.POIDS_N_1) * 100,
                        item.POIDS_N - item.POIDS_N_1, null,
                        item.CA_N,
                        (item.CA_N_1 == 0 ? 1 : (item.CA_N - item.CA_N_1) / item.CA_N_1) * 100,
                        item.CA_N - item.CA_N_1,
                        item.MARGE_N,
                        (item.MARGE_N_1 == 0 ? 1 : (item.MARGE_N - item.MARGE_N_1) / item.MARGE_N_1) * 100,
                        item.MARGE_N - item.MARGE_N_1,
                        item.UVC_N,
                        (item.UVC_N_1 == 0 ? 1 : (item.UVC_N - item.UVC_N_1) / item.UVC_N_1) * 100,
                        item.UVC_N - item.UVC_N_1)
                    )?.ToList();
            CA_TopSecteursDetails = SecteursValues?.OrderByDescending(ct => (OrderAscending ? -1 : 1) * (OrderByMontant ? ct.Value_D2 : ct.Progression_D2))?.ToList();
            Poids_TopSecteursDetails = SecteursValues?.OrderByDescending(ct => (OrderAscending ? -1 : 1) * (OrderByMontant ? ct.Value_D1 : ct.Progression_D1))?.ToList();
            Marge_TopSecteursDetails = SecteursValues?.OrderByDescending(ct => (OrderAscending ? -1 : 1) * (OrderByMontant ? ct.Value_D3 : ct.Progression_D3))?.ToList();
            UVC_TopSecteursDetails = SecteursValues?.OrderByDescending(ct => (OrderAscending ? -1 : 1) * (OrderByMontant ? ct.Value_D4 : ct.Progression_D4))?.ToList();

            // Same breakdown by representative label, with its progressions computed by the same
            // zero-last-year rule.
            var Representants = valuesDistinct?.GroupBy(
                x => new { x.Representant_Libelle },
                x => new { x.MARGE_N, x.MARGE_N_1, x.POIDS_N, x.POIDS_N_1, x.CA_N, x.CA_N_1, x.UVC_N, x.UVC_N_1, x.Mois },
                (key, group) => new
                {
                    Representant_Libelle = key.Representant_Libelle,

                    MARGE_N = (group?.Sum(x => x.MARGE_N) ?? 0) / 1000,
                    MARGE_N_1 = (group?.Sum(x => x.MARGE_N_1) ?? 0) / 1000,
                    POIDS_N = (group?.Sum(x => x.POIDS_N) ?? 0) / 1000,
                    POIDS_N_1 = (group?.Sum(x => x.POIDS_N_1) ?? 0) / 1000,
                    CA_N = (group?.Sum(x => x.CA_N) ?? 0) / 1000,
                    CA_N_1 = (group?.Sum(x => x.CA_N_1) ?? 0) / 1000,
                    UVC_N = (group?.Sum(x => x.UVC_N) ?? 0) / 1000,
                    UVC_N_1 = (group?.Sum(x => x.UVC_N_1) ?? 0) / 1000,
                })?.Select(item => new ItemTop3Values(item.Representant_Libelle, item.POIDS_N,
                        (item.POIDS_N_1 == 0 ? 1 : (item.POIDS_N - item.POIDS_N_1) / item.POIDS_N_1) * 100,
                        item.POIDS_N - item.POIDS_N_1, null,
                        item.CA_N,
                        (item.CA_N_1 == 0 ? 1 : (item.CA_N - item.CA_N_1) / item.CA_N_1) * 100,
                        item.CA_N - item.CA_N_1,
                        item.MARGE_N,
                        (item.MARGE_N_1 == 0 ? 1 : (item.MARGE_N - item.MARGE_N_1) / item.MARGE_N_1) * 100,
                        item.MARGE_N - item.MARGE_N_1,
                        item.UVC_N,
                        (item.UVC_N_1 == 0 ? 1 : (item.UVC_N - item.UVC_N_1) / item.UVC_N_1) * 100,
                        item.UVC_N - item.UVC_N_1)
                    )?.ToList();
            CA_TopRepresentantsDetails = Representants?.OrderByDescending(ct => (OrderAscending ? -1 : 1) * (OrderByMontant ? ct.Value_D2 : ct.Progression_D2))?.ToList();
            Poids_TopRepresentantsDetails = Representants?.OrderByDescending(ct => (OrderAscending ? -1 : 1) * (OrderByMontant ? ct.Value_D1 : ct.Progression_D1))?.ToList();
            Marge_TopRepresentantsDetails = Representants?.OrderByDescending(ct => (OrderAscending ? -1 : 1) * (OrderByMontant ? ct.Value_D3 : ct.Progression_D3))?.ToList();
            UVC_TopRepresentantsDetails = Representants?.OrderByDescending(ct => (OrderAscending ? -1 : 1) * (OrderByMontant ? ct.Value_D4 : ct.Progression_D4))?.ToList();

            // Same breakdown by article label. Two articles with the same label are merged into
            // one entry.
            var Articles = valuesDistinct?.GroupBy(
                x => new { x.Article_Libelle },
                x => new { x.MARGE_N, x.MARGE_N_1, x.POIDS_N, x.POIDS_N_1, x.CA_N, x.CA_N_1, x.UVC_N, x.UVC_N_1, x.Mois },
                (key, group) => new
                {
                    Article_Libelle = key.Article_Libelle,

                    MARGE_N = (group?.Sum(x => x.MARGE_N) ?? 0) / 1000,
                    MARGE_N_1 = (group?.Sum(x => x.MARGE_N_1) ?? 0) / 1000,
                    POIDS_N = (group?.Sum(x => x.POIDS_N) ?? 0) / 1000,
                    POIDS_N_1 = (group?.Sum(x => x.POIDS_N_1) ?? 0) / 1000,
                    CA_N = (group?.Sum(x => x.CA_N) ?? 0) / 1000,
                    CA_N_1 = (group?.Sum(x => x.CA_N_1) ?? 0) / 1000,
                    UVC_N = (group?.Sum(x => x.UVC_N) ?? 0) / 1000,
                    UVC_N_1 = (group?.Sum(x => x.UVC_N_1) ?? 0) / 1000,
                })?.Select(item => new ItemTop3Values(item.Article_Libelle, item.POIDS_N,
                        (item.POIDS_N_1 == 0 ? 1 : (item.POIDS_N - item.POIDS_N_1) / item.POIDS_N_1) * 100,
                        item.POIDS_N - item.POIDS_N_1, null,
                        item.CA_N,
                        (item.CA_N_1 == 0 ? 1 : (item.CA_N - item.CA_N_1) / item.CA_N_1) * 100,
                        item.CA_N - item.CA_N_1,
                        item.MARGE_N,
                        (item.MARGE_N_1 == 0 ? 1 : (item.MARGE_N - item.MARGE_N_1) / item.MARGE_N_1) * 100,
                        item.MARGE_N - item.MARGE_N_1,
                        item.UVC_N,
                        (item.UVC_N_1 == 0 ? 1 : (item.UVC_N - item.UVC_N_1) / item.UVC_N_1) * 100,
                        item.UVC_N - item.UVC_N_1)
                    )?.ToList();
            CA_TopArticlesDetails = Articles?.OrderByDescending(ct => (OrderAscending ? -1 : 1) * (OrderByMontant ? ct.Value_D2 : ct.Progression_D2))?.ToList();
            Poids_TopArticlesDetails = Articles?.OrderByDescending(ct => (OrderAscending ? -1 : 1) * (OrderByMontant ? ct.Value_D1 : ct.Progression_D1))?.ToList();
            Marge_TopArticlesDetails = Articles?.OrderByDescending(ct => (OrderAscending ? -1 : 1) * (OrderByMontant ? ct.Value_D3 : ct.Progression_D3))?.ToList();
            UVC_TopArticlesDetails = Articles?.OrderByDescending(ct => (OrderAscending ? -1 : 1) * (OrderByMontant ? ct.Value_D4 : ct.Progression_D4))?.ToList();

            // Same breakdown by supplier label. It is the last set of lists filled by the run.
            var Fournisseurs = valuesDistinct?.GroupBy(
                x => new { x.Fournisseur_Libelle },
                x => new { x.MARGE_N, x.MARGE_N_1, x.POIDS_N, x.POIDS_N_1, x.CA_N, x.CA_N_1, x.UVC_N, x.UVC_N_1, x.Mois },
                (key, group) => new
                {
                    Fournisseur_Libelle = key.Fournisseur_Libelle,

                    MARGE_N = (group?.Sum(x => x.MARGE_N) ?? 0) / 1000,
                    MARGE_N_1 = (group?.Sum(x => x.MARGE_N_1) ?? 0) / 1000,
                    POIDS_N = (group?.Sum(x => x.POIDS_N) ?? 0) / 1000,
                    POIDS_N_1 = (group?.Sum(x => x.POIDS_N_1) ?? 0) / 1000,
                    CA_N = (group?.Sum(x => x.CA_N) ?? 0) / 1000,
                    CA_N_1 = (group?.Sum(x => x.CA_N_1) ?? 0) / 1000,
                    UVC_N = (group?.Sum(x => x.UVC_N) ?? 0) / 1000,
                    UVC_N_1 = (group?.Sum(x => x.UVC_N_1) ?? 0) / 1000,
                })?.Select(item => new ItemTop3Values(item.Fournisseur_Libelle, item.POIDS_N,
                        (item.POIDS_N_1 == 0 ? 1 : (item.POIDS_N - item.POIDS_N_1) / item.POIDS_N_1) * 100,
                        item.POIDS_N - item.POIDS_N_1, null,
                        item.CA_N,
                        (item.CA_N_1 == 0 ? 1 : (item.CA_N - item.CA_N_1) / item.CA_N_1) * 100,
                        item.CA_N - item.CA_N_1,
                        item.MARGE_N,
                        (item.MARGE_N_1 == 0 ? 1 : (item.MARGE_N - item.MARGE_N_1) / item.MARGE_N_1) * 100,
                        item.MARGE_N - item.MARGE_N_1,
                        item.UVC_N,
                        (item.UVC_N_1 == 0 ? 1 : (item.UVC_N - item.UVC_N_1) / item.UVC_N_1) * 100,
                        item.UVC_N - item.UVC_N_1)
                    )?.ToList();
            // Supplier lists are sorted by the same sign and key rule as every other breakdown.
            CA_TopFournisseursDetails = Fournisseurs?.OrderByDescending(ct => (OrderAscending ? -1 : 1) * (OrderByMontant ? ct.Value_D2 : ct.Progression_D2))?.ToList();
            Poids_TopFournisseursDetails = Fournisseurs?.OrderByDescending(ct => (OrderAscending ? -1 : 1) * (OrderByMontant ? ct.Value_D1 : ct.Progression_D1))?.ToList();
            Marge_TopFournisseursDetails = Fournisseurs?.OrderByDescending(ct => (OrderAscending ? -1 : 1) * (OrderByMontant ? ct.Value_D3 : ct.Progression_D3))?.ToList();
            UVC_TopFournisseursDetails = Fournisseurs?.OrderByDescending(ct => (OrderAscending ? -1 : 1) * (OrderByMontant ? ct.Value_D4 : ct.Progression_D4))?.ToList();
        }


    }
}
