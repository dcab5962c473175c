/*
 * Partial view-model methods that answer yes/no and aggregate questions about an order being
 * edited, mostly LINQ tests over its detail lines or over lists the caller passes in. One async
 * method asks the data store whether the client reference is already in use and writes the result
 * into a warning string. A private helper turns a transport quantity and summed capacity slices
 * into a unit count, and its result depends on the chosen transport unit. Apart from the reads of
 * Client, Identifiant and Detail_Commande_Clients, the methods share no state and can be called in
 * any order.
 */
using System.Linq;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class Commande_ClientEditItemViewModel : SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base.BaseCommandeEditItemViewModel<SelvoFen.Entities.Commande_Client>
    {
        private async void CheckAlerteRefClient(string x)
        {
            // The data store is queried only when the reference is non-empty and a client with a
            // non-zero Identifiant is selected. Otherwise the warning is cleared without any call.
            // The check passes the client id, the reference and this order's own Identifiant.
            if (x != null && x != string.Empty && this.Client.Value != null && this.Client.Value.Identifiant != 0)
            {
                if (await SelvoFen.App.Services.DataAccessService.Current.Commande_ClientDataStore.TestDoublonRefClientAsync(this.Client.Value?.Identifiant ?? 0, x ?? string.Empty, this.Identifiant.Value))
                {
                    this.AlerteRefClient = "!! Ref. Cmde Client déjà utilisée !!";
                }
                else
                {
                    this.AlerteRefClient = string.Empty;
                }
            }
            else
            {
                this.AlerteRefClient = string.Empty;
            }
        }
        public System.DateTime GetMaxDate_Selected_ContratVente()
        {
            // Selected items with no date count as today, and if nothing is selected the result is
            // today. For example, one selected item dated in the past plus one with a null date
            // gives today.
            return this.Element_Available_Selected_ContratVente.Where(d => d.Selected).Select(d => d.dateTimeSelection ?? System.DateTime.Today).DefaultIfEmpty(System.DateTime.Today).Max();
        }
        public System.DateTime GetMaxDate_Selected_Article()
        {
            return this.Element_Available_Selected_Article.Where(d => d.Selected).Select(d => d.dateTimeSelection ?? System.DateTime.Today).DefaultIfEmpty(System.DateTime.Today).Max();
        }
        public bool Get_Exist_Adresse_Entreprise_Default_Livraison(System.Collections.Generic.List<SelvoFen.Entities_Lists.Vue_Adresse_Entreprise_List> _elementsAvailable)
        {
            return _elementsAvailable.Any(addresse => addresse.MappedInformation_Default_For_Livraison);
        }
        public bool Get_Exist_Adresse_Entreprise_Default_Facture(System.Collections.Generic.List<SelvoFen.Entities_Lists.Vue_Adresse_Entreprise_List> _elementsAvailable)
        {
            return _elementsAvailable.Any(y => y.MappedInformation_Default_For_Facture);
        }
        public bool Get_Facture_En_Retard(System.Collections.Generic.List<SelvoFen.Entities_Lists.Vue_Facture_Client_List> _elementsEncours)
        {
            // Counts invoices 10 to 19 days late with no ongoing dispute. Invoices 20 or more days
            // late belong to Get_Facture_En_Recouvrement instead.
            return _elementsEncours.Any(fac => fac.Nb_Jours_Retard_Paiement >= 10 && fac.Nb_Jours_Retard_Paiement < 20 && !fac.MappedInformation_Litige_En_Cours);
        }
        public bool Get_Facture_En_Recouvrement(System.Collections.Generic.List<SelvoFen.Entities_Lists.Vue_Facture_Client_List> _elementsEncours)
        {
            return _elementsEncours.Any(fac => fac.Nb_Jours_Retard_Paiement >= 20 && !fac.MappedInformation_Litige_En_Cours);
        }
        public double? GetMontant_HT_Factures_En_Retard(System.Collections.Generic.List<SelvoFen.Entities_Lists.Vue_Facture_Client_List> _elementsEncours)
        {
            // Sums Total over every invoice passed in, without filtering on lateness.
            return _elementsEncours.Sum(f => f.Total);
        }
        public double GetJours_Retard_Max(System.Collections.Generic.List<SelvoFen.Entities_Lists.Vue_Facture_Client_List> _elementsEncours)
        {
            // The selector result is non-nullable, so Max throws InvalidOperationException on an
            // empty list.
            return _elementsEncours.Max(f => f.Nb_Jours_Retard_Paiement);
        }
        public bool Get_Exist_Any_Detail_With_Article()
        {
            return this.Detail_Commande_Clients.Any(dc => dc.Article_Selected != null);
        }
        public bool Get_NotExist_Any_Detail_Invalid()
        {
            // The lines are copied into a new list first, so the test runs against that copy.
            System.Collections.Generic.List<SelvoFen.App.Rise.Mvvm.ViewModels.Items.Detail_Commande_ClientItemViewModel> currentList = new System.Collections.Generic.List<SelvoFen.App.Rise.Mvvm.ViewModels.Items.Detail_Commande_ClientItemViewModel>(this.Detail_Commande_Clients);
            return currentList.Any(x => x.IsValidDetail != null && x.IsValidDetail?.Item1 == false);
        }
        public bool Get_Exist_Any_Detail_With_Quantity_Equal_0()
        {
            return this.Detail_Commande_Clients.Any(x => x.Prix_Unitaire.GetValueOrDefault() == 0);
        }
        public bool Get_Exist_Any_Detail_With_Quantity_Invalid()
        {
            return this.Detail_Commande_Clients.Any(x => x.Prix_Unitaire < 0);
        }
        public bool Get_Exist_Any_Detail_With_Prix_Equal_0()
        {
            return this.Detail_Commande_Clients.Any(x => x.Quantite.GetValueOrDefault() == 0);
        }
        public bool Get_Exist_Any_Detail_With_Depot_Preparation(System.Collections.Generic.List<SelvoFen.App.Rise.Mvvm.ViewModels.Items.Detail_Commande_ClientItemViewModel> localList)
        {
            // Only top-level lines count, meaning those with neither a parent id nor a parent
            // object. A null Article_Selected makes the comparison null, which is not false, so
            // such lines are excluded.
            return localList.Any(x => x.Detail_Parent == null && x.Detail_Parent_Object == null && x.Article_Selected?.IsNotMarchandise == false);
        }
        public bool Get_Exist_Detail_With_Contrat_Vente()
        {
            return this.Detail_Commande_Clients.Any(x => x.Detail_Contrat_Vente != null);
        }
        public bool Get_NotExist_Any_Detail_No_Updated(bool IsSendFromOutlook)
        {
            // Matches unsaved lines (Identifiant 0) that carry a non-zero article.
            return this.Detail_Commande_Clients.Any(x => x.Identifiant == 0 && x.Article.GetValueOrDefault() != 0);
        }
        public bool Get_NotExist_Any_Detail_No_Updated(System.Collections.Generic.List<SelvoFen.Entities_Lists.Vue_Detail_Commande_Client_List> _elementAvailable, bool IsSendFromOutlook)
        {
            // Matches saved lines. The article comes from AssociatedItem when present and
            // otherwise from the line's own Article.
            return this.Detail_Commande_Clients.Any(x => x.Identifiant != 0 && (x.AssociatedItem?.Article ?? x.Article ?? 0) != 0);
        }
        public bool Get_Exist_Any_Detail_Need_ArticleFDP()
        {
            return this.Detail_Commande_Clients.Any(x => x.Identifiant != 0);
        }
        public bool Get_Exist_Any_Detail_With_ArticleFDP()
        {
            // A line with no selected article counts as not a transport line.
            return this.Detail_Commande_Clients.Any(x => x.Article_Selected?.Is_Transport ?? false);
        }
        private int Calcule_Nb_UniteTransport(double? valeur, System.Collections.Generic.List<SelvoFen.Entities_Lists.Vue_Tranche_List> _elementAvailable, SelvoFen.App.Services.Objects.Choix_Unite_Transport uniteToUse)
        {
            switch (uniteToUse)
            {
                case SelvoFen.App.Services.Objects.Choix_Unite_Transport.KM:
                case SelvoFen.App.Services.Objects.Choix_Unite_Transport.KG:
                case SelvoFen.App.Services.Objects.Choix_Unite_Transport.CA:
                case SelvoFen.App.Services.Objects.Choix_Unite_Transport.M3:
                case SelvoFen.App.Services.Objects.Choix_Unite_Transport.Heure:
                    // For these units the result is just the summed slice counts. Enumerable.Sum
                    // over nullable values returns 0 for an empty list.
                    return _elementAvailable.Sum(y => y.Nb_UT) ?? 1;

                case SelvoFen.App.Services.Objects.Choix_Unite_Transport.Tonne:
                    double? capacite_Transport_Transporteur_Tonne = _elementAvailable.Sum(t => t.Nb_UT);
                    // A zero total, which includes an empty list, falls back to 1 unit.
                    if (capacite_Transport_Transporteur_Tonne != 0 && capacite_Transport_Transporteur_Tonne != null)
                    {
                        // Example: 25 divided by a capacity of 10 is 2.5, which rounds up to 3
                        // before being passed to Get_Min_Sup. If that call returns null, the
                        // result becomes 0.
                        return SelvoFen.App.Services.Objects.Base.AlgorithmNumberUtility.Get_Min_Sup((int)System.Math.Ceiling((valeur ?? 0) / (capacite_Transport_Transporteur_Tonne ?? 0))).GetValueOrDefault();
                    }
                    else
                    {
                        return 1;
                    }

                case SelvoFen.App.Services.Objects.Choix_Unite_Transport.UC:
                    double? capacite_Transport_Transporteur_UC = _elementAvailable.Sum(y => y.Nb_UT);
                    if (capacite_Transport_Transporteur_UC != 0 && capacite_Transport_Transporteur_UC != null)
                    {
                        // UC mode divides the units by the summed capacity, rounding up: 20 / 3 =
                        // 6.67 gives 7 units.
                        return (int)System.Math.Ceiling((valeur ?? 0) / (capacite_Transport_Transporteur_UC ?? 0));
                    }
                    else
                    {
                        return 1;
                    }
            }

            // Any transport unit not listed above yields 0.
            return 0;
        }
        private bool Is_Existing_Detail_Need_DetailTransport()
        {
            // Compares against a fixed article code string. For both this method and the next, an
            // empty detail list returns false.
            return this.Detail_Commande_Clients.Any(d => d.Code_Article == "990000");
        }
        private bool Is_Existing_Detail_With_DetailTransport()
        {
            // Returns true if at least one line has a different code, so a list holding only that
            // code returns false.
            return this.Detail_Commande_Clients.Any(d => d.Code_Article != "990000");
        }
    }
}
