// Stand-in for Microsoft.Office.Interop.Outlook: the window of an item; Activate only marks it
// as the active one.
namespace Microsoft.Office.Interop.Outlook
{
    public class Inspector
    {
        public bool IsActive { get; private set; }

        public void Activate()
        {
            IsActive = true;
        }
    }
}
