/*
 * Chooses one enterprise address from a sequence and copies it into an address edit view model. If
 * there is more than one address, the user is shown a choice box listing each address's full text
 * keyed by its Identifiant. With zero or one address, FirstOrDefault yields null or the single
 * entry without any prompt. When an address is chosen and a field is given, the edit model is
 * awaited before its fields are set, and the country is matched by identifier. The chosen address,
 * or null, is returned.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Entities_Lists;
using SelvoFen.Strings;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.Helpers
{
    public static class AdresseEntrepriseImport
    {
        public static async Task<Vue_Adresse_Entreprise_List> Import(IEnumerable<Vue_Adresse_Entreprise_List> adresses, VerificationField<AdresseEditItemViewModel> verificationFieldAdresse, string completeMessage)
        {
            Vue_Adresse_Entreprise_List adresseToPut = null;
            // Count() enumerates the sequence, and the Where/FirstOrDefault calls below enumerate
            // it again.
            if (adresses.Count() > 1)
            {
                var infoMessageBoxContent = "Merci de sélectionner une adresse " + completeMessage;

                var adresseChoices = new List<Tuple<long, string>>();
                foreach (var adresse in adresses)
                {
                    adresseChoices.Add(new Tuple<long, string>(adresse.Identifiant, adresse.MappedInformation_Full_Adresse));
                }

                // The tuple's Item2 is compared with Identifiant below, so each choice is keyed by
                // the address identifier rather than by its position in the list.
                var showMessageBoxWhithChoices_order = MessageBoxService.Current.ShowMessageBoxWhithChoices(infoMessageBoxContent, adresseChoices);

                if (showMessageBoxWhithChoices_order.Item1)
                {
                    // If Item1 is false or no identifier matches, adresseToPut stays null, nothing
                    // is written and null is returned.
                    adresseToPut = adresses.FirstOrDefault(adr => adr.Identifiant == showMessageBoxWhithChoices_order.Item2);
                }
            }
            else
            {
                adresseToPut = adresses.FirstOrDefault();
            }

            if (adresseToPut != null && verificationFieldAdresse != null)
            {
                // None of the field assignments run until this await completes.
                await verificationFieldAdresse.Value.WaitUntilEndOfLoadingAsync(true);

                verificationFieldAdresse.Value.Adresse1.Value = adresseToPut.Adresse1;
                verificationFieldAdresse.Value.Adresse2.Value = adresseToPut.Adresse2;
                verificationFieldAdresse.Value.Adresse3.Value = adresseToPut.Adresse3;
                verificationFieldAdresse.Value.Code_Postal.Value = adresseToPut.Code_Postal;
                verificationFieldAdresse.Value.Ville.Value = adresseToPut.Ville;

                // Pays is looked up by identifier in List_Pays rather than copied; a null list or
                // no match sets it to null.
                verificationFieldAdresse.Value.Pays.Value = verificationFieldAdresse.Value.List_Pays?.Where(p => p.Identifiant == adresseToPut.Pays).FirstOrDefault();
            }

            return adresseToPut;
        }
    }
}
