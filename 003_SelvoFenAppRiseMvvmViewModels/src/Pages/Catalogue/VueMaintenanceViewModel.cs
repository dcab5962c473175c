using ReactiveUI;
using SelvoFen.Strings.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;

namespace SelvoFen.App.Rise.Mvvm.Module
{
    /// <summary>
    /// The 'Maintenance' screen of the catalogue of Modules.tt.cs: it offers the tiles of the
    /// maintenance catalogue (Modules.List) the connected user may use, each running its GoTo as a
    /// tile of the menu does.
    /// </summary>
    public class VueMaintenanceViewModel : VuePageViewModel
    {
        public VueMaintenanceViewModel() : base(ResourceKeys.Maintenance)
        {
            // Read once per opening: the catalogue builds new modules at each enumeration, and
            // IsVisible is asked for the user connected when the screen opens.
            ModulesMaintenance = Modules.List.Where(x => x.IsVisible == null || x.IsVisible()).ToList();
        }

        public List<Module> ModulesMaintenance { get; private set; }

        public ReactiveCommand<Module, Unit> GoToModuleCommand { get; private set; }

        protected override void InitializeMoreCommands()
        {
            // Same call as a click on a tile of the menu; a failure is written to the console.
            GoToModuleCommand = ReactiveCommand.CreateFromTask<Module>(module => Modules.ExecuteTaskModuleAsync(module.GoTo, module, this, module.TitleContent));
            AddToWhenAnys(GoToModuleCommand.ThrownExceptions.Subscribe(ex => Console.WriteLine(ex)));
        }
    }
}
