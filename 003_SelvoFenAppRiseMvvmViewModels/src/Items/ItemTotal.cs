/*
 * Holds one totals row of order, REP and invoice amounts, with the order-plus-REP sum and a green
 * or red status colour both fixed once in the constructor.
 */
using System;
using System.Windows.Media;
using SelvoFen.Attributes;
using SelvoFen.Constants;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class ItemTotal : ReactiveObject
    {
        [Reactive, Title("Total")]
        public string Text { get; set; }

        [Reactive, Title("Commande"), AlignmentFormat(AlignmentFormatValue.Right), StringFormat(StringFormatStandard.D)]
        public double Commande { get; set; }

        [Reactive, Title("REP"), AlignmentFormat(AlignmentFormatValue.Right),
         StringFormat(StringFormatStandard.D)]
        public double REP { get; set; }

        [Reactive, Title("Cmde + REP"), AlignmentFormat(AlignmentFormatValue.Right),
         StringFormat(StringFormatStandard.D)]
        public double CmdeEtRep { get; set; }

        [Reactive, Title("Facture / Avoir"), AlignmentFormat(AlignmentFormatValue.Right),
         StringFormat(StringFormatStandard.D)]
        public double Facture { get; set; }
        
        [Reactive, Hide(true)]
        public string ColorToSet { get; set; }

        public ItemTotal(string text, double? cmde, double? rep, double? facture, bool? test = null)
        {
            Text = text;
            // A null amount becomes zero, so every later sum and comparison works on plain
            // numbers.
            Commande = cmde.GetValueOrDefault();
            REP = rep.GetValueOrDefault();
            // Computed only here, so later changes to Commande or REP leave this sum unchanged.
            CmdeEtRep = Commande + REP;
            Facture = facture.GetValueOrDefault();
            
            // A caller-supplied test wins. Otherwise both sides are rounded to two decimals, so
            // 10.004 against 10.0 compares 10.00 with 10.00 and counts as a match.
            test ??= Math.Round(CmdeEtRep, 2, MidpointRounding.AwayFromZero) == Math.Round(Facture, 2, MidpointRounding.AwayFromZero);
            // Stores the brush as text rather than as the brush itself.
            ColorToSet = (test.Value ? Brushes.LightGreen : Brushes.LightCoral).ToString();
        }
        
    }
}
