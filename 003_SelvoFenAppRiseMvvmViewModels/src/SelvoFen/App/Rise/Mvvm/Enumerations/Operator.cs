namespace SelvoFen.App.Rise.Mvvm.Enumerations
{
    /// <summary>
    /// How a search pattern of a list page is joined to the others. No page names one yet: the
    /// patterns are applied one after the other (SearchPatternsExtensions).
    /// </summary>
    public enum Operator
    {
    }
}
