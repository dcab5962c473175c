/*
 * Describes one grid column built from a property of a row view model: its label, visibility,
 * width, string format, alignment and position. GetColonnesRangement reflects over an item's
 * public properties and sorts them by a previously saved column list. It drops technical or
 * excluded properties, builds one ColonneRangement per remaining property, then hands the list to
 * ReorderList to number Ordre. A saved column with the same property name supplies visibility, and
 * attributes on the property supply label key, width, format and alignment. Each column built from
 * a property keeps the caller's action and runs it when ElementChangedCommand executes, so the
 * owner learns a column setting changed.
 */
using DynamicData;
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.Attributes;
using SelvoFen.Strings.Enums;
using SelvoFen.Strings.Helpers;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace SelvoFen.App.Rise.Mvvm.VirtualGrid
{
    public class ColonneRangement
    {
        #region Commande associée au changement des valeur

        /// <summary>
        /// Stays null when the parameterless constructor is used; ElementChangedCommandAsync checks
        /// it before calling.
        /// </summary>
        private Action ActionToFireEvent = null;

        public ReactiveCommand<object, System.Reactive.Unit> ElementChangedCommand { get; private set; }

        /// <summary>
        /// Runs the owner's callback if one was given; the sender argument is not used.
        /// </summary>
        protected async void ElementChangedCommandAsync(object sender)
        {
            if (ActionToFireEvent != null)
                ActionToFireEvent();
        }

        /// <summary>
        /// Only the property-based constructor calls this, so instances from the parameterless
        /// constructor have a null ElementChangedCommand.
        /// </summary>
        private void InitializeElementChangedCommand()
        {
            ElementChangedCommand = Command.Create<object>(ElementChangedCommandAsync, this);
        }
        #endregion

        #region Property

        [Reactive] public string Libelle { get; set; }

        [Reactive] public string PropertyName { get; set; }

        [Reactive] public bool Show { get; set; }

        [Reactive] public bool IsChangeable { get; set; }

        /// <summary>
        /// Set by ReorderList, starting at -1 for the first column.
        /// </summary>
        [Reactive] public int Ordre { get; set; }

        [Reactive] public TextAlignment Alignment { get; set; }

        [Reactive] public string StringFormat { get; set; }
        /// <summary>
        /// Taken from WidthAttribute, 200 when the property has none.
        /// </summary>
        [Reactive] public double Width { get; set; }

        #endregion

        /// <summary>
        /// Leaves every property at its default and wires no command or callback.
        /// </summary>
        public ColonneRangement()
        {
        }

        /// <summary>
        /// property must not be null: its Name is read without a null check when compared to
        /// Identifiant, despite the null-conditional reads around it.
        /// </summary>
        public ColonneRangement(System.Reflection.PropertyInfo property, Action actionToFireEvent, IEnumerable<ColonneRangement> colonneRangementSaved)
        {
            InitializeElementChangedCommand();
            ActionToFireEvent = actionToFireEvent;
            IsChangeable = true;
            PropertyName = property?.Name;

            var colonne = colonneRangementSaved?.FirstOrDefault(x => x.PropertyName == property?.Name);
            var HideAttribute = property?.GetCustomAttributes(typeof(HideAttribute), false).FirstOrDefault() as HideAttribute;
            // A saved column with the same name wins; otherwise the column shows unless
            // HideAttribute has Hide set.
            Show = colonne?.Show ?? !(HideAttribute?.Hide ?? false);

            string libelle = property?.Name;
            bool fromAttribut = false;
            // The default ResourceKeys value means no key found yet; each step below only runs
            // while the key is still that default.
            var resourceKey = new ResourceKeys();
            if (property.Name == "Identifiant")
                resourceKey = ResourceKeys.Column_IdentifiantMinuscule;
            else if (property.Name == "IsSelected")
                resourceKey = ResourceKeys.Column_IsSelected;
            else
            {
                var AttributeTitre = property?.GetCustomAttributes(typeof(SelvoFen.Attributes.TitleAttribute), false).FirstOrDefault() as SelvoFen.Attributes.TitleAttribute;
                // A resource key on TitleAttribute takes priority over its Content text.
                if (AttributeTitre != null && AttributeTitre.Value.HasValue)
                {
                    resourceKey = AttributeTitre.Value.Value;
                }
                else if (!string.IsNullOrEmpty(AttributeTitre?.Content))
                {
                    libelle = AttributeTitre?.Content;
                    fromAttribut = true;
                }
                else
                {
                    // Builds a type name from the declaring view model by convention, e.g.
                    // Vue_Client_ListItemViewModel loses ItemViewModel, then Vue_, then _List,
                    // giving Client and the key name Column_Client_ plus the property name.
                    var nameTypeExecuted = property.ReflectedType.Name.Replace("ItemViewModel", string.Empty);
                    if (nameTypeExecuted.StartsWith("Vue_"))
                        nameTypeExecuted = nameTypeExecuted.Remove(0, 4);
                    if (nameTypeExecuted.EndsWith("_List"))
                        nameTypeExecuted = nameTypeExecuted.Substring(0, nameTypeExecuted.Length - 5);

                    // Keeps the text after Base and cuts generic arity at the backtick, e.g.
                    // BaseClient`1 becomes Client, and BaseBaseClient`1 becomes BaseClient.
                    if (nameTypeExecuted.Contains("BaseBase"))
                        nameTypeExecuted = "Base" + nameTypeExecuted.Split(new string[] { "BaseBase" }, StringSplitOptions.None)[1].Split('`')[0].Trim();
                    else if (nameTypeExecuted.Contains("Base"))
                        nameTypeExecuted = nameTypeExecuted.Split(new string[] { "Base" }, StringSplitOptions.None)[1].Split('`')[0].Trim();

                    var columnNameToFind = "Column_" + nameTypeExecuted + "_" + property.Name;
                    try
                    {
                        // Enum.Parse is case-sensitive and throws for an unknown name; the
                        // exception is swallowed so resourceKey stays default and the fallbacks
                        // below run.
                        resourceKey = (ResourceKeys?)Enum.Parse(typeof(ResourceKeys), columnNameToFind) ?? new ResourceKeys();
                    }
                    catch (Exception)
                    {
                    }

                    if (resourceKey == new ResourceKeys())
                    {
                        // Case-insensitive fallbacks: a shared Column_Fichier_ key, then a key
                        // named exactly like the property. A failed TryParse leaves the default
                        // value, so the next check still sees no key.
                        columnNameToFind = "Column_Fichier_" + property.Name;
                        Enum.TryParse(columnNameToFind, true, out resourceKey);
                        if (resourceKey == new ResourceKeys())
                            Enum.TryParse(property.Name ?? property.Name, true, out resourceKey);
                    }
                }
            }
            // Content text from TitleAttribute is used as written, without translation.
            if (!fromAttribut)
            {
                if (resourceKey != new ResourceKeys())
                {
                    try
                    {
                        libelle = Translation.GetTranslation(resourceKey);
                    }
                    catch (Exception)
                    {
                        // If translation throws, the label becomes the property name with a
                        // suffix, e.g. Nom gives "Nom (nom par défaut)".
                        libelle = (property.Name ?? property.Name) + " (nom par défaut)";
                    }
                }
                else if (libelle == property.Name)
                {
                    // With no enum key, the same conventional names are tried as text lookups,
                    // type-specific first, then Column_Fichier_, before falling back to the
                    // suffixed property name.
                    var nameTypeExecuted = property.ReflectedType.Name.Replace("ItemViewModel", string.Empty);
                    if (nameTypeExecuted.StartsWith("Vue_"))
                        nameTypeExecuted = nameTypeExecuted.Remove(0, 4);
                    if (nameTypeExecuted.EndsWith("_List"))
                        nameTypeExecuted = nameTypeExecuted.Substring(0, nameTypeExecuted.Length - 5);

                    if (nameTypeExecuted.Contains("BaseBase"))
                        nameTypeExecuted = "Base" + nameTypeExecuted.Split(new string[] { "BaseBase" }, StringSplitOptions.None)[1].Split('`')[0].Trim();
                    else if (nameTypeExecuted.Contains("Base"))
                        nameTypeExecuted = nameTypeExecuted.Split(new string[] { "Base" }, StringSplitOptions.None)[1].Split('`')[0].Trim();

                    var libelleConvention = Translation.GetTranslationByText("Column_" + nameTypeExecuted + "_" + property.Name);
                    if (!string.IsNullOrEmpty(libelleConvention))
                        libelle = libelleConvention;
                    else
                    {
                        libelleConvention = Translation.GetTranslationByText("Column_Fichier_" + property.Name);
                        if (!string.IsNullOrEmpty(libelleConvention))
                            libelle = libelleConvention;
                        else
                            libelle = (property.Name ?? property.Name) + " (nom par défaut)";
                    }
                }
            }
            Libelle = libelle;

            // Width, StringFormat and Alignment come only from attributes; saved columns do not
            // restore them here.
            var WidthAttribute = property?.GetCustomAttributes(typeof(SelvoFen.Attributes.WidthAttribute), false).FirstOrDefault() as SelvoFen.Attributes.WidthAttribute;
            Width = WidthAttribute?.Width ?? 200d;

            var StringFormatAttribute = property?.GetCustomAttributes(typeof(SelvoFen.Attributes.StringFormatAttribute), false).FirstOrDefault() as SelvoFen.Attributes.StringFormatAttribute;
            StringFormat = StringFormatAttribute?.Format;

            var AlignmentFormatAttribute = property?.GetCustomAttributes(typeof(SelvoFen.Attributes.AlignmentFormatAttribute), false).FirstOrDefault() as SelvoFen.Attributes.AlignmentFormatAttribute;
            // Left is the default both with no attribute and for any unmapped value.
            Alignment = System.Windows.TextAlignment.Left;
            if (AlignmentFormatAttribute != null)
            {
                switch (AlignmentFormatAttribute.Value)
                {
                    case Attributes.AlignmentFormatValue.Gauche:
                        Alignment = System.Windows.TextAlignment.Left;
                        break;

                    case Attributes.AlignmentFormatValue.Centre:
                        Alignment = System.Windows.TextAlignment.Center;
                        break;

                    case Attributes.AlignmentFormatValue.Droite:
                        Alignment = System.Windows.TextAlignment.Right;
                        break;

                    default:
                        Alignment = System.Windows.TextAlignment.Left;
                        break;
                }
            }
        }

        /// <summary>
        /// Get a list of ColonneRangement
        /// </summary>
        public static List<ColonneRangement> GetColonnesRangement(object itemToGetPropertyInformations, Action actionToFireEvent, IEnumerable<ColonneRangement> colonneRangementSaved, List<string> ColumnListToShowOnly, List<string> ColumnListToRemoveAdditional)
        {
            List<ColonneRangement> list = new List<ColonneRangement>();
            // Matched against the lowercased property name.
            List<string> listToRemoveByDefault = new List<string> {
                "isloading",
                "loadingtext",
                "loadedcommand",
                "changing",
                "changed",
                "thrownexceptions",
                "getassociateditem",
                "Background_Color"
            };

            // Sorts properties by the position of their saved column. Where the lookup gives a
            // negative index the key is 999, putting unsaved properties after saved ones. With no
            // saved list every key is null, and OrderBy, being stable, keeps reflection order.
            foreach (var item in itemToGetPropertyInformations.GetType().GetProperties().ToList().OrderBy(x => colonneRangementSaved?.IndexOf(colonneRangementSaved?.FirstOrDefault(y => y.PropertyName == x.Name)) < 0 ? 999 : colonneRangementSaved?.IndexOf(colonneRangementSaved?.FirstOrDefault(y => y.PropertyName == x.Name))))
            {
                bool isToAdd = true;

                // Each check only clears isToAdd, so one match excludes the property whatever the
                // later checks say.
                if (listToRemoveByDefault.Contains(item.Name.ToLower()))
                    isToAdd = false;
                if (item.Name.Contains("Exception"))
                    isToAdd = false;
                if (item.Name.Contains("AssociatedItem"))
                    isToAdd = false;
                if (item.Name.EndsWith("Command"))
                    isToAdd = false;
                if (item.Name.EndsWith("Background_Color"))
                    isToAdd = false;
                // Extra exclusions supplied by the caller, compared case-insensitively.
                if (ColumnListToRemoveAdditional != null && ColumnListToRemoveAdditional.Any(x => x.ToLower() == item.Name.ToLower()))
                    isToAdd = false;
                if (ColumnListToShowOnly != null)
                {
                    // Works on a copy so the caller's list is not changed; IsSelected and
                    // Identifiant always pass this filter, though the other checks still apply.
                    List<string> list2 = ColumnListToShowOnly.ToList<string>();
                    list2.Add("IsSelected");
                    list2.Add("Identifiant");

                    if (!list2.Any(x => x.ToLower() == item.Name.ToLower()))
                        isToAdd = false;
                }

                // Properties marked hidden are left out entirely rather than added as hidden
                // columns, so for columns built here Show can only be false through a saved
                // column.
                bool ShowVisible = !((item?.GetCustomAttributes(typeof(SelvoFen.Attributes.HideAttribute), false).FirstOrDefault() as SelvoFen.Attributes.HideAttribute)?.Hide ?? false);

                if (isToAdd && ShowVisible)
                    list.Add(new ColonneRangement(item, actionToFireEvent, colonneRangementSaved));
            }
            return ReorderList(list);
        }

        public static List<ColonneRangement> ReorderList(IEnumerable<ColonneRangement> list)
        {
            // Numbering starts at -1, so three columns get -1, 0 and 1.
            int index = -1;
            foreach (var item in (list ?? new List<ColonneRangement>()))
            {
                item.Ordre = index;
                index++;
            }

            // Null input gives an empty list; otherwise a new List holding the same items.
            return list?.ToList() ?? new List<ColonneRangement>();
        }
    }
}
