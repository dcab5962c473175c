using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace SelvoFen.Entities.Base
{
    /// <summary>
    /// Change notification for the entities whose setters call NotifyPropertyChanged.
    /// </summary>
    public partial class EntityWithoutCreationInformations : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
