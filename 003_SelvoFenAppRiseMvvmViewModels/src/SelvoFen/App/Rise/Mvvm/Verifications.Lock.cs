using ReactiveUI;
using ReactiveUI.Fody.Helpers;

namespace SelvoFen.App.Rise.Mvvm
{
    public static partial class Verifications
    {
        /// <summary>
        /// A field can be held locked (not editable) until a choice it depends on is made; the
        /// view binds IsLocked, and Unlock opens the field again.
        /// </summary>
        public partial class VerificationField<T> : ReactiveObject, IVerificationField
        {
            [Reactive] public bool IsLocked { get; set; }

            public void Unlock()
            {
                IsLocked = false;
            }
        }
    }
}
