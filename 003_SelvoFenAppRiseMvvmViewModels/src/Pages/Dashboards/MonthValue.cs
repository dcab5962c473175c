/*
 * Holds one month's dashboard figures (actual, last year, target and last year to date), each
 * nullable so that a month with no data stays empty rather than zero, together with a month
 * number, a display label and a forecast flag.
 */
namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Dashboards;
public class MonthValue
{
    private double? _actual;
    private double? _lastYear;
    private double? _target;
    private string _month;
    private double? _lastYearADate;

    /// <summary>
    /// Month number, stored apart from the Month label; it defaults to 0, and nothing here checks
    /// its range.
    /// </summary>
    public int Mois;
    public double? Actual
    {
        get => _actual; 
        set => _actual = value;
    }
    public double? LastYear
    {
        get => _lastYear;
        set => _lastYear = value;
    }

    public double? Target
    {
        get => _target;
        set => _target = value;
    }

    public string Month
    {
        get => _month;
        set => _month = value;
    }

    public double? LastYearADate
    {
        get => _lastYearADate;
        set => _lastYearADate = value;
    }
    public bool Previsionnel {  get; set; }

    /// <summary>
    /// Every argument is optional, so new MonthValue() gives month 0, label "N/A", no values and
    /// Previsionnel false.
    /// </summary>
    public MonthValue(int mois = 0, string month = "N/A", double? actualValue = null, double? lastYearValue = null, double? target = null, bool previsonnel = false, double? lastYearADate = null)
    {
        Mois = mois;
        _actual = actualValue;
        _lastYear = lastYearValue;
        _target = target;
        _month = month;
        Previsionnel = previsonnel;
        _lastYearADate = lastYearADate;
    }
}
