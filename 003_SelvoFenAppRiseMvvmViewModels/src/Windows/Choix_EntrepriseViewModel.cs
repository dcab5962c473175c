/*
 * Backs a company-picking window fed from a caller-supplied list of tuples rather than from a data
 * store; Result starts false. Every tuple is wrapped and preselected, so the user unticks the
 * companies to leave out.
 */
using System;
using System.ComponentModel;
using System.Reactive.Linq;
using System.Threading.Tasks;
using SelvoFen.App;
using SelvoFen.App.Services;
using Telerik.Windows.Controls;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Splat;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.Extensions;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Windows
{
    public class Choix_EntrepriseViewModel : ObservableViewModel
    {
        [Reactive]
        public bool Result { get; set; }

        [Reactive]
        public BindingList<SelectableObject<Tuple<long, string, string>>> List { get; set; }

        /// <summary>
        /// Lists the companies given (identifier and two labels each), all ticked.
        /// </summary>
        public Choix_EntrepriseViewModel(System.Collections.Generic.List<Tuple<long, string, string>> listEntreprise) : base()
        {
            Result = false;
            List = new BindingList<SelectableObject<Tuple<long, string, string>>>();
            // LoadDatasAsync awaits nothing, so its work is done within the call; Wait then
            // returns once List is filled.
            Task.Run(async () => await LoadDatasAsync(listEntreprise)).Wait();
            EndConstructor();
        }

        public override void Dispose()
        {
            base.Dispose();
        }

        public async Task LoadDatasAsync(System.Collections.Generic.List<Tuple<long, string, string>> listEntreprise = null)
        {
            // A null list leaves List empty. Here ForEach is the List<T> method.
            listEntreprise?.ForEach(x =>
            {
                SelectableObject<Tuple<long, string, string>> item = new SelectableObject<Tuple<long, string, string>>(x);
                // Every item starts ticked, unlike the contact window, where only some do.
                item.Selected = true;
                List.TryToAdd(item);
            });
        }
    }
}
