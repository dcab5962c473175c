using System;

namespace SelvoFen.Attributes
{
    /// <summary>
    /// Hides the column of a property; [Hide] alone hides it.
    /// </summary>
    [AttributeUsage(validOn: AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class HideAttribute : Attribute
    {
        public bool Hide { get; private set; }

        public HideAttribute(bool hide = true)
        {
            Hide = hide;
        }
    }
}
