namespace SelvoFen.Attributes
{
    /// <summary>
    /// Values follow declaration order from zero, so Left is 0 and Right is 2. Gauche, Centre
    /// and Droite are the French names of the same three values.
    /// </summary>
    public enum AlignmentFormatValue
    {
        Left, Center, Right,
        Gauche = Left, Centre = Center, Droite = Right
    }
}
