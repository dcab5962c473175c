using SelvoFen.Attributes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace SelvoFen.Helpers
{
    #region PUBLIC STATIC
    /// <summary>
    /// Reflection helpers that copy public properties, matched by name only.
    /// </summary>
    public static class Cloner
    {
        #region SET PARENT
        /// <summary>
        /// Permet de dupliquer les informations d'un parent dans le fils
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <typeparam name="T2"></typeparam>
        /// <param name="itemToSetProperties">objet qui hérite de parent</param>
        /// <param name="parent">parent</param>
        /// <returns>childItem</returns>
        public static T SetParent<T, T2>(this T itemToSetProperties, T2 parent)
            where T : class, new()
            where T2 : class, new()
        {
            if (parent != null)
            {
                // Only properties present on both objects are copied. Values are assigned as is,
                // so reference-type values end up shared with the parent.
                var listPropertiesItemToSetProperties = itemToSetProperties.GetType().GetProperties().ToList();
                parent.GetType().GetProperties()
                      .ToList()
                      .ForEach(x =>
                      {
                          // Si la propriété existe aussi dans l'objet à remplir
                          var target = listPropertiesItemToSetProperties.FirstOrDefault(y => y.Name == x.Name && y.CanWrite && y.GetIndexParameters().Length == 0);
                          if (target != null && x.CanRead && x.GetIndexParameters().Length == 0)
                              target.SetValue(itemToSetProperties, x.GetValue(parent));
                      });
            }
            // With a null parent the item is returned untouched.
            return itemToSetProperties;
        }
        #endregion

        #region CLONE
        /// <summary>
        /// Permet de cloner un objet de même type (class)
        /// </summary>
        /// <typeparam name="T">Type de l'élément copié à l'identique</typeparam>
        /// <param name="itemToClone">Élément à cloner</param>
        /// <param name="listPropertiesToSkip">Les propriétés à ne pas copier</param>
        /// <returns>Élément cloné</returns>
        public static T Clone<T>(this T itemToClone, List<string> listPropertiesToSkip = null) where T : class, new()
        {
            listPropertiesToSkip = listPropertiesToSkip ?? new List<string>();
            // With a null source the result is a new default T, never null.
            var toReturn = new T();
            if (itemToClone != null)
            {
                var returnProperties = toReturn.GetType().GetProperties().ToList();
                // Source properties are read from the runtime type, so a derived source can fill
                // the matching properties of T.
                var listPropertiesItemToClone = itemToClone.GetType().GetProperties().ToList();
                returnProperties.Where(x => !listPropertiesToSkip.Contains(x.Name))
                                .ToList()
                                .ForEach(x =>
                                {
                                    // "Identifiant" is never copied, so the clone keeps the
                                    // identifier of a new instance.
                                    if (x.Name != "Identifiant" && listPropertiesItemToClone.Any(y => y.Name == x.Name))
                                    {
                                        var doNotReplaceAttr = x.GetCustomAttributes<NotToDuplicateAttribute>();
                                        if (doNotReplaceAttr?.FirstOrDefault()?.Value == true)
                                        {
                                            return; // Propriété marquée pour ne pas être dupliquée [NotToDuplicate]
                                        }

                                        try
                                        {
                                            // Shallow copy: reference values are shared between
                                            // source and clone. An exception, such as a type
                                            // mismatch or a target without a setter, skips only
                                            // that property.
                                            x.SetValue(toReturn, listPropertiesItemToClone.First(y => y.Name == x.Name).GetValue(itemToClone));
                                        }
                                        catch (Exception)
                                        {
                                            // Propriété non clonable : ignorée
                                        }
                                    }
                                });
            }
            return toReturn;
        }
        #endregion
    }
    #endregion
}
