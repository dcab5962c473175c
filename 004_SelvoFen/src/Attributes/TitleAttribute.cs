using System;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Attributes
{
    /// <summary>
    /// Column title of a property: either a resource key (translated by the grid) or a literal
    /// text used as is.
    /// </summary>
    [AttributeUsage(validOn: AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class TitleAttribute : Attribute
    {
        public ResourceKeys? Value { get; private set; }

        public string Content { get; private set; }

        public TitleAttribute(ResourceKeys value)
        {
            Value = value;
        }

        public TitleAttribute(string content)
        {
            Content = content;
        }
    }
}
