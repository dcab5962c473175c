using System.Windows.Controls;

namespace SelvoFen.App.Rise.Mvvm.ViewModels
{
    /// <summary>
    /// A grid of a form and the row selected in it. The forms name the path of the selection
    /// (Selected_Object, MyDataGrid, SelectedItem) by these members.
    /// </summary>
    public class DataGridViewViewModel
    {
        public DataGrid MyDataGrid { get; set; }
    }

    public class DataGridViewViewModel<TList, T> : DataGridViewViewModel
    {
        public TList Selected_Object { get; set; }
    }
}
