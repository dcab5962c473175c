// Stand-in for Microsoft.Office.Interop.Outlook: the attachments of a mail item, kept as the
// sources (file paths) they were added from.
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Outlook
{
    public class Attachments
    {
        private readonly List<object> sources = new List<object>();

        public int Count => sources.Count;

        public void Add(object Source)
        {
            sources.Add(Source);
        }
    }
}
