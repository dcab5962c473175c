using System;

namespace SelvoFen.Attributes
{
    /// <summary>
    /// Marks a property that Cloner does not copy to the clone.
    /// </summary>
    [AttributeUsage(validOn: AttributeTargets.Property, AllowMultiple = false)]
    public class NotToDuplicateAttribute : Attribute
    {
        public bool Value { get; private set; }

        public NotToDuplicateAttribute(bool value = true)
        {
            Value = value;
        }
    }
}
