// Stand-in replacement for ReactiveUI.Fody (ReactiveUI.Fody.Helpers.ObservableAsPropertyExtensions).
// ToPropertyEx builds the helper with ReactiveUI's ToProperty and stores it in the field "$Name"
// that the weaver of stubs/ReactiveUI.Fody adds beside each [ObservableAsProperty] property Name.
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace ReactiveUI.Fody.Helpers
{
    public static class ObservableAsPropertyExtensions
    {
        /// <summary>
        /// Feeds the [ObservableAsProperty] property named by <paramref name="property"/> from
        /// <paramref name="item"/>: each value the observable yields becomes the property's value
        /// and raises its change notification.
        /// </summary>
        public static ObservableAsPropertyHelper<TRet> ToPropertyEx<TObj, TRet>(this IObservable<TRet> item, TObj source, Expression<Func<TObj, TRet>> property, TRet initialValue = default)
            where TObj : class, IReactiveObject
        {
            if (!(property.Body is MemberExpression member) || !(member.Member is PropertyInfo propertyInfo))
            {
                throw new ArgumentException("ToPropertyEx expects a property of the source, as in x => x.Property.", nameof(property));
            }

            FieldInfo field = FindHelperField(source.GetType(), "$" + propertyInfo.Name);
            if (field == null)
            {
                throw new InvalidOperationException(
                    $"{propertyInfo.DeclaringType?.FullName}.{propertyInfo.Name} has no woven helper field: mark it [ObservableAsProperty] and build with the ReactiveUI.Fody weaver.");
            }

            ObservableAsPropertyHelper<TRet> helper = item.ToProperty(source, property, initialValue);
            field.SetValue(source, helper);
            return helper;
        }

        /// <summary>
        /// The field sits in the class declaring the property, which may be a base of the source.
        /// </summary>
        private static FieldInfo FindHelperField(Type type, string name)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                if (field != null)
                {
                    return field;
                }
            }
            return null;
        }
    }
}
