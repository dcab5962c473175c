// Stand-in for Telerik UI for WPF: the persistence framework. PersistenceManager saves an
// object's custom properties (given by the ICustomPropertyProvider registered for its type) to
// a JSON stream and restores them from it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Text.Json.Serialization;
using Telerik.Windows.Persistence.Services;

namespace Telerik.Windows.Persistence
{
    public class PersistenceManager
    {
        private static readonly JsonSerializerOptions Options = new JsonSerializerOptions
        {
            NumberHandling = JsonNumberHandling.AllowNamedFloatingPointLiterals,
        };

        /// <summary>Writes the object's custom properties; an object with no provider gives an empty list.</summary>
        public Stream Save(object obj)
        {
            var entries = new List<Entry>();
            var provider = ServiceProvider.GetCustomPropertyProvider(obj?.GetType());
            if (provider != null)
            {
                foreach (var info in provider.GetCustomProperties())
                {
                    var value = provider.ProvideValue(info, obj);
                    entries.Add(new Entry
                    {
                        Name = info.Name,
                        Type = value?.GetType().AssemblyQualifiedName,
                        Value = value == null ? null : JsonSerializer.Serialize(value, value.GetType(), Options),
                    });
                }
            }
            var stream = new MemoryStream();
            JsonSerializer.Serialize(stream, entries, Options);
            stream.Position = 0;
            return stream;
        }

        /// <summary>Gives each saved custom property back to the provider registered for the object's type.</summary>
        public void Load(object obj, Stream stream)
        {
            var provider = ServiceProvider.GetCustomPropertyProvider(obj?.GetType());
            if (provider == null)
                return;
            var entries = JsonSerializer.Deserialize<List<Entry>>(stream, Options) ?? new List<Entry>();
            provider.InitializeObject(obj);
            foreach (var info in provider.GetCustomProperties())
            {
                var entry = entries.Find(x => x.Name == info.Name);
                if (entry == null)
                    continue;
                var type = entry.Type == null ? null : Type.GetType(entry.Type);
                var value = type == null ? null : JsonSerializer.Deserialize(entry.Value, type, Options);
                provider.RestoreValue(info, obj, value);
            }
        }

        private class Entry
        {
            public string Name { get; set; }

            public string Type { get; set; }

            public string Value { get; set; }
        }
    }
}

namespace Telerik.Windows.Persistence.Services
{
    /// <summary>Saves and restores properties of an object that are not plain values (e.g. a grid's columns).</summary>
    public interface ICustomPropertyProvider
    {
        CustomPropertyInfo[] GetCustomProperties();

        void InitializeObject(object context);

        object ProvideValue(CustomPropertyInfo customPropertyInfo, object context);

        void RestoreValue(CustomPropertyInfo customPropertyInfo, object context, object value);
    }

    public class CustomPropertyInfo
    {
        public CustomPropertyInfo(string name, Type propertyType)
        {
            Name = name;
            PropertyType = propertyType;
        }

        public string Name { get; private set; }

        public Type PropertyType { get; private set; }
    }

    /// <summary>The persistence providers, registered per object type.</summary>
    public static class ServiceProvider
    {
        private static readonly Dictionary<Type, ICustomPropertyProvider> Providers = new Dictionary<Type, ICustomPropertyProvider>();

        public static void RegisterPersistenceProvider<T>(Type type, T provider)
        {
            if (provider is ICustomPropertyProvider custom)
                Providers[type] = custom;
        }

        /// <summary>The provider of the type or of its nearest base type that has one.</summary>
        internal static ICustomPropertyProvider GetCustomPropertyProvider(Type type)
        {
            for (var t = type; t != null; t = t.BaseType)
                if (Providers.TryGetValue(t, out var provider))
                    return provider;
            return null;
        }
    }
}
