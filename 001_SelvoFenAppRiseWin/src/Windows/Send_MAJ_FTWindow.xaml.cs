/*
 * Dialog for sending an update about an Article. The constructor casts its argument to Article for
 * the view model. Changes to the list box's selection are mirrored into the view model's
 * Raison_MAJ_FT_Selected, and Yes awaits Valider before closing.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.Entities;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using Microsoft.Win32;
using ReactiveUI;

namespace SelvoFen.App.Rise.Win.Windows
{
    /// <summary>
    /// Logique d'interaction pour Send_MAJ_FTWindow.xaml
    /// </summary>
    public partial class Send_MAJ_FTWindow : Window
    {
        public Send_MAJ_FTWindow(object obj)
        {
            InitializeComponent();
            this.DataContext = new Send_MAJ_FTViewModel(obj as Article);

        }

        private Send_MAJ_FTViewModel MyDataContextConverted => DataContext as Send_MAJ_FTViewModel;

        private void No_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private async void Yes_Click(object sender, RoutedEventArgs e)
        {
            await MyDataContextConverted.Valider();
            Close();
        }

        /// <summary>
        /// A list box's selected items cannot be bound, so the reasons ticked are copied into
        /// Raison_MAJ_FT_Selected, the collection Valider reads.
        /// </summary>
        private void Raisons_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // RemovedItems and AddedItems carry only the change since the last event, so the
            // collection is updated step by step rather than rebuilt. Each item is cast to
            // Vue_Raison_MAJ_FT_List, and an item of any other type throws InvalidCastException.
            foreach (SelvoFen.Entities_Lists.Vue_Raison_MAJ_FT_List item in e.RemovedItems) MyDataContextConverted.Raison_MAJ_FT_Selected.Remove(item);
            foreach (SelvoFen.Entities_Lists.Vue_Raison_MAJ_FT_List item in e.AddedItems) MyDataContextConverted.Raison_MAJ_FT_Selected.Add(item);
        }
    }
}
