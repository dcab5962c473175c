using System.Collections.Generic;

namespace SelvoFen.Entities_Lists
{
    /// <summary>
    /// An account criterion (Compte_Critere, e.g. "PAYMASTER", "CUSTOMER ID") with its values.
    /// </summary>
    public class Criteria_With_ListValue
    {
        public string Compte_Critere { get; set; }
        public List<Criteria_ListValue> Values { get; set; } = new List<Criteria_ListValue>();
    }

    /// <summary>
    /// One value of an account criterion.
    /// </summary>
    public class Criteria_ListValue
    {
        public string Value { get; set; }
    }
}
