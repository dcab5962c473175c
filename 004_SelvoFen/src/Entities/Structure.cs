namespace SelvoFen.Entities
{
    /// <summary>
    /// Structure of an article (SEC, ROS, PAN, GIR...): an order line's packaging rule depends on
    /// its name.
    /// </summary>
    public class Structure
    {
        public long Identifiant { get; set; }
        public string Nom { get; set; }
    }
}
