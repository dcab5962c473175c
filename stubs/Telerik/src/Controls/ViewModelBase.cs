// Stand-in for Telerik UI for WPF: ViewModelBase, the base of Telerik's view models
// (property change notification by name).
using System.ComponentModel;

namespace Telerik.Windows.Controls
{
    /// <summary>A view model that raises PropertyChanged for a property name.</summary>
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
