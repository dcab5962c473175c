using System;

namespace SelvoFen.CustomAttributes
{
    /// <summary>
    /// How a column of an edit grid is sized.
    /// </summary>
    public enum ColumnUnitType
    {
        Pixel,
    }

    /// <summary>
    /// Input mask of a field.
    /// </summary>
    public enum MaskType
    {
        Numeric,
    }

    /// <summary>
    /// Width of the field's column in an edit grid.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class ColumnDefinitionAttribute : Attribute
    {
        public int Width { get; private set; }
        public ColumnUnitType UnitType { get; private set; }

        public ColumnDefinitionAttribute(int width, ColumnUnitType unitType)
        {
            Width = width;
            UnitType = unitType;
        }
    }

    /// <summary>
    /// Whether the field must be filled in.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class FieldAttribute : Attribute
    {
        public bool Required { get; private set; }

        public FieldAttribute(bool required)
        {
            Required = required;
        }
    }

    /// <summary>
    /// Grid (tab) of the edit form that shows the field; 0 when not given.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class DatagridAttribute : Attribute
    {
        public int Index { get; private set; }

        public DatagridAttribute(int index = 0)
        {
            Index = index;
        }
    }

    /// <summary>
    /// Extra information on a field, one attribute per item: the condition it is checked
    /// against, a member of its values to show (with its rank when there are several), or its
    /// input mask and pattern.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class CustomAttributeAttribute : Attribute
    {
        public int Rank { get; private set; }
        public string Value { get; private set; }
        public MaskType? Mask { get; private set; }

        public CustomAttributeAttribute(string value)
        {
            Value = value;
        }

        public CustomAttributeAttribute(int rank, string value)
        {
            Rank = rank;
            Value = value;
        }

        public CustomAttributeAttribute(MaskType mask, string pattern)
        {
            Mask = mask;
            Value = pattern;
        }
    }
}
