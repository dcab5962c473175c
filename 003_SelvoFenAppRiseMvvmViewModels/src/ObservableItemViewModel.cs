/*
 * Adds no members of its own: an ObservableViewModel subclass whose constructor only calls the
 * base one.
 */
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System.Reactive;
using SelvoFen.App.Services;
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.Strings.Enums;

namespace SelvoFen.App.Rise.Mvvm.ViewModels
{
	public class ObservableItemViewModel : ObservableViewModel
	{
		public ObservableItemViewModel() : base()
		{
		}
	}
}
