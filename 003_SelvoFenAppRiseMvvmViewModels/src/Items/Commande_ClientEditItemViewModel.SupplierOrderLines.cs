/*
 * Links client order lines to a supplier order through purchase-contract lines, and recomputes
 * totals when the selected article line changes. AddContrat_Vente_General_In_Commandes_Client_CPV
 * builds an async callback that takes a pair of a contract line and a client order line. If the
 * supplier order already has a line tied to that client line, the callback updates it in place.
 * Otherwise it creates a new supplier line, links it to its parent line, loads its CPV and promo,
 * adds it and selects it. UpdatePrix_Unitaire_Based_On_Forfait_Transport registers a handler that
 * calls CalculTotal on each selection change.
 */
using DynamicData;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Views;
using SelvoFen.Extensions;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Disposables;
using SelvoFen.Helpers;
using Splat;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Input;

#pragma warning disable RCS1090 // Add call to 'ConfigureAwait' (or vice versa).

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class Commande_ClientEditItemViewModel : BaseCommandeEditItemViewModel<Commande_Client>
    {
        #region Methods

        /// <summary>
        /// Only the key of x is used, passed to the new line's constructor; the callback's Item1
        /// may be null, but Item2 is dereferenced unguarded.
        /// </summary>
        public Func<Tuple<Vue_Detail_Contrat_Achat_List, Vue_Detail_Commande_Client_List>, Task> AddContrat_Vente_General_In_Commandes_Client_CPV(KeyValuePair<long, Commande_FournisseurEditItemViewModel> x, Commande_FournisseurEditItemViewModel cmdeToAddOrUpdate)
        {
            return async y =>
            {
                // A client line maps to at most one supplier line here: a match is updated and
                // returned from, so no duplicate is added.
                if (cmdeToAddOrUpdate.Detail_Commande_Fournisseurs?.Any(z => z.Detail_Commande_Client == y.Item2.Identifiant) == true)
                {
                    Detail_Commande_FournisseurItemViewModel d1 = cmdeToAddOrUpdate.Detail_Commande_Fournisseurs?.FirstOrDefault(z => z.Detail_Commande_Client == y.Item2.Identifiant);
                    d1.DisableLoadArticlesEnfants = true;
                    d1.Detail_Contrat_Achat = y.Item1?.Identifiant;
                    d1.Article = y.Item2.Article;
                    d1.Quantite = y.Item2.Quantite;
                    // Top-level client lines (no Detail_Parent) take prices from the contract
                    // line. Child lines use their own Prix_Base for both prices: contract 10/9
                    // with child Prix_Base 4 gives 4/4.
                    d1.Prix_Base = (y.Item2?.Detail_Parent == null ? y.Item1?.Prix_Base : y.Item2?.Prix_Base).GetValueOrDefault();
                    d1.Prix_Unitaire = (y.Item2?.Detail_Parent == null ? y.Item1?.Prix_Unitaire : y.Item2?.Prix_Base).GetValueOrDefault();

                    d1.Remise_CPV = y.Item1?.Remise_CPV;
                    d1.Remise_Lissage = y.Item1?.Remise_Lissage;
                    d1.Remise_Volume_Logistique = y.Item1?.Remise_Volume_Logistique;
                    d1.Promo_Pourcentage = (y.Item1?.Promo_Pourcentage).GetValueOrDefault();
                    // Child lines never carry a promo amount; only top-level lines inherit the
                    // contract's Promo.
                    d1.Promo = y.Item2?.Detail_Parent == null ? y.Item1?.Promo : 0;
                    d1.Commande_Client = y.Item2.Commande_Client;
                    d1.Detail_Commande_Client = y.Item2.Identifiant;
                    // Appends the client text unless it is already contained. Existing "A" plus
                    // "B" gives "A B"; existing null plus "B" gives " B", with a leading space.
                    d1.Libelle_Complementaire = y.Item2.Libelle_Complementaire != null ?
                                                d1.Libelle_Complementaire?.Contains(y.Item2.Libelle_Complementaire) != true ? $"{d1.Libelle_Complementaire ?? string.Empty} {y.Item2.Libelle_Complementaire}"
                                                : d1.Libelle_Complementaire
                                                : d1.Libelle_Complementaire;
                    // Runs after all fields are set, so the load sees the updated values before
                    // the line is reselected.
                    await d1.LoadCPVAndPromoAsync(cmdeToAddOrUpdate);

                    cmdeToAddOrUpdate.Detail_Commande_Fournisseurs_Selected = d1;
                    return;
                }

                Vue_Detail_Commande_Fournisseur_List dcf = new Vue_Detail_Commande_Fournisseur_List();

                // The contract line is the parent source when present; otherwise the client line
                // is.
                if (y.Item1 != null)
                {
                    dcf.SetParent<Vue_Detail_Commande_Fournisseur_List, Detail>(y.Item1);
                }
                else dcf.SetParent<Vue_Detail_Commande_Fournisseur_List, Detail>(y.Item2);

                // Zeroed after SetParent, so whatever SetParent put in these fields is replaced on
                // the new line.
                dcf.Identifiant = 0;
                dcf.Base_Article = 0;
                dcf.Detail = 0;
                dcf.Contrat_Achat = y.Item1?.Contrat_Achat;
                dcf.Detail_Contrat_Achat = y.Item1?.Identifiant;
                dcf.Article = y.Item2.Article;
                dcf.Quantite = y.Item2.Quantite;
                dcf.Prix_Base = y.Item2?.Detail_Parent == null ? y.Item1?.Prix_Base : y.Item2?.Prix_Base;
                dcf.Prix_Unitaire = y.Item2?.Detail_Parent == null ? y.Item1?.Prix_Unitaire : y.Item2?.Prix_Base;
                dcf.Remise_CPV = y.Item1?.Remise_CPV;
                dcf.Remise_Lissage = y.Item1?.Remise_Lissage;
                dcf.Remise_Volume_Logistique = y.Item1?.Remise_Volume_Logistique;
                dcf.Promo_Pourcentage = (y.Item1?.Promo_Pourcentage).GetValueOrDefault();
                dcf.Promo = y.Item2?.Detail_Parent == null ? y.Item1?.Promo : 0;
                dcf.Commande_Client = y.Item2.Commande_Client;
                dcf.Detail_Commande_Client = y.Item2.Identifiant;
                dcf.Libelle_Complementaire = y.Item2.Libelle_Complementaire;

                Detail_Commande_FournisseurItemViewModel item = new Detail_Commande_FournisseurItemViewModel(dcf, dcf.Contrat_Achat, true, x.Key);

                item.DisableLoadArticlesEnfants = true;

                // Matches the supplier line built from this client line's parent. It is found only
                // if that parent was added earlier, so parents must be processed before their
                // children.
                if (cmdeToAddOrUpdate.Detail_Commande_Fournisseurs.Any(detail => detail.Detail_Commande_Client == y.Item2.Detail_Parent))
                {
                    item.Detail_Parent_Object = cmdeToAddOrUpdate.Detail_Commande_Fournisseurs.FirstOrDefault(detail => detail.Detail_Commande_Client == y.Item2.Detail_Parent);
                }

                // Loading must finish before CPV and promo are loaded on the new line.
                await item.WaitUntilEndOfLoadingAsync(false);
                await item.LoadCPVAndPromoAsync(cmdeToAddOrUpdate);

                await Task.Delay(25);
                try
                {
                    cmdeToAddOrUpdate.Detail_Commande_Fournisseurs.TryToAdd(item);
                }
                catch (Exception)
                {

                }

                // Selection is set even if TryToAdd threw.
                cmdeToAddOrUpdate.Detail_Commande_Fournisseurs_Selected = item;
            };
        }

        public Task UpdatePrix_Unitaire_Based_On_Forfait_Transport(bool change_object = true)
        {
            // Captured by the lambda, so once any line's contract has Forfait_Transport it stays
            // true for later callbacks.
            bool forfait_transport = false;

            // The three names form the property chain handed to the helper, with change_object
            // passed through.
            return Articles_Detail_Selected_Has_Changed_ObservableForProperty(async x =>
            {
                if (!forfait_transport)
                {
                    forfait_transport = x?.Contrat_Vente?.Forfait_Transport ?? false;
                }

                // Called on every change, whatever the transport flag holds.
                x.CalculTotal();
            }, change_object, nameof(DataGridViewViewModel<Vue_Detail_Commande_Client_List, Detail_Commande_Client>.Selected_Object), nameof(DataGridViewViewModel.MyDataGrid), nameof(DataGrid.SelectedItem));
        }

        #endregion
    }
}
