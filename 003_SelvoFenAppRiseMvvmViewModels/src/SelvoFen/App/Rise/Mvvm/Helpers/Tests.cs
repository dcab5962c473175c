/*
 * Runs synchronous existence and availability checks on the app's data stores. Every method starts
 * a Task.Run whose async lambda awaits a DataAccessService.Current store query and writes a
 * captured local, then blocks on Wait before returning that local. Running the awaits on a pool
 * thread keeps their continuations off the caller's synchronization context, so blocking a UI
 * thread this way does not deadlock. Address lookups are scoped to
 * ShellViewModel.Current.SelectedDepot, or to identifier 0 when none is selected. A store failure
 * surfaces from Wait as an AggregateException.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.App.Rise.Mvvm.ViewModels;
using SelvoFen.App.Services;
using SelvoFen.App.Extensions;
using System.Collections.Generic;
using SelvoFen.Strings;
using System;
using SelvoFen.Entities.Base;
using System.Threading.Tasks;
using System.Linq;

namespace SelvoFen.App.Rise.Mvvm.Helpers
{
    public static class Tests
    {
        /// <summary>
        /// True only for a non-empty code that the store resolves to an address in the selected
        /// depot.
        /// </summary>
        public static bool Adresse_DepotExist(string adresse_Depot)
        {
            bool retour = false;

            Task.Run(async () =>
            {
                if (!string.IsNullOrEmpty(adresse_Depot))
                {
                    var Adresse_Depot = await DataAccessService.Current.Adresse_DepotDataStore.GetAdresse_DepotWithFullAdresses(
                            adresse_Depot, ShellViewModel.Current.SelectedDepot?.Identifiant ?? 0);
                    if (Adresse_Depot != null)
                    {
                        retour = true;
                    }
                }
                else
                {
                    retour = false;
                }
            }).Wait();

            return retour;
        }

        /// <summary>
        /// An existing address is free when it has no palette, or when its first palette's
        /// Quantite_Restante plus qte stays within Quantite: with Quantite 100 and
        /// Quantite_Restante 60, a qte of 30 gives 90, which is true, and a qte of 50 gives 110,
        /// which is false. A null qte makes the sum null, so the comparison is false whenever a
        /// palette is present; an unknown address is false.
        /// </summary>
        public static bool Adresse_DepotLibre(string adresse_Depot, double? qte = null)
        {
            bool retour = false;

            Task.Run(async () =>
            {
                var adresse = await DataAccessService.Current.Adresse_DepotDataStore.GetAdresse_DepotWithFullAdresses(
                            adresse_Depot, ShellViewModel.Current.SelectedDepot?.Identifiant ?? 0);
                if (adresse != null)
                {
                    var palette = await DataAccessService.Current.PaletteDataStore.GetFirstPaletteWithAdresse_DepotAsync(adresse.Identifiant);
                    if (palette != null)
                    {
                        if ((palette.Quantite_Restante + qte) <= palette.Quantite)
                        {
                            retour = true;
                        }
                    }
                    else
                    {
                        retour = true;
                    }
                }
            }).Wait();

            return retour;
        }

        /// <summary>
        /// Unlike most checks here, the number reaches GetPaletteWithNumero even when it is empty;
        /// true means a palette with that number was found.
        /// </summary>
        public static bool SSCCExist(string palette)
        {
            bool retour = false;

            Task.Run(async () =>
            {
                var Palette = await DataAccessService.Current.PaletteDataStore.GetPaletteWithNumero(palette);
                if (Palette != null)
                {
                    retour = true;
                }
            }).Wait();

            return retour;
        }

        /// <summary>
        /// Returns the matching client's Identifiant, or null for an empty code or an unknown
        /// client, so callers test HasValue rather than a bool.
        /// </summary>
        public static long? Code_ClientExist(string code_client)
        {
            long? retour = null;

            Task.Run(async () =>
            {
                if (!string.IsNullOrEmpty(code_client))
                {
                    var itemClient = await DataAccessService.Current.ClientDataStore.GetWithCode(code_client);
                    if (itemClient != null)
                    {
                        retour = itemClient.Identifiant;
                    }
                }
                else
                {
                    retour = null;
                }
            }).Wait();

            return retour;
        }

        /// <summary>
        /// Several articles can share an EAN13, so every matching Identifiant is returned; the
        /// Select is lazy and is enumerated by the caller over the store's result. An empty code or
        /// a null result leaves the empty list.
        /// </summary>
        public static IEnumerable<long> EAN13Exist(string ean)
        {
            IEnumerable<long> retour = new List<long>();

            Task.Run(async () =>
            {
                if (!string.IsNullOrEmpty(ean))
                {
                    var itemArticle = await DataAccessService.Current.ArticleDataStore.GetItemsWithCode_EAN13Async(ean);
                    if (itemArticle != null)
                    {
                        retour = itemArticle.Select(x => x.Identifiant);
                    }
                }
            }).Wait();

            return retour;
        }

        /// <summary>
        /// True when some other SalarieDataStore item, one with a different Identifiant, already
        /// uses this Calendar_Id; passing the record's own identifier keeps it from clashing with
        /// itself. A null list makes ?.Any yield null, and == true turns that into false.
        /// </summary>
        public static bool Calendar_DejaUtilise(string calendarId, long identifiant)
        {
            bool retour = false;

            Task.Run(async () =>
            {
                if (!string.IsNullOrEmpty(calendarId))
                {
                    var items = await DataAccessService.Current.SalarieDataStore.GetViewItemsAsync(false);
                    if (items?.Any(x => x.Calendar_Id == calendarId && x.Identifiant != identifiant) == true)
                    {
                        retour = true;
                    }
                }
            }).Wait();

            return retour;
        }

        /// <summary>
        /// Returns the Identifiant of the supplier invoice with this internal number, or null when
        /// the number is empty or unknown.
        /// </summary>
        public static long? Numero_InterneFacture_FournisseurExist(string numero_interne)
        {
            long? retour = null;

            Task.Run(async () =>
            {
                if (!string.IsNullOrEmpty(numero_interne))
                {
                    var itemFacture = await DataAccessService.Current.Facture_FournisseurDataStore.GetWithNumero_InterneAsync(numero_interne);
                    if (itemFacture != null)
                    {
                        retour = itemFacture.Identifiant;
                    }
                }
                else
                {
                    retour = null;
                }
            }).Wait();

            return retour;
        }

        /// <summary>
        /// Does the same lookup as for invoices, on Avoir_FournisseurDataStore.
        /// </summary>
        public static long? Numero_InterneAvoir_FournisseurExist(string numero_interne)
        {
            long? retour = null;

            Task.Run(async () =>
            {
                if (!string.IsNullOrEmpty(numero_interne))
                {
                    var itemAvoir = await DataAccessService.Current.Avoir_FournisseurDataStore.GetWithNumero_InterneAsync(numero_interne);
                    if (itemAvoir != null)
                    {
                        retour = itemAvoir.Identifiant;
                    }
                }
                else
                {
                    retour = null;
                }
            }).Wait();

            return retour;
        }

        /// <summary>
        /// Looks up the supplier's own invoice number for that supplier only, and a hit counts only
        /// if Date_Facture falls in the given year; an invoice found with a date in another year
        /// gives null, as does an empty number.
        /// </summary>
        public static long? Numero_FournisseurFacture_FournisseurExist(string numero_fournisseur, long idFournisseur, int year)
        {
            long? retour = null;

            Task.Run(async () =>
            {
                if (!string.IsNullOrEmpty(numero_fournisseur))
                {
                    var itemFacture = await DataAccessService.Current.Facture_FournisseurDataStore.GetWithNumero_FournisseurAsync(numero_fournisseur, idFournisseur);
                    if (itemFacture != null)
                    {
                        if (itemFacture != null)
                        {
                            if (itemFacture.Date_Facture.Year == year)
                            {
                                retour = itemFacture.Identifiant;
                            }
                        }
                    }
                }
                else
                {
                    retour = null;
                }
            }).Wait();

            return retour;
        }

        public static long? Numero_FournisseurAvoir_FournisseurExist(string numero_fournisseur, long idFournisseur, int year)
        {
            long? retour = null;

            Task.Run(async () =>
            {
                if (!string.IsNullOrEmpty(numero_fournisseur))
                {
                    var itemAvoir = await DataAccessService.Current.Avoir_FournisseurDataStore.GetWithNumero_FournisseurAsync(numero_fournisseur, idFournisseur);
                    if (itemAvoir != null)
                    {
                        // Date_Avoir is nullable here, so an Avoir_Fournisseur without a date
                        // never matches the year and gives null.
                        if (itemAvoir?.Date_Avoir?.Year == year)
                        {
                            retour = itemAvoir.Identifiant;
                        }
                    }
                }
                else
                {
                    retour = null;
                }
            }).Wait();

            return retour;
        }

        /// <summary>
        /// Returns the Identifiant of the supplier with this code, or null for an empty or unknown
        /// code.
        /// </summary>
        public static long? Code_FournisseurExist(string code_fournisseur)
        {
            long? retour = null;

            Task.Run(async () =>
            {
                if (!string.IsNullOrEmpty(code_fournisseur))
                {
                    var itemFournisseur = await DataAccessService.Current.FournisseurDataStore.GetWithCode(code_fournisseur);
                    if (itemFournisseur != null)
                    {
                        retour = itemFournisseur.Identifiant;
                    }
                }
                else
                {
                    retour = null;
                }
            }).Wait();

            return retour;
        }
    }
}
