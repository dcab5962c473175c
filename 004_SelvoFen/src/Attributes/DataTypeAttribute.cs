using System;

namespace SelvoFen.Attributes
{
    /// <summary>
    /// Type of the values of a property's column, when the grid should not take it from the
    /// property ("typeof(DateTime?)"); 001 PropertyDisplayName hands Format to the column's
    /// DataType.
    /// </summary>
    [AttributeUsage(validOn: AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class DataTypeAttribute : Attribute
    {
        public Type Format { get; private set; }

        public DataTypeAttribute(Type format)
        {
            Format = format;
        }
    }
}
