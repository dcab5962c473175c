namespace SelvoFen.App.Rise.Mvvm.Enumerations
{
    /// <summary>
    /// The Telerik themes the program can switch to; the main window applies the one chosen.
    /// </summary>
    public enum ThemeTelerikInstalled
    {
        Crystal,
        Expression_Dark,
        Fluent,
        Green,
        Material,
        Office2013,
        Office2016,
        Office2016Touch,
        Office2019,
        Office_Black,
        Office_Blue,
        Summer,
        Transparent,
        Vista,
        VisualStudio2013,
        VisualStudio2019,
        Windows11,
        Windows7,
        Windows8,
        Windows8Touch
    }
}
