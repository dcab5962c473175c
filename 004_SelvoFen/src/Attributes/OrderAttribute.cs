/*
 * Marks a property with one integer, at most once per property; usage elsewhere decides its
 * meaning.
 */
using System;

namespace SelvoFen.Attributes
{
    [AttributeUsage(validOn: AttributeTargets.Property, AllowMultiple = false)]
    public class OrderAttribute : Attribute
    {
        /// <summary>
        /// Set only through the constructor.
        /// </summary>
        public int Value { get; private set; }

        public OrderAttribute(int value)
        {
            Value = value;
        }
    }
}
