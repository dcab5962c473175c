// Stand-in for MahApps.Metro: MetroWindow, the window the program's main window derives from.
// The stand-in is a plain WPF window with no Metro chrome.
using System.Windows;

namespace MahApps.Metro.Controls
{
    public class MetroWindow : Window
    {
    }
}
