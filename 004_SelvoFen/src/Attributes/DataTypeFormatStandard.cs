namespace SelvoFen.Attributes
{
    /// <summary>
    /// Each member has the name of a System value type and takes its numeric value from its
    /// position, starting at Boolean as zero. The members are in alphabetical order, so inserting a
    /// new one alphabetically shifts the values of every later member. Any stored or serialized
    /// numbers would then point to the wrong type. Only value types plus Guid, DateTime and
    /// TimeSpan are listed; there is no member for String or Object.
    /// </summary>
    public enum DataTypeFormatStandard
    {
        /// <summary>
        /// Enumerates the Boolean values of true and false.
        /// </summary>
        Boolean,
        /// <summary>
        /// Enumerates an 8-bit unsigned integer.
        /// The range of values is 0 through 255.
        /// </summary>
        Byte,
        /// <summary>
        /// Enumerates a Unicode character.
        /// </summary>
        Char,
        /// <summary>
        /// Enumerates an instant in time, typically expressed as a date and time 
        /// of day.
        /// </summary>
        DateTime,
        /// <summary>
        /// Enumerates a 128-bit decimal value.
        /// The range of values is approximately plus or minus 7.9228 x 10**28.
        /// </summary>
        Decimal,
        /// <summary>
        /// Enumerates a double precision floating-point number.
        /// The range of values is approximately plus or minus 5.0 x 10**-324 
        /// through 1.7 x 10**308.
        /// </summary>
        Double,
        /// <summary>
        /// Enumerates a globally unique identifier (GUID).
        /// </summary>
        Guid,
        /// <summary>
        /// Enumerates a 16-bit signed integer.
        /// The range of values is -32,768 through 32,767.
        /// </summary>
        Int16,
        /// <summary>
        /// Enumerates a 32-bit signed integer.
        /// The range of values is -2,147,483,648 through 2,147,483,647.
        /// </summary>
        Int32,
        /// <summary>
        /// Enumerates a 64-bit signed integer.
        /// The range of values is approximately plus or minus 9.2 x 10**18.
        /// </summary>
        Int64,
        /// <summary>
        /// Enumerates an 8-bit signed integer.
        /// The range of values is minus 128 through 127.
        /// </summary>
        SByte,
        /// <summary>
        /// Enumerates a single precision floating-point number.
        /// The range of values is approximately plus or minus 1.5 x 10**-45 
        /// through 3.4 x 10**38. 
        /// </summary>
        Single,
        /// <summary>
        /// Enumerates a time interval.
        /// </summary>
        TimeSpan,
        /// <summary>
        /// Enumerates a 16-bit unsigned integer.
        /// The range of values is 0 through 65,535.
        /// </summary>
        UInt16,
        /// <summary>
        /// Enumerates a 32-bit unsigned integer.
        /// The range of values is 0 through 4,294,967,295.
        /// </summary>
        UInt32,
        /// <summary>
        /// Enumerates a 64-bit unsigned integer.
        /// The range of values is 0 through 18,446,744,073,709,551,615.
        /// </summary>
        UInt64
    }
}
