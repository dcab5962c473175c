using System;

namespace SelvoFen.Attributes
{
    /// <summary>
    /// Text alignment of the column of a property.
    /// </summary>
    [AttributeUsage(validOn: AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class AlignmentFormatAttribute : Attribute
    {
        public AlignmentFormatValue Value { get; private set; }

        public AlignmentFormatAttribute(AlignmentFormatValue value)
        {
            Value = value;
        }
    }
}
