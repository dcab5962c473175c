/*
 * Fills the VAT fields and the transport cost of a sales-contract detail line from data fetched
 * through the associated contract. set_TVA_Informations resolves a rate by id and copies its
 * fields. set_Cout_Transport passes a chain of early exits before it takes a historic or averaged
 * cost. set_Cout_Transport_details replays the parent's tranche quantities and then refills
 * schedule quantities on this line's tranches.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Views;
using SelvoFen.Extensions;
using SelvoFen.Strings;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items;

public partial class Detail_Contrat_VenteItemViewModel : BaseDetailItemViewModel<Vue_Detail_Contrat_Vente_List, Detail_Contrat_Vente>
{
    public async Task set_TVA_Informations(long? x)
    {
        // When x is null, the current Taux_TVA is looked up instead; without contratAssocie the
        // rate is null.
        var tauxTva = (contratAssocie is null ? null : await contratAssocie.optimize_forChildrenToOptimize_List_Taux_Tva())?.FirstOrDefault(t => t.Identifiant == (x ?? Taux_TVA));

        // The other fields are copied only when the found id already equals Taux_TVA. For example,
        // Taux_TVA 5 with x 7 found sets Taux_TVA to 7 and returns, and an id that is not found
        // sets it to null.
        if (Taux_TVA != tauxTva?.Identifiant)
        {
            Taux_TVA = tauxTva?.Identifiant;
            return;
        }

        TVA_Valeur = tauxTva?.Valeur;
        TVA_Libelle = tauxTva?.Libelle;
        TVA_Code = tauxTva?.Code;
        TVA_Compte_Comptable_Achat = tauxTva?.Compte_Comptable_Achat;
        TVA_Compte_Comptable_Vente = tauxTva?.Compte_Comptable_Vente;
        TVA_Neutralise = tauxTva?.Neutralise;
    }

    public async Task set_Cout_Transport(bool force = false)
    {
        // An existing nonzero cost is kept unless force is true; null counts as zero.
        if ((Cout_Transport ?? 0) != 0 && !force)
        {
            return;
        }
        else if (contratAssocie?.IsImportedFromAlta == true)
        {
            Cout_Transport = 0;
            return;
        }
        else if (string.IsNullOrEmpty(Dep_Depot))
        {
            Cout_Transport = 0;
            return;
        }

        // A DDP incoterm, a maritime supplier or an incoterm that includes transport gives a zero
        // cost; supplier 0 is queried when no article is selected.
        if (Articles_Selected?.MappedInformation_Incoterm_IsDDP == true ||
            (contratAssocie is null ? null : await contratAssocie.optimize_get_fournisseur(Articles_Selected?.Fournisseur ?? 0))?.Maritime == true ||
            Articles_Selected?.MappedInformation_Incoterm_HasTransport == true)
        {
            Cout_Transport = 0;
            return;
        }

        if (string.IsNullOrEmpty(Regroupement_Appro))
        {
            Cout_Transport = 0;
            return;
        }

        // If the article appears in the last contract's details, the matching detail with the
        // lowest Identifiant supplies the cost, or 0 when its cost is null.
        var detailsDuDernierContrat = await contratAssocie.optimize_get_detailsDuDernierContrat();
        if (detailsDuDernierContrat?.Any(det => det.Article == Articles_Selected?.Identifiant) == true)
        {
            Cout_Transport = detailsDuDernierContrat.OrderBy(det => det.Identifiant).FirstOrDefault(det => det.Article == Articles_Selected?.Identifiant)?.Cout_Transport ?? 0;
        }
        else if ((Identifiant != 0 && (contratAssocie.Statut_Contrat.Value?.Valide ?? false)) ||
                   ListContrat_Vente_Contenu_Tranche.Any(t => t.Montant_Ajustement_UVC > 0.01 || t.Montant_Ajustement_UVC < -0.01))
        {
            // A saved line on a valid contract, or any tranche adjustment beyond ±0.01, leaves the
            // cost empty.
            Cout_Transport = null;
        }
        else
        {
            var averagePrice = await contratAssocie.optimize_get_tarifsMoyensTransportAppro(Regroupement_Appro, Dep_Depot);
            // Palette count with both capacities null is 33 / 33.0 * 33 = 33; with 22 and 33.0 it
            // is 22.
            double? average_price = averagePrice?.Item1?.Where(y =>
                y.Nombre_Palette == Math.Round((UVC_Palette_Camion_Appro ?? 33) * 1 / (UVC_Palette_Camion ?? 33.0) * (int)33, 0))?.Average(y => y.Prix);
            if (average_price != null)
            {
                Cout_Transport = averagePrice?.Item1?.Where(y =>
                    y.Nombre_Palette == Math.Round((UVC_Palette_Camion_Appro ?? 33) * 1 / (UVC_Palette_Camion ?? 33.0) * (int)33, 0))?.Average(y => y.Prix);
                // When Item2 is true, the average is raised by 5% before rounding, so 400 becomes
                // 420.
                Cout_Transport = averagePrice?.Item2 == true ? Math.Round((double)(average_price * 1.05), 0) : Math.Round((double)average_price, 0);
            }
            else
            {
                Cout_Transport = null;
            }
        }
    }

    private async Task set_Cout_Transport_details(bool silent = false)
    {
        // Runs only for a child article that has a parent detail, outside the tariff generator.
        if (IsArticleEnfant && DetailParentReferent is not null && !fromtarifgenerator)
        {
            // The parent's tranches are replayed in ascending Nb_UT order.
            await DetailParentReferent?.ListContrat_Vente_Contenu_Tranche?
                .OrderBy(tr => tr.Nb_UT)
                .ForEachAsync(tr =>
                {
                    tr.Nb_UT_Changed(false);
                    return Task.CompletedTask;
                })!;
            // In silent mode only Is_Modifiable_Silent tranches are refilled. With reassignment
            // freedom, only tranches with no real packaging or with packaging matching the mapped
            // one are refilled.
            await ListContrat_Vente_Contenu_Tranche?
                .Where(t => (!silent || t.Is_Modifiable_Silent) &&
                            (Articles_Selected?.Liberte_De_ReAffectation != true ||
                             string.IsNullOrEmpty(t.Conditionnement_Reel) ||
                             t.Conditionnement_Reel == MappedInformation_Conditionnement))
                .ForEachAsync_Securise(tr => tr?.parentWrapperForEcheances?.optimize_FillQuantititesToEcheancesAsync())!;
        }
    }
}
