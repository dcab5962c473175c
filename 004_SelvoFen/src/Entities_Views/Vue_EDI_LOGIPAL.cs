/*
 * Sixteen positional columns, col1 to col16, all nullable strings, so every value is text and any
 * one may be null. A field's meaning comes only from its position, and a record with more than
 * sixteen values has no property to hold the extra ones.
 */
namespace SelvoFen.Entities_Views
{
    /*
    * vue pour model LOGIPAL
    * sinon il faut modifier le model
    */
    public class Vue_EDI_LOGIPAL
    {
        public string? col1 { get; set; }
        public string? col2 { get; set; }
        public string? col3 { get; set; }
        public string? col4 { get; set; }
        public string? col5 { get; set; }
        public string? col6 { get; set; }
        public string? col7 { get; set; }
        public string? col8 { get; set; }
        public string? col9 { get; set; }
        public string? col10 { get; set; }
        public string? col11 { get; set; }
        public string? col12 { get; set; }
        public string? col13 { get; set; }
        public string? col14 { get; set; }
        public string? col15 { get; set; }
        public string? col16 { get; set; }
    }
}
