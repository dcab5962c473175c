/*
 * Pairs an article code with its EEC nomenclature code, both as text.
 */
namespace SelvoFen.Entities_Views
{
    public class Douane_Nomenclature
    {
        public string Code_Article { get; set; }
        public string Nomenclature_CEE { get; set; }
    }
}
