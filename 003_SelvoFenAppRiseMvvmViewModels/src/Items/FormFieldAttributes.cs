using System;

namespace SelvoFen.Attributes
{
    /// <summary>
    /// Unit of the width given by ColumnDefinition.
    /// </summary>
    public enum ColumnUnitType
    {
        Pixel,
    }

    /// <summary>
    /// Kind of input mask of a field's CustomAttribute (the mask text follows it).
    /// </summary>
    public enum MaskType
    {
        Numeric,
    }

    /// <summary>
    /// Width of the form column that shows the property, with its unit.
    /// </summary>
    [AttributeUsage(validOn: AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class ColumnDefinitionAttribute : Attribute
    {
        public int Width { get; private set; }

        public ColumnDefinitionAttribute(int width, ColumnUnitType unitType)
        {
            Width = width;
            UnitType = unitType;
        }

        public ColumnUnitType UnitType { get; private set; }
    }

    /// <summary>
    /// Whether the property is a required field of the form.
    /// </summary>
    [AttributeUsage(validOn: AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class FieldAttribute : Attribute
    {
        public bool Required { get; private set; }

        public FieldAttribute(bool required)
        {
            Required = required;
        }
    }

    /// <summary>
    /// The property is shown in a form grid; the number is the grid (tab) it belongs to, 0 when
    /// none is given.
    /// </summary>
    [AttributeUsage(validOn: AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class DatagridAttribute : Attribute
    {
        public int Index { get; private set; }

        public DatagridAttribute() : this(0)
        {
        }

        public DatagridAttribute(int index)
        {
            Index = index;
        }
    }

    /// <summary>
    /// Free information on a field: a rule written as text ("x != null or ..."), the member of
    /// the listed item to show (nameof(...)), in order when several are given, or an input mask.
    /// </summary>
    [AttributeUsage(validOn: AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true)]
    public class CustomAttribute : Attribute
    {
        public string Value { get; private set; }

        public int Order { get; private set; }

        public MaskType? Mask { get; private set; }

        public CustomAttribute(string value)
        {
            Value = value;
        }

        public CustomAttribute(int order, string value) : this(value)
        {
            Order = order;
        }

        public CustomAttribute(MaskType mask, string value) : this(value)
        {
            Mask = mask;
        }
    }
}

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base
{
    /// <summary>
    /// The property is edited in a grid whose rows use an editable item template; the number is
    /// the template's index.
    /// </summary>
    [AttributeUsage(validOn: AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class DatagridItemEditableDataTemplateAttribute : Attribute
    {
        public int Index { get; private set; }

        public DatagridItemEditableDataTemplateAttribute(int index)
        {
            Index = index;
        }
    }
}
