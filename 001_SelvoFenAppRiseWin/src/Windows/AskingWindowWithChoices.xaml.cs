/*
 * Shows a message with a list of id-and-label choices and closes as soon as the user picks one,
 * storing that pair in SelectedChoice and setting Result. Closing through the No handler leaves
 * Result false and SelectedChoice null.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace SelvoFen.App.Rise.Win.Windows
{
    /// <summary>
    /// Logique d'interaction pour AskingWindowWithChoices.xaml
    /// </summary>
    public partial class AskingWindowWithChoices : RadWindow
    {
        /// <summary>
        /// Stays false unless the window closed through a list selection.
        /// </summary>
        public bool Result;
        public bool HasBeenClosed;
        public Tuple<long, string> SelectedChoice { get; set; }

        public AskingWindowWithChoices(string content, List<Tuple<long, string>> listChoices, bool isTopMost = true)
        {
            InitializeComponent();
            this.contenttextblock.Text = content;
            this.RadList.ItemsSource = listChoices;
            this.IsTopmost = isTopMost;
        }

        private void No_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void RadWindow_PreviewClosed(object sender, WindowPreviewClosedEventArgs e)
        {
            // Set whenever this preview-closed handler runs, whether the close came from No or
            // from a selection, so it shows that closing has started without telling how.
            this.HasBeenClosed = true;
        }

        private void RadList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.SelectedChoice = this.RadList.SelectedItem as Tuple<long, string>;
            this.Result = true;
            this.Close();
        }
    }
}
