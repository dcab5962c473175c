// Stand-in for Microsoft.Office.Interop.Outlook: the Outlook application. It creates mail items
// in memory; there is no Outlook behind it and nothing is sent.
using System;

namespace Microsoft.Office.Interop.Outlook
{
    public class Application
    {
        public object CreateItem(OlItemType ItemType)
        {
            switch (ItemType)
            {
                case OlItemType.olMailItem:
                    return new MailItem();
                default:
                    throw new NotSupportedException("The Outlook stand-in creates mail items only.");
            }
        }
    }
}
