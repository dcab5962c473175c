// Stand-in for Microsoft.Office.Interop.Outlook: the kinds of item Application.CreateItem makes
// (only the mail item is used).
namespace Microsoft.Office.Interop.Outlook
{
    public enum OlItemType
    {
        olMailItem = 0,
    }
}
