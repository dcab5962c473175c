using System;

namespace SelvoFen.Attributes
{
    /// <summary>
    /// Width of the grid column of a property (the grid gives 200 to a column without it).
    /// </summary>
    [AttributeUsage(validOn: AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class WidthAttribute : Attribute
    {
        public double Width { get; private set; }

        public WidthAttribute(double width)
        {
            Width = width;
        }
    }
}
