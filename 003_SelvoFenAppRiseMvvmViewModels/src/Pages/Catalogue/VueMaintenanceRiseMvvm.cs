using System.Windows;
using System.Windows.Controls;

namespace SelvoFen.App.Rise.Mvvm.Module
{
    /// <summary>
    /// View of the 'Maintenance' screen: the page's title, then a button per tile the view model
    /// offers (the tile's title), which runs the tile.
    /// </summary>
    public class VueMaintenanceRiseMvvm : VueRiseMvvm<VueMaintenanceViewModel>
    {
        public VueMaintenanceRiseMvvm()
        {
            WrapPanel tuiles = new WrapPanel { Margin = new Thickness(10) };
            StackPanel panneau = new StackPanel();
            UIElement titre = (UIElement)Content;
            Content = panneau;
            panneau.Children.Add(titre);
            panneau.Children.Add(tuiles);

            DataContextChanged += (s, e) =>
            {
                tuiles.Children.Clear();
                if (ViewModel == null)
                    return;
                foreach (Module module in ViewModel.ModulesMaintenance)
                {
                    tuiles.Children.Add(new Button
                    {
                        Content = module.TitleContent,
                        Margin = new Thickness(5),
                        Padding = new Thickness(10),
                        Command = ViewModel.GoToModuleCommand,
                        CommandParameter = module,
                    });
                }
            };
        }
    }
}
