/*
 * Configures the columns that a Telerik RadGridView generates from item properties, and saves and
 * restores their display order. The three public extension methods only choose which optional list
 * to pass to the private InsertColumnName. That method first cancels unwanted properties by name,
 * by the hide or show list and by HideAttribute. It then reads attributes on the property
 * descriptor to set the header, read-only state, string format, alignment, footer aggregates,
 * position and data type. SaveColumnOrder and LoadColumnOrder key each column's index by class
 * name and header text in the local cache, so loading should run after headers are assigned.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using System.Windows.Data;
using System.Windows;
using SelvoFen.Strings.Enums;
using SelvoFen.App.Services;
using System.ComponentModel;
using System.Reactive.Linq;
using SelvoFen.Strings.Helpers;

namespace SelvoFen.App.Rise.Win.Helpers
{
    public static class PropertyDisplayName
    {
        /// <summary>
        /// Compared against the lowercased property name, so a property named "IsLoading" or
        /// "ISLOADING" matches "isloading". A match removes the column whatever the caller's lists
        /// say.
        /// </summary>
        private static List<string> ColumnListToRemove = new List<string>()
        {
            "isloading", "loadingtext", "loadedcommand", "changing", "changed", "thrownexceptions", "getassociateditem", "Background_Color"
        };

        public static void InsertColumnName(this GridViewAutoGeneratingColumnEventArgs e)
        {
            InsertColumnName(e, null, null);
        }

        public static void InsertColumnNameWithColumnsToHide(this GridViewAutoGeneratingColumnEventArgs e, List<string> list)
        {
            InsertColumnName(e, null, list);
        }

        public static void InsertColumnNameWithColumnsToShow(this GridViewAutoGeneratingColumnEventArgs e, List<string> list)
        {
            InsertColumnName(e, list, null);
        }

        /// <summary>
        /// At most one list is non-null through the public entry points. The order of checks
        /// decides precedence: built-in exclusions and the extra hide list win over the show list,
        /// and the show list wins over a HideAttribute. Setting e.Cancel drops the column from the
        /// grid.
        /// </summary>
        private static void InsertColumnName(GridViewAutoGeneratingColumnEventArgs e, List<string> ColumnListToShowOnly = null, List<string> ColumnListToRemoveAdditional = null)
        {
            if (ColumnListToRemove.Contains(e.ItemPropertyInfo.Name.ToLower()))
            {
                e.Cancel = true;
                return;
            }
            // These substring and suffix tests are case-sensitive, unlike the list lookups. For
            // example, "LastException" and "SaveCommand" are dropped, but "Savecommand" is not.
            if (e.ItemPropertyInfo.Name.Contains("Exception"))
            {
                e.Cancel = true;
                return;
            }
            if (e.ItemPropertyInfo.Name.Contains("AssociatedItem"))
            {
                e.Cancel = true;
                return;
            }
            if (e.ItemPropertyInfo.Name.EndsWith("Command"))
            {
                e.Cancel = true;
                return;
            }
            if (e.ItemPropertyInfo.Name.EndsWith("Background_Color"))
            {
                e.Cancel = true;
                return;
            }
            // Both sides are lowercased, so hiding "Montant" also removes properties named
            // "montant" or "MONTANT".
            if (ColumnListToRemoveAdditional != null && ColumnListToRemoveAdditional.Any(x => x.ToLower() == e.ItemPropertyInfo.Name.ToLower()))
            {
                e.Cancel = true;
                return;
            }
            if (ColumnListToShowOnly != null)
            {
                // The list is copied so that adding "IsSelected" never changes the caller's list.
                // The selection column is therefore kept in every show-only grid.
                List<string> l = ColumnListToShowOnly.ToList();
                l.Add("IsSelected");
                if (!l.Any(x => x.ToLower() == e.ItemPropertyInfo.Name.ToLower()))
                {
                    e.Cancel = true;
                    return;
                }
            }
            // Every check above returns after cancelling, so this test only skips columns that
            // were already cancelled before the method was called.
            if (!e.Cancel)
            {
                PropertyDescriptor descriptor = e.ItemPropertyInfo.Descriptor as PropertyDescriptor;

                // Without a PropertyDescriptor, the column keeps the grid's generated header and
                // settings.
                if (descriptor != null)
                {
                    //Attribute to hide the column
                    var hideAttribute = descriptor?.Attributes?.OfType<SelvoFen.Attributes.HideAttribute>()?.FirstOrDefault();


                    // A HideAttribute is ignored for properties named in the show list. Otherwise
                    // its Hide value decides, and Hide set to false keeps the column.
                    if (hideAttribute != null)
                    {
                        //if in the list to include, always show !
                        if (!(ColumnListToShowOnly ?? new List<string>()).Any(x => x.ToLower() == e.ItemPropertyInfo.Name.ToLower()))
                        {
                            e.Cancel = hideAttribute.Hide;

                            if (e.Cancel)
                            {
                                return;
                            }
                        }
                    }

                    //set is readonly to true by default, except for list updated data
                    e.Column.IsReadOnly = descriptor.Name != "IsSelected";

                    bool columnNameIsSet = false;

                    // 0 acts as "no key found", because Enum.TryParse resets its output to 0 when
                    // the name is not a member.
                    ResourceKeys key = 0;

                    // Header sources are tried in this order: fixed keys for Identifiant and
                    // IsSelected, the TitleAttribute's key, its literal Content, a key built from
                    // the view model type and property names, the same with "Fichier" as the type,
                    // and finally the display name parsed as a key.
                    if (descriptor.Name == "Identifiant")
                    {
                        key = ResourceKeys.Mev8011;
                    }
                    else if (descriptor.Name == "IsSelected")
                    {
                        key = ResourceKeys.Selection;
                    }
                    else
                    {
                        var titleAttribute = descriptor?.Attributes?.OfType<SelvoFen.Attributes.TitleAttribute>()?.FirstOrDefault();

                        if (titleAttribute != null && titleAttribute.Value != null)
                        {
                            key = titleAttribute.Value.Value;
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(titleAttribute?.Content))
                            {
                                e.Column.Header = titleAttribute?.Content;
                                columnNameIsSet = true;
                            }
                            else
                            {
                                // For example, type "Vue_Client_ListItemViewModel" becomes
                                // "Vue_Client_List", then "Client_List", then "Client". Property
                                // "Nom" is then looked up as Column_Client_Nom, ignoring case.
                                var vmName = descriptor.ComponentType.Name.Replace("ItemViewModel", string.Empty);

                                if (vmName.StartsWith("Vue_"))
                                    vmName = vmName.Remove(0, 4);
                                if (vmName.EndsWith("_List"))
                                    vmName = vmName.Substring(0, vmName.Length - 5);

                                // For generic types, Name carries a backtick arity.
                                // "BaseBaseClientItemViewModel`1" becomes "BaseBaseClient`1", then
                                // "Client`1", then "BaseClient". "XBaseClient`1" keeps only the
                                // part after "Base", giving "Client".
                                if (vmName.Contains("BaseBase"))
                                    vmName = "Base" + vmName.Split(new string[] {"BaseBase"}, StringSplitOptions.None)[1].Split('`')[0].Trim();
                                else if (vmName.Contains("Base"))
                                    vmName = vmName.Split(new string[] { "Base" }, StringSplitOptions.None)[1].Split('`')[0].Trim();


                                //Column_X_Y
                                Enum.TryParse("Column_" + vmName + "_" + descriptor.Name, true, out key);

                                // Retried with the shared "Fichier" prefix, for example
                                // Column_Fichier_Nom. If that also fails, DisplayName (or Name
                                // when DisplayName is null) is parsed as a ResourceKeys member
                                // name.
                                if (key == 0)
                                { 
                                    vmName = "Fichier";
                                    //Column_X_Y
                                    Enum.TryParse("Column_" + vmName + "_" + descriptor.Name, true, out key);

                                    if (key == 0)
                                        Enum.TryParse(descriptor.DisplayName ?? descriptor.Name, true, out key);
                                }
                            }
                        }
                    }

                    // Skipped when TitleAttribute.Content has already supplied literal header
                    // text.
                    if (!columnNameIsSet)
                    {
                        if (key != 0)
                        {
                            // A key whose translation throws falls back to the property name with
                            // the " (nom par défaut)" suffix, the same header used when no key was
                            // found.
                            try
                            {
                                e.Column.Header = Translation.GetTranslation(key);
                            }
                            catch (Exception)
                            {
                                e.Column.Header = (descriptor.DisplayName ?? descriptor.Name) + " (nom par défaut)";
                            }
                        }
                        else
                        {
                            e.Column.Header = (descriptor.DisplayName ?? descriptor.Name) + " (nom par défaut)";
                        }
                    }

                    //format de date
                    var format = descriptor?.Attributes?.OfType<SelvoFen.Attributes.StringFormatAttribute>()?.FirstOrDefault();

                    //alignement
                    var alignment = descriptor?.Attributes?.OfType<SelvoFen.Attributes.AlignmentFormatAttribute>()?.FirstOrDefault();

                    //FOOTERS
                    var footers = descriptor?.Attributes?.OfType<SelvoFen.Attributes.FooterAttribute>()?.FirstOrDefault();





                    // Format, alignment and footers apply only to a GridViewDataColumn. Other
                    // column types keep only the header and read-only state set above.
                    if (e.Column is GridViewDataColumn dataColumn)
                    {
                        // Stays null unless the format was actually set on the binding, so
                        // aggregate results are formatted only when the cells are.
                        string formatToSetOnTotalIfNeeded = null;

                        if (format != null)
                        {
                            if (!string.IsNullOrWhiteSpace(format.Format))
                            {
                                //voir https://www.telerik.com/forums/displaying-two-digit-precision-in-grid-view
                                //pour eviter que les valeurs bindkées doivent être forcément formatées en string
                                //on applique le formattage sur le DataMemberBinding de la column

                                try
                                {
                                    // If the column has no DataMemberBinding, both assignments
                                    // below throw and both catches swallow the error. The column
                                    // and its footers then stay unformatted.
                                    Binding binding = dataColumn.DataMemberBinding;

                                    try
                                    {
                                        // Makes StringFormat follow the user's current culture for
                                        // separators and dates. A failure here still lets
                                        // StringFormat be set.
                                        binding.ConverterCulture = System.Globalization.CultureInfo.CurrentCulture;
                                    }
                                    catch (Exception)
                                    {
                                    }

                                    binding.StringFormat = format.Format;

                                    formatToSetOnTotalIfNeeded = format.Format;
                                }
                                catch (Exception)
                                {
                                }
                            }

                        }


                        // Any value other than Left, Center or Right falls back to left alignment.
                        if (alignment != null)
                        {
                            switch (alignment.Value)
                            {
                                case Attributes.AlignmentFormatValue.Left:
                                    dataColumn.TextAlignment = TextAlignment.Left;
                                    break;
                                case Attributes.AlignmentFormatValue.Center:
                                    dataColumn.TextAlignment = TextAlignment.Center;
                                    break;
                                case Attributes.AlignmentFormatValue.Right:
                                    dataColumn.TextAlignment = TextAlignment.Right;
                                    break;
                                default:
                                    dataColumn.TextAlignment = TextAlignment.Left;
                                    break;
                            }
                        }

                        if (footers != null)
                        {
                            // Each listed type adds its own aggregate, so a type listed twice adds
                            // two footers. Count is never given the column's format string.
                            footers.FooterTypes.ForEach(x =>
                            {
                                switch (x)
                                {
                                    case Attributes.FooterType.Sum:
                                        var dynamicSum = new SumFunction { Caption = "Total : " };

                                        if (formatToSetOnTotalIfNeeded != null)
                                            dynamicSum.ResultFormatString = formatToSetOnTotalIfNeeded;

                                        e.Column.AggregateFunctions.Add(dynamicSum);
                                        break;
                                    case Attributes.FooterType.Count:
                                        var count = new CountFunction { Caption = "Nb : " };
                                        e.Column.AggregateFunctions.Add(count);
                                        break;
                                    case Attributes.FooterType.Average:
                                        var avg = new AverageFunction { Caption = "Moyenne : " };

                                        if (formatToSetOnTotalIfNeeded != null)
                                            avg.ResultFormatString = formatToSetOnTotalIfNeeded;

                                        e.Column.AggregateFunctions.Add(avg);
                                        break;
                                    case Attributes.FooterType.Minimum:
                                        var min = new MinFunction { Caption = "Minimum : " };

                                        if (formatToSetOnTotalIfNeeded != null)
                                            min.ResultFormatString = formatToSetOnTotalIfNeeded;

                                        e.Column.AggregateFunctions.Add(min);
                                        break;
                                    case Attributes.FooterType.Maximum:
                                        var max = new MaxFunction { Caption = "Maximum : " };

                                        if (formatToSetOnTotalIfNeeded != null)
                                            max.ResultFormatString = formatToSetOnTotalIfNeeded;

                                        e.Column.AggregateFunctions.Add(max);
                                        break;
                                    default:
                                        break;
                                }
                            });
                        }
                    }

                    //ORDER
                    var order = descriptor?.Attributes?.OfType<SelvoFen.Attributes.OrderAttribute>()?.FirstOrDefault();
                    // Sets the initial position. LoadColumnOrder, if called afterwards, replaces
                    // it with the saved index.
                    if (order != null)
                    {
                        if (e.Column is GridViewDataColumn dataColumn2)
                        {
                            dataColumn2.DisplayIndex = order.Value;
                        }
                    }

                    //DATATYPE
                    var dataType = descriptor?.Attributes?.OfType<SelvoFen.Attributes.DataTypeAttribute>()?.FirstOrDefault();
                    // The attribute's Format member supplies the Type assigned to DataType, not a
                    // format string.
                    if (dataType != null)
                    {
                        if (e.Column is GridViewDataColumn dataColumn3)
                        {
                            dataColumn3.DataType = dataType.Format;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// save column order
        /// </summary>
        /// <param name="datagrid"></param>
        /// <param name="className"></param>
        public static void SaveColumnOrder(RadGridView datagrid, string className)
        {
            // Columns with the same header text share a key, so the one saved last wins. A null
            // header gives the key className + "__". Each write is waited on before the next.
            foreach (var item in datagrid.Columns)
            {
                var key = className + "__" + item.Header?.ToString();

                LocalCacheService.Current.OrderColumnCacheStore.SetColumnOrder(key, item.DisplayIndex).Wait();
            }
        }

        /// <summary>
        /// get column order
        /// </summary>
        /// <param name="datagrid"></param>
        /// <param name="className"></param>
        public static void LoadColumnOrder(RadGridView datagrid, string className)
        {
            foreach (var item in datagrid.Columns)
            {
                // The key must match the one SaveColumnOrder built, so headers must hold the same
                // text as when the order was saved. Only an int result is applied; anything else
                // leaves the column where it is.
                var key = className + "__" + item.Header?.ToString();

                // The value returned is applied to DisplayIndex.
                if (LocalCacheService.Current.OrderColumnCacheStore.GetColumnOrder(key).Wait() is int savedIndex)
                    item.DisplayIndex = savedIndex;
            }
        }
    }
}
