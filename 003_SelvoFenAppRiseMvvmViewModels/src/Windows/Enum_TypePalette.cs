namespace SelvoFen.Entities.Constants
{
    /// <summary>
    /// Pallet types that the preparation checks name, by the identifier of their Type_Palette
    /// row (order lines carry that identifier in Type_Palette).
    /// </summary>
    public enum Enum_TypePalette
    {
        EUROPE = 1,
        LOGIPAL = 2,
        PERDUE = 3,
        PERDUE_80_120 = 4,
        PERDUE_1M2 = 5,
        PERDUE_2M4 = 6,
        PERDUE_4M8 = 7,
        IMMERGE = 8,
        PALLECON = 9,
    }
}
