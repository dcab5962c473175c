/*
 * Saves the last selected language in the Akavache local cache under one fixed key. Reading it
 * falls back to FR_FR when no language has been stored yet.
 */
using SelvoFen.Strings.Enums;
using System;
using System.Reactive;
using SelvoFen.App.CacheStores.BaseClasses;
using Akavache;

namespace SelvoFen.App.CacheStores
{
    public class LanguageCacheStore : BaseCacheStore
    {
        const string LastLanguageKey = "/LastLanguageSelected";

        public IObservable<Unit> SetLastLanguageSelected(Language language) => LocalCache.InsertObject(LastLanguageKey, language);

        public IObservable<Language> GetLastLanguageSelected() => LocalCache.GetOrFetchObject(LastLanguageKey, async () => Language.FR_FR);
    }
}
