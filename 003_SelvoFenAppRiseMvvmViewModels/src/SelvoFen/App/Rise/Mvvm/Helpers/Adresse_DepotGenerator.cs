/*
 * Creates depot addresses for one depot and salle across every combination of allee, rayon and
 * hauteur numbers in inclusive ranges. Each number is formatted to at least two digits, and its
 * Allee, Rayon or Hauteur entity is looked up by Numero, or created, to obtain an identifier. For
 * each combination, the address list is fetched again, and a new entry is added only if none
 * already matches all five keys. Totals of created and skipped entries are shown in a flyout at
 * the end. For example, allees 1..2, rayons 1..3 and hauteur 1..1 give 6 combinations.
 */
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.Helpers
{
    public static class Adresse_DepotGenerator
    {
        /// <summary>
        /// All bounds are inclusive; if a min exceeds its max, that loop never runs and the final
        /// flyout reports 0 and 0.
        /// </summary>
        public static async Task GenerateAdresseDepot(long depot, long salle, int alleeMin, int alleeMax, int rayonMin, int rayonMax, int hauteurMin, int hauteurMax)
        {
            FlyoutService.Current.ShowFlyout("Début Génération", "La génération d'Adresse de Dépôt à démarrée, vous pouvez continuer à travailler, vous serez prévenu de la fin de la tâche.");

            int countExisting = 0;
            int countCreated = 0;

            for (int i = alleeMin; i <= alleeMax; i++)
            {
                var idAllee = await Adresse_DepotGenerator.GetOrCreateAllee(i);

                for (int j = rayonMin; j <= rayonMax; j++)
                {
                    // Rayon and hauteur identifiers are resolved again on every pass of their
                    // enclosing loops, so each lookup is repeated once per parent value.
                    var idRayon = await Adresse_DepotGenerator.GetOrCreateRayon(j);

                    for (int k = hauteurMin; k <= hauteurMax; k++)
                    {
                        var idHauteur = await Adresse_DepotGenerator.GetOrCreateHauteur(k);

                        var adresse_depot = new Adresse_Depot();
                        adresse_depot.Depot = depot;
                        adresse_depot.Salle = salle;
                        adresse_depot.Allee = idAllee;
                        adresse_depot.Rayon = idRayon;
                        adresse_depot.Hauteur = idHauteur;
                        adresse_depot.MultiPalette = true;
                        adresse_depot.Picking = true;

                        // The full address list is fetched once per combination, so the number of
                        // store reads grows with the product of the three ranges.
                        var allAdresses = await DataAccessService.Current.Adresse_DepotDataStore.GetViewItemsAsync(false);
                        if (allAdresses.Where(ad => ad.Depot == depot && ad.Salle == salle && ad.Allee == idAllee && ad.Rayon == idRayon && ad.Hauteur == idHauteur).Count() == 0)
                        {
                            var addEntityAddressDepotResult = await DataAccessService.Current.Adresse_DepotDataStore.AddEntityAsync(adresse_depot);

                            // Only a true Item1 counts as created; a false result is added to
                            // neither total.
                            if (addEntityAddressDepotResult.Item1)
                            {
                                countCreated++;
                            }
                        }
                        else
                        {
                            countExisting++;
                        }
                    }
                }
            }

            var info_Text = $"{countCreated} adresses de dépot ont été crées, {countExisting} ont été ignorée (déjà existantes)";

            FlyoutService.Current.ShowFlyout("Génération terminée", info_Text);
        }

        public static async Task<long> GetOrCreateAllee(int numero)
        {
            var allees = await DataAccessService.Current.AlleeDataStore.GetViewItemsAsync(false);
            // The comparison uses the padded string, so 5 matches a stored "05" but not "5".
            var allee = allees.Where(x => x.Numero == FormatNumero(numero)).FirstOrDefault();
            if (allee != null)
            {
                return allee.Identifiant;
            }
            else
            {
                // The entity is created with the same padded string used in the lookup, so a later
                // call with the same number finds it.
                return await Adresse_DepotGenerator.CreateAllee(FormatNumero(numero));
            }
        }

        public static async Task<long> CreateAllee(string numero)
        {
            var entity = new Allee();
            entity.Numero = numero;
            var entityResult = await DataAccessService.Current.AlleeDataStore.AddEntityAsync(entity);
            // Item2 is returned as the new identifier whether or not Item1 reports success.
            return entityResult.Item2;
        }

        public static async Task<long> GetOrCreateRayon(int numero)
        {
            var rayons = await DataAccessService.Current.RayonDataStore.GetViewItemsAsync(false);
            var rayon = rayons.Where(x => x.Numero == FormatNumero(numero)).FirstOrDefault();
            if (rayon != null)
            {
                return rayon.Identifiant;
            }
            else
            {
                return await Adresse_DepotGenerator.CreateRayon(FormatNumero(numero));
            }
        }

        public static async Task<long> CreateRayon(string numero)
        {
            var entity = new Rayon();
            entity.Numero = numero;
            var entityResult = await DataAccessService.Current.RayonDataStore.AddEntityAsync(entity);
            return entityResult.Item2;
        }

        public static async Task<long> GetOrCreateHauteur(int numero)
        {
            var hauteurs = await DataAccessService.Current.HauteurDataStore.GetViewItemsAsync(false);
            var hauteur = hauteurs.Where(x => x.Numero == FormatNumero(numero)).FirstOrDefault();
            if (hauteur != null)
            {
                return hauteur.Identifiant;
            }
            else
            {
                return await Adresse_DepotGenerator.CreateHauteur(FormatNumero(numero));
            }
        }

        public static async Task<long> CreateHauteur(string numero)
        {
            var entity = new Hauteur();
            entity.Numero = numero;
            var entityResult = await DataAccessService.Current.HauteurDataStore.AddEntityAsync(entity);
            return entityResult.Item2;
        }

        /// <summary>
        /// Only single-character results are padded: 7 gives "07", 12 stays "12", 123 stays "123",
        /// and -5 stays "-5" because it already has two characters.
        /// </summary>
        public static string FormatNumero(int numero)
        {
            var result = numero.ToString();

            if (result.Length == 1)
            {
                result = "0" + result;
            }

            return result;
        }
    }
}
