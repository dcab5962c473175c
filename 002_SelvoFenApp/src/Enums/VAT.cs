using System.ComponentModel;

namespace SelvoFen.App.Enums
{
    /// <summary>
    /// VAT references printed on a document; the description is the printed text.
    /// </summary>
    public enum VAT
    {
        [Description("0")]
        VAT0
    }
}
