/*
 * Lists the aggregate kinds a footer can use, numbered from zero in declaration order.
 */
namespace SelvoFen.Attributes
{
    public enum FooterType
    {
        Sum, Count, Average, Average10pourcent, Minimum, Maximum
    }
}
