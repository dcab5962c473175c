namespace SelvoFen.App.Rise.Frontend.Tools
{
    /// <summary>
    /// A grid row that chooses its own background: GenericModuleControl paints a cell with the
    /// colour named by the row's Background_Color (a brush name such as "Peru" or a "#RRGGBB"
    /// value), read by reflection on the row's type.
    /// </summary>
    public interface BackgroundColorOption
    {
        string Background_Color { get; }
    }
}
