using System;
using System.Collections.Generic;
using System.Linq;

namespace SelvoFen.Attributes
{
    /// <summary>
    /// Totals shown under the column of a property, in the order given.
    /// </summary>
    [AttributeUsage(validOn: AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class FooterAttribute : Attribute
    {
        public List<FooterType> FooterTypes { get; private set; }

        public FooterAttribute(params FooterType[] footerTypes)
        {
            FooterTypes = (footerTypes ?? new FooterType[0]).ToList();
        }
    }
}
