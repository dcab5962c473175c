/*
 * Starts Outlook through its COM interop and builds a new mail with the given recipients and
 * subject. It prepends the message to the HTML body, attaches any listed files and shows the mail
 * without blocking.
 */
using System.Collections.Generic;
using Microsoft.Office.Interop.Outlook;

namespace SelvoFen.App.Rise.Mvvm.Helpers
{
    public static class OutlookManipulatorAction
    {
        public static void OpenNewMail(string adress_to, string adresse_cc, string subject,
            List<string> attachmentsPaths = null, string message = null)
        {

            var outlookObj = new Application();
            var oMailItem = (_MailItem)outlookObj.CreateItem(OlItemType.olMailItem);

            oMailItem.To = adress_to;
            oMailItem.CC = adresse_cc;
            oMailItem.Subject = subject;
            oMailItem.GetInspector.Activate();
            // A null message concatenates as empty, leaving only the font wrapper in front of the
            // existing body.
            oMailItem.HTMLBody = "<font style=\\\"font-size:11px\\\"> " + message + "</font>" + oMailItem.HTMLBody;

            attachmentsPaths?.ForEach(x => { oMailItem.Attachments.Add(x); });

            oMailItem.Display(false);
        }
    }
}
