/*
 * Keeps the fields of an Entreprise edit form consistent as the user changes them, and supplies
 * the validation functions for those fields. Each change handler receives the new value and
 * updates dependent fields, for example flags that exclude each other, activation dates, default
 * delays and the payer account that follows the client code. Each validator returns a (result,
 * message) pair built from the Verifications helpers. Client and supplier checks are passed to
 * VerificationForClient or VerificationForFournisseur, while some checks read other fields'
 * current values instead of their argument.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class EntrepriseEditItemViewModel : Base.ObservableEditItemViewModel<Entreprise>
    {

        #region Gestion des changements de propriété

        async void OnClientCodeChanged(string x)
        {
            // When editing and the code has moved away from the initial one, this loads the
            // clients whose payer account is the initial code; a null initial code is queried as
            // an empty string, and a null result becomes an empty list.
            if (IsEditing && x != Client_Code_Initial)
                listClient_toUpdateComptePayeur = (await Services.DataAccessService.Current.ClientDataStore.GetClientsOfComptePayeurAsync(Client_Code_Initial ?? string.Empty))?.ToList() ?? new List<Vue_Client_List>();

            // The payer account follows the new code only if it still equalled the initial code,
            // or if the initial code was empty. Example: with initial "C001", payer "C001" and new
            // code "C002", the payer becomes "C002", while a payer of "C050" is kept.
            if (Client_Compte_Payeur?.Value == Client_Code_Initial || Client_Code_Initial == string.Empty)
                Client_Compte_Payeur.Value = x;

            // Once the code differs from the initial one, the initial code is taken out of the
            // payer choices.
            if (Client_Code_Initial != Client_Code.Value)
                Client_List_Compte_Payeur.Remove(Client_List_Compte_Payeur.FirstOrDefault(c => c == Client_Code_Initial));
        }
        async void OnClientComptePayeurChanged(string x)
        {
            // Looks up the client carrying the chosen payer code. When one is found, its credit
            // insurance value is copied; otherwise the current value is kept.
            var currentItem = await Services.DataAccessService.Current.ClientDataStore.GetWithCode(x);

            if (currentItem != null)
                Client_Assurance_Credit.Value = currentItem?.Assurance_Credit;
        }
        async void OnClientSalarieRepresentantChanged(Vue_Salarie_List x)
        {
            // Only a change away from an already set representative asks for a date. The first
            // assignment and clearing to null pass without a prompt.
            if (x != null && Client_Salarie_Representant_Init != null && x != Client_Salarie_Representant_Init)
            {
                var retour = Services.MessageBoxService.Current.ShowMessageBoxAndWaitForEntry_Date("Merci de préciser la date effective du changement de représentant.", true);
                // On confirmation the entered date is kept as the switch date. On cancel the
                // selection goes back to the initial representative, which the condition above
                // excludes, so no date is asked for it.
                if (retour.Item1 == true)
                    Date_Bascule_Commercial = retour.Item2;
                else
                    Client_Salarie_Representant.Value = Client_List_Salarie_Representant.FirstOrDefault(s => s == Client_Salarie_Representant_Init);
            }
        }
        async void OnClientSecteurChanged(Vue_Secteur_List x)
        {
            // An RHD sector turns IsRepable on; choosing another sector later does not turn it
            // off.
            if (x?.IsRHD == true)
            {
                Client_IsRepable.Value = true;
            }
        }
        async void OnClientGenererTarifChanged(bool x)
        {
            // Tariff generation and central tariff generation exclude each other: turning either
            // on clears the other, and turning one off changes nothing.
            if (x == true)
                Client_Generer_Tarif_Centrale.Value = false;
        }
        async void OnClientGenererTarifCentraleChanged(bool x)
        {
            if (x == true)
                Client_Generer_Tarif.Value = false;
        }
        async void OnEdiBlChanged(bool x)
        {
            // The activation date follows the flag: today when enabled, null when disabled.
            // Re-enabling replaces any earlier date with today, which satisfies ValidateEdiBlDate.
            if (x)
                EDI_BL_Date.Value = DateTime.Today;
            else
                EDI_BL_Date.Value = null;
        }
        async void OnEdiFactureChanged(bool x)
        {
            // The invoice EDI date follows the same rule and matches ValidateEdiFactureDate.
            if (x)
                EDI_Facture_Date.Value = DateTime.Today;
            else
                EDI_Facture_Date.Value = null;
        }
        async void OnForcerDepartChanged(bool x)
        {
            // Forcing departure sets Client_Depart and clears all eight Franco flags. Unforcing
            // restores none of them.
            if (x == true)
            {
                Client_Depart.Value = true;
                Client_Franco1.Value = false;
                Client_Franco2.Value = false;
                Client_Franco5.Value = false;
                Client_Franco8.Value = false;
                Client_Franco10.Value = false;
                Client_Franco13.Value = false;
                Client_Franco15.Value = false;
                Client_Franco21.Value = false;
            }
        }
        async void OnFournisseurDelaiLongChanged(bool x)
        {
            // A long delay sets 60 days of delivery, otherwise 2. Each toggle overwrites any value
            // typed by hand.
            if (x == true)
                Fournisseur_Nb_Jrs_Livraison.Value = 60;
            else
                Fournisseur_Nb_Jrs_Livraison.Value = 2;
        }
        async void OnClientDirectDelaiChanged(Tuple<int?, string> x)
        {
            // Item1 of the chosen pair becomes the delay in hours. A null pair or a null Item1
            // falls back to 48.
            Client_Direct_Delai_Livraison_En_Heures.Value = x?.Item1 ?? 48;
        }
        async void OnClientDepotDelaiChanged(Tuple<int?, string> x)
        {
            Client_Depot_Delai_Livraison_En_Heures.Value = x?.Item1 ?? 48;
        }
        #endregion

        #region Gestion des validations

        Tuple<bool, string> ValidateSiren(string x)
        {
            // Prospects skip the check. The test reads SIREN.Value, not the argument, so a null
            // SIREN counts as empty.
            if (Client_Prospect.Value)
                return new Tuple<bool, string>(Verifications.OK, string.Empty);

            if ((SIREN.Value ?? string.Empty) == string.Empty)
                return new Tuple<bool, string>(Verifications.KO, "Merci de saisir un SIREN");

            return new Tuple<bool, string>(Verifications.OK, string.Empty);
        }
        Tuple<bool, string> ValidateFactureMail(string x)
        {
            // The mail checks run only when invoice by mail is on; a null flag counts as off.
            if (Is_Facture_Mail?.Value != true)
                return new Tuple<bool, string>(Verifications.OK, string.Empty);
            else
                return (Verifications.AndIsMail(Verifications.OrMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 255), x));
        }
        Tuple<bool, string> ValidateMail(string x)
        {
            // For non-prestataires the chain checks, from the inside out: not empty or whitespace,
            // mail format, then at most 255 characters. Prestataires always pass.
            return !IsPrestataire.Value ? (Verifications.AndMaxSize(Verifications.AndIsMail(Verifications.String.NotEmptyOrWhitespace(x), x), x, 255)) : new Tuple<bool, string>(Verifications.OK, string.Empty);
        }
        Tuple<bool, string> ValidateArchiveRaison(string x)
        {
            // The reason is required only while the record is archived; null and "" both fail
            // then.
            if (Archive?.Value == true)
                if (string.IsNullOrEmpty(x))
                    return new Tuple<bool, string>(Verifications.KO, "Merci de spécifier la raison de l'archivage.");
                else
                    return new Tuple<bool, string>(Verifications.OK, string.Empty);
            else
                return new Tuple<bool, string>(Verifications.OK, string.Empty);
        }
        Tuple<bool, string> ValidateEdiBlDate(DateTime? x)
        {
            if (EDI_BL?.Value == true)
            {
                // The check reads EDI_BL_Date.Value rather than its argument x.
                if (EDI_BL_Date.Value == null)
                    return new Tuple<bool, string>(Verifications.KO, "Merci de spécifier une date d'activation EDI BL.");
                else
                    return new Tuple<bool, string>(Verifications.OK, string.Empty);
            }
            else
                return new Tuple<bool, string>(Verifications.OK, string.Empty);
        }
        Tuple<bool, string> ValidateEdiFactureDate(DateTime? x)
        {
            if (EDI_Facture?.Value == true)
            {
                if (EDI_Facture_Date.Value == null)
                    return new Tuple<bool, string>(Verifications.KO, "Merci de spécifier une date d'activation EDI Facture.");
                else
                    return new Tuple<bool, string>(Verifications.OK, string.Empty);
            }
            else
                return new Tuple<bool, string>(Verifications.OK, string.Empty);
        }
        Tuple<bool, string> ValidateClientBool(bool x)
        {
            return VerificationForClient(delegate { return Verifications.Object.NotNull(x); });
        }
        Tuple<bool, string> ValidateClientCode(string x)
        {
            return VerificationForClient(delegate 
            { 
                // Chain from the inside out: not empty, at most 10 characters, starting with "C",
                // not existing as a client code given the current Identifiant, then alphanumeric.
                return Verifications.AndIsAlphaNumString(Verifications.AndNotExistCodeClient(Verifications.AndStartWith(Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 10), x, "C", "", ""), x, Identifiant.Value), x); 
            });
        }
        Tuple<bool, string> ValidateClientSalarieProspect(Vue_Salarie_List x)
        {
            return VerificationForClient(delegate 
            {
                // A salarié is required only for prospects; a null prospect flag counts as not a
                // prospect.
                if (Client_Prospect?.Value != true)
                    return new Tuple<bool, string>(Verifications.OK, string.Empty);

                return Verifications.Object.NotNull(x);
            });
        }
        Tuple<bool, string> ValidateClientSalarie(Vue_Salarie_List x)
        {
            return VerificationForClient(delegate { return Verifications.Object.NotNull(x); });
        }
        Tuple<bool, string> ValidateSecteur(Vue_Secteur_List x)
        {
            // Unlike the client checks around it, this one tests IsClient directly: a sector is
            // required only for clients.
            return IsClient.Value ? Verifications.Object.NotNull(x) : new Tuple<bool, string>(Verifications.OK, string.Empty);
        }
        Tuple<bool, string> ValidateClientComptePayeur(string x)
        {
            // The payer must be non-empty and in Client_List_Compte_Payeur, or equal to the
            // record's own client code. This lets a client be its own payer even when its code is
            // not in the list.
            return VerificationForClient(delegate { return Verifications.OrEqual(Verifications.AndContainedIN(Verifications.String.NotEmptyOrWhitespace(x), x, Client_List_Compte_Payeur), x, Client_Code.Value); });
        }
        Tuple<bool, string> ValidateClientDepClientForce(string x)
        {
            // The field is optional: it is checked only when non-empty, and then it must be one of
            // the listed labels.
            if ((Client_Dep_Client_Force?.Value ?? string.Empty) != string.Empty)
            {
                if (!Client_List_Dep_Client_Force.Contains(Client_Dep_Client_Force.Value))
                    return new Tuple<bool, string>(Verifications.KO, "Merci de chosir un libelle dans la liste.");
                else
                    return new Tuple<bool, string>(Verifications.OK, string.Empty);
            }
            else
                return new Tuple<bool, string>(Verifications.OK, string.Empty);
        }
        Tuple<bool, string> ValidateClientTypeClient(Vue_Type_Client_List x)
        {
            return VerificationForClient(delegate { return Verifications.Object.NotNull(x); });
        }
        Tuple<bool, string> ValidateClientDate(DateTime? x)
        {
            return VerificationForClient(delegate { return Verifications.DateTimePicker.NotEmpty(x); });
        }
        Tuple<bool, string> ValidateClientTauxTva(string x)
        {
            // The argument is ignored. The check works on the current rate and invoice comment
            // through CheckCommentaireExonerationTva.
            return VerificationForClient(CheckCommentaireExonerationTva);
        }
        Tuple<bool, string> CheckCommentaireExonerationTva()
        {
            // A null rate or a Valeur of 0 counts as untaxed, and the invoice comment must then
            // contain "Exonération de TVA" (case-sensitive). Example: rate 0 with comment "Client
            // export" gives KO.
            if ((Client_Taux_TVA.Value?.Valeur ?? 0) == 0)
                if (Client_Commentaire_Facture.Value?.Contains("Exonération de TVA") != true)
                    return new Tuple<bool, string>(Verifications.KO, "Merci de spécifier un commentaire sur Facture car client sans TVA.");
                else
                    return new Tuple<bool, string>(Verifications.OK, string.Empty);
            else
                return new Tuple<bool, string>(Verifications.OK, string.Empty);
        }
        Tuple<bool, string> ValidateFournisseurCode(string x, Entreprise item)
        {
            return VerificationForFournisseur(delegate 
            { 
                // At most 8 characters. "F" is passed as a prefix, plus "T" for a transporteur and
                // "L" for a laboratoire (empty otherwise). The existing-code check receives the
                // item's Identifiant, or 0 when the item is null.
                return Verifications.AndIsAlphaNumString(Verifications.AndNotExistCodeFournisseur(Verifications.AndStartWith(Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 8), x, "F", IsTransporteur.Value ? "T" : string.Empty, IsLaboratoire.Value ? "L" : string.Empty), x, item?.Identifiant ?? 0), x); 
            });
        }
        Tuple<bool, string> ValidateFournisseurBool(bool? x)
        {
            return VerificationForFournisseur(delegate { return Verifications.Object.NotNull(x); });
        }
        Tuple<bool, string> ValidateFournisseurLibelleComptePayeur(string x)
        {
            // Only the non-empty and 45-character checks run inside VerificationForFournisseur.
            // The list membership and the equality with the supplier code are applied to its
            // result outside it.
            return Verifications.OrEqual(Verifications.AndContainedIN(VerificationForFournisseur(delegate { return Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 45); }), x, Fournisseur_List_Compte_Payeur), x, Fournisseur_Code.Value);
        }
        Tuple<bool, string> ValidateFournisseurEntier(int x)
        {
            return VerificationForFournisseur(delegate { return Verifications.Int.NotEmpty(x); });
        }
        Tuple<bool, string> ValidateFournisseurComptePayeur(string x)
        {
            // Same rule as the client payer: the value must be in the supplier payer list or equal
            // the record's own supplier code.
            return VerificationForFournisseur(delegate { return Verifications.OrEqual(Verifications.AndContainedIN(Verifications.String.NotEmptyOrWhitespace(x), x, Fournisseur_List_Compte_Payeur), x, Fournisseur_Code.Value); });
        }
        Tuple<bool, string> ValidateFournisseurSecteur(Vue_Secteur_List x)
        {
            return VerificationForFournisseur(delegate { return Verifications.Object.NotNull(x); });
        }
        Tuple<bool, string> ValidateFournisseurDelai(int x)
        {
            return VerificationForFournisseur(delegate { return Verifications.Int.NotEmpty(x); });
        }
        #endregion
    }
}
