/*
 * Grid page on BaseCrudPage that acts as the ReactiveUI view for ReclamationPageViewModel. The
 * constructor loads the markup, copies ViewModel into DataContext, prepares genericModuleControl's
 * grid, and finally subscribes DataContextChange to every ViewModel value.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Qualite;
using ReactiveUI;
using System;

namespace SelvoFen.App.Rise.Win.Pages.Qualite
{
    public partial class ReclamationPage : BaseCrudPage, IViewFor<ReclamationPageViewModel>
    {
        public ReclamationPage()
        {
            InitializeComponent();

            this.WhenAnyValue(x => x.ViewModel)
                .BindTo(this, x => x.DataContext);

            // Uses genericModuleControl from the markup, so it must follow InitializeComponent.
            InitializeWithVirtual(genericModuleControl.gridView, null, false);

            this.WhenAnyValue(x => x.ViewModel)
                .Subscribe(x =>
                {
                    DataContextChange(x);
                });
        }

        public ReclamationPageViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get { return ViewModel; }
            set { ViewModel = (ReclamationPageViewModel)value; }
        }
    }
}
