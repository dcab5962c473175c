namespace SelvoFen.Attributes
{
    /// <summary>
    /// Values follow declaration order from zero, so Left is 0 and Right is 2.
    /// </summary>
    public enum AlignmentFormatValue
    {
        Left, Center, Right
    }
}
