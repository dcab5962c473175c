/*
 * A subclass that adds nothing to its base control in code.
 */
namespace SelvoFen.App.Rise.Win.Controls.Base
{
    public class SelvoFenControl2WithBorder : SelvoFenControl2
    { 
        public SelvoFenControl2WithBorder() 
        {
        }
    }
}
