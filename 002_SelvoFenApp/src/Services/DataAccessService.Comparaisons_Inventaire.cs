/*
 * Adds to DataAccessService five read-only stores, one per kind of inventory discrepancy (lot,
 * address, quantity, pallet no longer present, new pallet). Each store is built on first use and
 * kept for the life of the service. Each store takes its entity type as both type arguments, a
 * name equal to that type's name, and a key drawn from the row's nullable PaletteId. The private
 * Lazy fields hold the construction, and the public properties hand out the single built store.
 */
using System;
using SelvoFen.App.DataStores;
using SelvoFen.Entities_Views;

namespace SelvoFen.App.Services
{
    /// <summary>
    /// Read-only stores of the inventory discrepancies (rows keyed by their pallet), as the
    /// inventory form reads them all.
    /// </summary>
    public partial class DataAccessService
    {
        /// <summary>
        /// A Lazy given only a factory is thread-safe by default, so the store is built once even
        /// if two threads read the property for the first time together. The key selector turns a
        /// missing PaletteId into 0, so every row without a pallet maps to the same key 0, while a
        /// row with PaletteId 42 gets key 42.
        /// </summary>
        private readonly Lazy<BaseDataStoreCloudOnlyRead<Comparaison_Inventaire_ErrorLot, Comparaison_Inventaire_ErrorLot>> Comparaison_Inventaire_ErrorLotDataStoreInstance = new(() => new BaseDataStoreCloudOnlyRead<Comparaison_Inventaire_ErrorLot, Comparaison_Inventaire_ErrorLot>("Comparaison_Inventaire_ErrorLot", x => x.PaletteId ?? 0));
        private readonly Lazy<BaseDataStoreCloudOnlyRead<Comparaison_Inventaire_ErrorAdresse, Comparaison_Inventaire_ErrorAdresse>> Comparaison_Inventaire_ErrorAdresseDataStoreInstance = new(() => new BaseDataStoreCloudOnlyRead<Comparaison_Inventaire_ErrorAdresse, Comparaison_Inventaire_ErrorAdresse>("Comparaison_Inventaire_ErrorAdresse", x => x.PaletteId ?? 0));
        private readonly Lazy<BaseDataStoreCloudOnlyRead<Comparaison_Inventaire_ErrorQuantite, Comparaison_Inventaire_ErrorQuantite>> Comparaison_Inventaire_ErrorQuantiteDataStoreInstance = new(() => new BaseDataStoreCloudOnlyRead<Comparaison_Inventaire_ErrorQuantite, Comparaison_Inventaire_ErrorQuantite>("Comparaison_Inventaire_ErrorQuantite", x => x.PaletteId ?? 0));
        private readonly Lazy<BaseDataStoreCloudOnlyRead<Comparaison_Inventaire_ErrorPalettePlusExistante, Comparaison_Inventaire_ErrorPalettePlusExistante>> Comparaison_Inventaire_ErrorPalettePlusExistanteDataStoreInstance = new(() => new BaseDataStoreCloudOnlyRead<Comparaison_Inventaire_ErrorPalettePlusExistante, Comparaison_Inventaire_ErrorPalettePlusExistante>("Comparaison_Inventaire_ErrorPalettePlusExistante", x => x.PaletteId ?? 0));
        private readonly Lazy<BaseDataStoreCloudOnlyRead<Comparaison_Inventaire_ErrorNouvellePalette, Comparaison_Inventaire_ErrorNouvellePalette>> Comparaison_Inventaire_ErrorNouvellePaletteDataStoreInstance = new(() => new BaseDataStoreCloudOnlyRead<Comparaison_Inventaire_ErrorNouvellePalette, Comparaison_Inventaire_ErrorNouvellePalette>("Comparaison_Inventaire_ErrorNouvellePalette", x => x.PaletteId ?? 0));

        /// <summary>
        /// Reading one of these properties builds its store on the first call only. The other four
        /// stay unbuilt until their own property is read.
        /// </summary>
        public BaseDataStoreCloudOnlyRead<Comparaison_Inventaire_ErrorLot, Comparaison_Inventaire_ErrorLot> Comparaison_Inventaire_ErrorLotDataStore => Comparaison_Inventaire_ErrorLotDataStoreInstance.Value;
        public BaseDataStoreCloudOnlyRead<Comparaison_Inventaire_ErrorAdresse, Comparaison_Inventaire_ErrorAdresse> Comparaison_Inventaire_ErrorAdresseDataStore => Comparaison_Inventaire_ErrorAdresseDataStoreInstance.Value;
        public BaseDataStoreCloudOnlyRead<Comparaison_Inventaire_ErrorQuantite, Comparaison_Inventaire_ErrorQuantite> Comparaison_Inventaire_ErrorQuantiteDataStore => Comparaison_Inventaire_ErrorQuantiteDataStoreInstance.Value;
        public BaseDataStoreCloudOnlyRead<Comparaison_Inventaire_ErrorPalettePlusExistante, Comparaison_Inventaire_ErrorPalettePlusExistante> Comparaison_Inventaire_ErrorPalettePlusExistanteDataStore => Comparaison_Inventaire_ErrorPalettePlusExistanteDataStoreInstance.Value;
        public BaseDataStoreCloudOnlyRead<Comparaison_Inventaire_ErrorNouvellePalette, Comparaison_Inventaire_ErrorNouvellePalette> Comparaison_Inventaire_ErrorNouvellePaletteDataStore => Comparaison_Inventaire_ErrorNouvellePaletteDataStoreInstance.Value;
    }
}
