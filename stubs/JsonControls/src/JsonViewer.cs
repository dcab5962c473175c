// Stand-in for JsonControls' JsonViewer: a read-only text box that shows the JSON it is given,
// indented. Data is JSON text, or an object whose ToString() gives JSON (such as a JToken);
// text that does not parse as JSON is shown as it is.
using System.Text.Json;
using System.Windows;
using System.Windows.Controls;

namespace JsonControls
{
    /// <summary>Kind of the text in Data; only JSON is used.</summary>
    public enum DataType
    {
        Json
    }

    public class JsonViewer : TextBox
    {
        public static readonly DependencyProperty DataProperty =
            DependencyProperty.Register(nameof(Data), typeof(object), typeof(JsonViewer),
                new PropertyMetadata(null, (d, e) => ((JsonViewer)d).Show()));

        public static readonly DependencyProperty DataTypeProperty =
            DependencyProperty.Register(nameof(DataType), typeof(DataType), typeof(JsonViewer),
                new PropertyMetadata(DataType.Json, (d, e) => ((JsonViewer)d).Show()));

        public JsonViewer()
        {
            IsReadOnly = true;
            TextWrapping = TextWrapping.NoWrap;
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
            HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
        }

        public object Data
        {
            get { return GetValue(DataProperty); }
            set { SetValue(DataProperty, value); }
        }

        public DataType DataType
        {
            get { return (DataType)GetValue(DataTypeProperty); }
            set { SetValue(DataTypeProperty, value); }
        }

        private void Show()
        {
            string json = Data?.ToString() ?? string.Empty;
            try
            {
                using (JsonDocument document = JsonDocument.Parse(json))
                {
                    Text = JsonSerializer.Serialize(document.RootElement, new JsonSerializerOptions { WriteIndented = true });
                }
            }
            catch (JsonException)
            {
                Text = json;
            }
        }
    }
}
