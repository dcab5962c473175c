/*
 * Represents one shell tab: its page view model, a header, and the pinned, selected and
 * button-visibility flags. Each setter raises PropertyChanged only when the value actually
 * differs. Every tab owns its own RoutingState, seeded at construction with the given view model,
 * so its content navigates independently of the shell router. ToString prefers the page title and
 * falls back to the header.
 */
using System;
using ReactiveUI;
using Telerik.Windows.Controls;
using SelvoFen.App.Rise.Mvvm.Module;

namespace SelvoFen.App.Rise.Mvvm.ViewModels
{
    public class TabItemModel : ViewModelBase
    {
        /// <summary>
        /// Writing this public field directly bypasses the ViewModel setter, so no change
        /// notification is raised.
        /// </summary>
        public IRoutableViewModel viewModel;
        private string header;
        private bool isSelected;
        private bool isPinned;

        public RoutingState Router { get; private set; }

        public Module.Module ModuleAppelant { get; private set; }
        /// <summary>
        /// Both button flags default to true; the close flag is then set from the constructor
        /// argument.
        /// </summary>
        private bool isPinButtonVisible = true;

        public TabItemModel(IRoutableViewModel _viewModel, bool isClosable = true, Module.Module moduleAppelant = null)
        {
            ModuleAppelant = moduleAppelant;
            IsCloseButtonVisible = isClosable;
            viewModel = _viewModel;
            Router = new RoutingState();

            // Execute returns a cold observable, so Subscribe is what actually runs the
            // navigation. NavigateAndReset clears the stack and pushes viewModel. Later
            // assignments to ViewModel do not navigate this Router.
            Router.NavigateAndReset.Execute(viewModel).Subscribe();
        }        

        public IRoutableViewModel ViewModel
        {
            get => viewModel;
            set
            {
                // The comparison is by reference, because the type is an interface.
                if (viewModel != value)
                {
                    viewModel = value;
                    OnPropertyChanged(nameof(ViewModel));
                }
            }
        }

        public bool IsSelected
        {
            get { return isSelected; }
            set { if (isSelected != value)
                {
                    isSelected = value;
                    OnPropertyChanged(nameof(IsSelected));
                }
            }
        }

        public bool IsPinned
        {
            get { return isPinned; }
            set
            {
                if (isPinned != value)
                {
                    isPinned = value;
                    OnPropertyChanged(nameof(IsPinned));
                }
            }
        }

        public string Header
        {
            get { return header; }
            set
            {
                if (header != value)
                {
                    header = value;
                    OnPropertyChanged(nameof(Header));
                }
            }
        }

        public bool IsPinButtonVisible
        {
            get { return isPinButtonVisible; }
            set
            {
                if (isPinButtonVisible != value)
                {
                    isPinButtonVisible = value;
                    OnPropertyChanged(nameof(IsPinButtonVisible));
                }
            }
        }

        private bool isCloseButtonVisible = true;
        public bool IsCloseButtonVisible
        {
            get { return isCloseButtonVisible; }
            set
            {
                if (isCloseButtonVisible != value)
                {
                    isCloseButtonVisible = value;
                    OnPropertyChanged(nameof(IsCloseButtonVisible));
                }
            }
        }

        public override string ToString()
        {
            // A page titled "Devis" gives "Devis". A null title or a view model that is not an
            // ObservablePageViewModel gives Header.
            return (ViewModel as ObservablePageViewModel)?.PageTitle ?? Header;
        }
    }
}
