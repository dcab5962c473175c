// Stand-in for Microsoft.Office.Interop.Outlook: a mail item (_MailItem) with its recipients,
// subject, HTML body and attachments. Display only marks it as shown; nothing is sent.
namespace Microsoft.Office.Interop.Outlook
{
    public interface _MailItem
    {
        string To { get; set; }

        string CC { get; set; }

        string Subject { get; set; }

        string HTMLBody { get; set; }

        Attachments Attachments { get; }

        Inspector GetInspector { get; }

        void Display(object Modal);
    }

    public class MailItem : _MailItem
    {
        private Inspector inspector;

        public string To { get; set; }

        public string CC { get; set; }

        public string Subject { get; set; }

        public string HTMLBody { get; set; } = string.Empty;

        public Attachments Attachments { get; } = new Attachments();

        public Inspector GetInspector => inspector ?? (inspector = new Inspector());

        public bool IsDisplayed { get; private set; }

        public void Display(object Modal)
        {
            IsDisplayed = true;
        }
    }
}
