using System;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base
{
    /// <summary>
    /// Marks a field whose value is edited in a grid through the editable data template of the
    /// given index.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class DatagridItemEditableDataTemplateAttribute : Attribute
    {
        public int Index { get; private set; }

        public DatagridItemEditableDataTemplateAttribute(int index)
        {
            Index = index;
        }
    }
}
