// Stand-in for HtmlRenderer.WPF: HtmlPanel, the control that shows HTML content. The program
// only places it in a window (no member of it is used), so the stand-in is a plain control.
using System.Windows.Controls;

namespace TheArtOfDev.HtmlRenderer.WPF
{
    public class HtmlPanel : Control
    {
    }
}
