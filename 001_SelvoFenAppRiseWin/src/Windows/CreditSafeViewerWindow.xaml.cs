/*
 * Builds a WPF window that shows the "report" node of a JSON text, one tab per nested object or
 * array. Initialize parses the text and either replaces the window content with a red "no data"
 * message or hands the node to PopulateTabControl. That method creates each tab's scrolling panel
 * and has AddContentToPanel fill it with one row per child: a bold label, then plain text or an
 * embedded JSON viewer.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace SelvoFen.App.Rise.Win.Windows
{
    /// <summary>
    /// Logique d'interaction pour CreditSafeViewerWindow.xaml
    /// </summary>
    public partial class CreditSafeViewerWindow : Window
    {
        /// <summary>
        /// Private so that windows are only built through Initialize, which fills them.
        /// </summary>
        private CreditSafeViewerWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the window without showing it, so the caller must show it. A text Newtonsoft
        /// cannot parse makes the deserialize call throw.
        /// </summary>
        public static CreditSafeViewerWindow Initialize(string jsonContent)
        {
            CreditSafeViewerWindow window = new CreditSafeViewerWindow();

            // Parse JSON content
            dynamic jsonObject = JsonConvert.DeserializeObject(jsonContent);
            // Null when the parsed root is null or has no "report" member. An empty report object
            // also takes the message branch below.
            jsonObject = jsonObject?.report;

            // Check if jsonObject is null or empty
            if (jsonObject == null || jsonObject.Count == 0)
            {
                // Handle the case where jsonObject is empty
                TextBlock noDataMessage = new TextBlock
                {
                    Text = "Aucune donnée disponible",
                    Foreground = Brushes.Red,
                    FontWeight = FontWeights.Bold,
                    FontSize = 24,
                    VerticalAlignment = VerticalAlignment.Center,
                    HorizontalAlignment = HorizontalAlignment.Center
                };

                Grid.SetRow(noDataMessage, 1);
                window.mainTab.Visibility = Visibility.Collapsed; // Hide tabs
                // Replacing the whole Content removes the tab control from the window, so only the
                // message is displayed.
                window.Content = noDataMessage;
            }
            else
            {
                // Populate the content for each main node
                PopulateTabControl(window, jsonObject);
            }


            return window;
        }

        private static void PopulateTabControl(CreditSafeViewerWindow window, dynamic jsonObject)
        {
            foreach (var child in jsonObject)
            {
                string tabHeader = child.Name;
                var content = child.Value;

                // Only nested objects and arrays become tabs. For report
                // {"summary":{...},"id":"x"}, the "summary" key gets a tab and the "id" key is
                // only written to the console.
                if (content is JObject || content is JArray)
                {
                    var tabItem = new TabItem
                    {
                        Header = tabHeader
                    };

                    var panel = new StackPanel
                    {
                        Margin = new Thickness(10)
                    };

                    AddContentToPanel(content, panel);
                    tabItem.Content = new ScrollViewer { Content = panel };
                    window.mainTab.Items.Add(tabItem);
                }
                else
                {
                    Console.WriteLine($"Ignore simple key/value pair: {tabHeader} = {content}");
                }
            }
        }

        private static void AddContentToPanel(dynamic content, Panel panel)
        {
            foreach (var child in content)
            {
                bool noname = false;
                // Array items that are plain values have no property name, so they fall through to
                // a positional label.
                string name = child is JValue ? null : child.Name;
                if (string.IsNullOrEmpty(name))
                {
                    // Each loop pass adds exactly one row, so the third row of a panel is labelled
                    // "Elément 3".
                    name = "Elément " + (panel.Children.Count + 1);
                    noname = true;
                }
                // Plain array values are written as compact JSON, so a string keeps its quotes.
                // Properties yield their JToken.
                var value = child is JValue ? child.ToString(Formatting.None) : child.Value;

                // When Value is null, the row falls back to the child's full JSON text.
                if (value == null)
                    value = child.ToString();

                StackPanel container = new StackPanel
                {
                    Orientation = System.Windows.Controls.Orientation.Horizontal,
                    Margin = new Thickness(0, 5, 0, 5)
                };

                TextBlock nameBlock = new TextBlock
                {
                    Text = name + ": ",
                    FontWeight = FontWeights.Bold,
                    Width = 180
                };

                container.Children.Add(nameBlock);

                // Unnamed rows pass their text unchanged. Named nested tokens are serialized back
                // to JSON for the viewer.
                if (value is JObject || value is JArray || noname)
                {
                    JsonControls.JsonViewer jsonView = new JsonControls.JsonViewer
                    {
                        Data = noname ? value : JsonConvert.SerializeObject(value),
                        DataType = JsonControls.DataType.Json,
                        Height = 120,
                        MaxHeight = 150,
                        Width = 500
                    };

                    container.Children.Add(jsonView);
                }
                else
                {
                    // Named scalar properties print the token's plain text, with no surrounding
                    // quotes.
                    TextBlock valueBlock = new TextBlock
                    {
                        Text = value.ToString(),
                        VerticalAlignment = VerticalAlignment.Center
                    };

                    container.Children.Add(valueBlock);
                }

                panel.Children.Add(container);
            }
        }

    }
}
