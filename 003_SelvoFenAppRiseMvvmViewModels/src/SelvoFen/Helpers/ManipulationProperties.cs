using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace SelvoFen.Helpers
{
    /// <summary>
    /// Copies, compares and clears objects property by property, matching properties by name.
    /// </summary>
    public static class ManipulationProperties
    {
        /// <summary>
        /// Copies onto target every readable property of source that target has under the same
        /// name, is writable and can hold the value; names in exceptions are left as they are.
        /// A property whose getter or setter throws is skipped. Returns target.
        /// </summary>
        public static TTarget SetProperties<TTarget, TSource>(this TTarget target, TSource source, List<string> exceptions = null)
        {
            if (target == null || source == null)
                return target;

            var targetProperties = target.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);

            foreach (var sourceProperty in source.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!sourceProperty.CanRead || sourceProperty.GetIndexParameters().Length > 0)
                    continue;
                if (exceptions != null && exceptions.Contains(sourceProperty.Name))
                    continue;

                var targetProperty = targetProperties.FirstOrDefault(x => x.Name == sourceProperty.Name);
                if (targetProperty == null || !targetProperty.CanWrite || targetProperty.GetSetMethod() == null || targetProperty.GetIndexParameters().Length > 0)
                    continue;

                try
                {
                    var value = sourceProperty.GetValue(source);

                    if (value == null)
                    {
                        if (!targetProperty.PropertyType.IsValueType || Nullable.GetUnderlyingType(targetProperty.PropertyType) != null)
                            targetProperty.SetValue(target, null);
                    }
                    else if (targetProperty.PropertyType.IsAssignableFrom(value.GetType()))
                    {
                        targetProperty.SetValue(target, value);
                    }
                }
                catch (Exception)
                {
                }
            }

            return target;
        }

        /// <summary>
        /// The value of the item's Identifiant property, or null when it has none.
        /// </summary>
        public static long? GetIdentifiantProperty<T>(T item)
        {
            var value = item?.GetType().GetProperty("Identifiant")?.GetValue(item);

            return value == null ? (long?)null : Convert.ToInt64(value);
        }

        /// <summary>
        /// True when both objects are of the same type and every readable property holds equal
        /// values.
        /// </summary>
        public static bool AreEqualsByScanningProperties(object first, object second)
        {
            if (first == null || second == null)
                return first == second;
            if (first.GetType() != second.GetType())
                return false;

            return first.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(x => x.CanRead && x.GetIndexParameters().Length == 0)
                .All(x => Equals(x.GetValue(first), x.GetValue(second)));
        }

        /// <summary>
        /// Sets to null every writable property that can hold null, but those named in exceptions.
        /// </summary>
        public static void SetPropertiesToNull(this object target, List<string> exceptions = null)
        {
            foreach (var property in target?.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance) ?? new PropertyInfo[0])
            {
                if (!property.CanWrite || property.GetSetMethod() == null || property.GetIndexParameters().Length > 0)
                    continue;
                if (exceptions != null && exceptions.Contains(property.Name))
                    continue;
                if (property.PropertyType.IsValueType && Nullable.GetUnderlyingType(property.PropertyType) == null)
                    continue;

                try
                {
                    property.SetValue(target, null);
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
