/*
 * Checks whether the Outlook COM class is registered before asking OutlookManipulatorAction to
 * open a new mail with the given recipients, subject, attachments and message.
 */
using SelvoFen.App.Services;
using Microsoft.Office.Interop.Outlook;
using System;
using System.Collections.Generic;
using _outlook = Microsoft.Office.Interop.Outlook;

namespace SelvoFen.App.Rise.Mvvm.Helpers
{
    public static class OutlookManipulator
    {
        public static void OpenNewMailAndTestOutlookInstalled(string adress_to,string adresse_cc, string subject, List<string> attachmentsPaths = null, string message = null)
        {
            try
            {
                if (Type.GetTypeFromProgID("Outlook.Application") != null)
                {
                    OutlookManipulatorAction.OpenNewMail(adress_to, adresse_cc, subject , attachmentsPaths , message);
                }
                else
                {
                    // After this information message, the same OpenNewMail call still runs.
                    MessageBoxService.Current.ShowMessageBoxInformation("Outlook n'est pas installé sur votre poste" , true);
                    OutlookManipulatorAction.OpenNewMail(adress_to, adresse_cc, subject, attachmentsPaths , message);
                }
                }
            catch (System.Exception )
            {

            }
        }
    }
}
