/*
 * Holds Double figures for a dashboard page view model, keyed by French month name. The groups are
 * CA_DEPOT_NOVEMBRE_1, CA_DEPOT_DECEMBRE_1 and CA_DEPOT_TOTAL_1; a CA_ACHATS series from JANVIER
 * to DECEMBRE plus TOTAL; a CA_ACHATS_DIRECT series shaped the same way; _1-suffixed copies of
 * both series; and a CA_ACHATS_DEPOT series from JANVIER to JUIN. Each property reads its own
 * backing field and writes through ReactiveUI's RaiseAndSetIfChanged, so bound views hear of a
 * change only when the value actually differs. No property reads or writes another, so every month
 * and total has to be set separately.
 */
using System;

using ReactiveUI;
using ReactiveUI.Fody.Helpers;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Dashboards
{
	public partial class DirectionDashboardPageViewModel : ObservablePageViewModel
	{
		/// <summary>
		/// Change notification here comes from the explicit RaiseAndSetIfChanged call in the
		/// setter, which takes the backing field by ref so it can compare the old value and
		/// overwrite it in one step.
		/// </summary>
		[Reactive]
		public Double CA_DEPOT_NOVEMBRE_1
		{
			get
			{
				// Returns the stored field as is. A Double field starts at 0.0, so a view bound
				// before any assignment shows zero rather than an empty value.
				return this._CA_DEPOT_NOVEMBRE_1;
			}
			set
			{
				// RaiseAndSetIfChanged compares with the default equality comparer. On a match it
				// returns without writing or raising anything. For example, if 0.0 is stored and
				// -0.0 is assigned, the two compare equal, so the field keeps 0.0 and no
				// PropertyChanged fires.
				this.RaiseAndSetIfChanged(ref this._CA_DEPOT_NOVEMBRE_1, value);
			}
		}

		[Reactive]
		public Double CA_DEPOT_DECEMBRE_1
		{
			get
			{
				return this._CA_DEPOT_DECEMBRE_1;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_DEPOT_DECEMBRE_1, value);
			}
		}

		/// <summary>
		/// This total is a plain stored value. Assigning CA_DEPOT_NOVEMBRE_1 or CA_DEPOT_DECEMBRE_1
		/// never updates it through this code.
		/// </summary>
		[Reactive]
		public Double CA_DEPOT_TOTAL_1
		{
			get
			{
				return this._CA_DEPOT_TOTAL_1;
			}
			set
			{
				// Assigning the value already held, say 5.0 over 5.0, raises neither
				// PropertyChanging nor PropertyChanged, so subscribers see one event per real
				// change.
				this.RaiseAndSetIfChanged(ref this._CA_DEPOT_TOTAL_1, value);
			}
		}

		/// <summary>
		/// The CA_ACHATS series starts here: one property per month from JANVIER to DECEMBRE, then
		/// CA_ACHATS_TOTAL, each with its own backing field.
		/// </summary>
		[Reactive]
		public Double CA_ACHATS_JANVIER
		{
			get
			{
				return this._CA_ACHATS_JANVIER;
			}
			set
			{
				// Double.Equals treats NaN as equal to NaN. So assigning NaN twice in a row raises
				// a notification only the first time, even though NaN == NaN is false.
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_JANVIER, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_FEVRIER
		{
			get
			{
				return this._CA_ACHATS_FEVRIER;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_FEVRIER, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_MARS
		{
			get
			{
				return this._CA_ACHATS_MARS;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_MARS, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_AVRIL
		{
			get
			{
				return this._CA_ACHATS_AVRIL;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_AVRIL, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_MAI
		{
			get
			{
				return this._CA_ACHATS_MAI;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_MAI, value);
			}
		}

		/// <summary>
		/// JUIN, like the other months, has no range check: negative, infinite or NaN values are
		/// stored and passed to bindings unchanged.
		/// </summary>
		[Reactive]
		public Double CA_ACHATS_JUIN
		{
			get
			{
				return this._CA_ACHATS_JUIN;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_JUIN, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_JUILLET
		{
			get
			{
				return this._CA_ACHATS_JUILLET;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_JUILLET, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_AOUT
		{
			get
			{
				return this._CA_ACHATS_AOUT;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_AOUT, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_SEPTEMBRE
		{
			get
			{
				return this._CA_ACHATS_SEPTEMBRE;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_SEPTEMBRE, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_OCTOBRE
		{
			get
			{
				return this._CA_ACHATS_OCTOBRE;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_OCTOBRE, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_NOVEMBRE
		{
			get
			{
				return this._CA_ACHATS_NOVEMBRE;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_NOVEMBRE, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DECEMBRE
		{
			get
			{
				return this._CA_ACHATS_DECEMBRE;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_DECEMBRE, value);
			}
		}

		/// <summary>
		/// CA_ACHATS_TOTAL is not derived from the month properties above. If CA_ACHATS_JANVIER is
		/// set to 10 and CA_ACHATS_FEVRIER to 20, this property still returns whatever was last
		/// assigned to it, or 0.0 if nothing was.
		/// </summary>
		[Reactive]
		public Double CA_ACHATS_TOTAL
		{
			get
			{
				return this._CA_ACHATS_TOTAL;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_TOTAL, value);
			}
		}

		/// <summary>
		/// The _1 series repeats the CA_ACHATS layout with separate fields. Writing
		/// CA_ACHATS_JANVIER leaves CA_ACHATS_JANVIER_1 unchanged, and the reverse also holds.
		/// </summary>
		[Reactive]
		public Double CA_ACHATS_JANVIER_1
		{
			get
			{
				return this._CA_ACHATS_JANVIER_1;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_JANVIER_1, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_FEVRIER_1
		{
			get
			{
				return this._CA_ACHATS_FEVRIER_1;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_FEVRIER_1, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_MARS_1
		{
			get
			{
				return this._CA_ACHATS_MARS_1;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_MARS_1, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_AVRIL_1
		{
			get
			{
				return this._CA_ACHATS_AVRIL_1;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_AVRIL_1, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_MAI_1
		{
			get
			{
				return this._CA_ACHATS_MAI_1;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_MAI_1, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_JUIN_1
		{
			get
			{
				return this._CA_ACHATS_JUIN_1;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_JUIN_1, value);
			}
		}

		/// <summary>
		/// The property name passed to the change event is supplied by the compiler through
		/// CallerMemberName, so it is CA_ACHATS_JUILLET_1 exactly. Renaming this property changes
		/// the name that bindings and WhenAnyValue subscriptions must use.
		/// </summary>
		[Reactive]
		public Double CA_ACHATS_JUILLET_1
		{
			get
			{
				return this._CA_ACHATS_JUILLET_1;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_JUILLET_1, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_AOUT_1
		{
			get
			{
				return this._CA_ACHATS_AOUT_1;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_AOUT_1, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_SEPTEMBRE_1
		{
			get
			{
				return this._CA_ACHATS_SEPTEMBRE_1;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_SEPTEMBRE_1, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_OCTOBRE_1
		{
			get
			{
				return this._CA_ACHATS_OCTOBRE_1;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_OCTOBRE_1, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_NOVEMBRE_1
		{
			get
			{
				return this._CA_ACHATS_NOVEMBRE_1;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_NOVEMBRE_1, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DECEMBRE_1
		{
			get
			{
				return this._CA_ACHATS_DECEMBRE_1;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_DECEMBRE_1, value);
			}
		}

		/// <summary>
		/// CA_ACHATS_TOTAL_1 is stored independently of the _1 months and of CA_ACHATS_TOTAL. A
		/// view showing both totals can display different numbers if only one is assigned.
		/// </summary>
		[Reactive]
		public Double CA_ACHATS_TOTAL_1
		{
			get
			{
				return this._CA_ACHATS_TOTAL_1;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_TOTAL_1, value);
			}
		}

		/// <summary>
		/// The CA_ACHATS_DIRECT series begins here with the same twelve-months-plus-total shape.
		/// None of its setters touch the CA_ACHATS properties.
		/// </summary>
		[Reactive]
		public Double CA_ACHATS_DIRECT_JANVIER
		{
			get
			{
				return this._CA_ACHATS_DIRECT_JANVIER;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_DIRECT_JANVIER, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DIRECT_FEVRIER
		{
			get
			{
				return this._CA_ACHATS_DIRECT_FEVRIER;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_DIRECT_FEVRIER, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DIRECT_MARS
		{
			get
			{
				return this._CA_ACHATS_DIRECT_MARS;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_DIRECT_MARS, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DIRECT_AVRIL
		{
			get
			{
				return this._CA_ACHATS_DIRECT_AVRIL;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_DIRECT_AVRIL, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DIRECT_MAI
		{
			get
			{
				return this._CA_ACHATS_DIRECT_MAI;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_DIRECT_MAI, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DIRECT_JUIN
		{
			get
			{
				return this._CA_ACHATS_DIRECT_JUIN;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_DIRECT_JUIN, value);
			}
		}

		/// <summary>
		/// Setting several months one after another raises one notification per changed property. A
		/// view bound to many of them is updated once per assignment, not once per batch.
		/// </summary>
		[Reactive]
		public Double CA_ACHATS_DIRECT_JUILLET
		{
			get
			{
				return this._CA_ACHATS_DIRECT_JUILLET;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_DIRECT_JUILLET, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DIRECT_AOUT
		{
			get
			{
				return this._CA_ACHATS_DIRECT_AOUT;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_DIRECT_AOUT, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DIRECT_SEPTEMBRE
		{
			get
			{
				return this._CA_ACHATS_DIRECT_SEPTEMBRE;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_DIRECT_SEPTEMBRE, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DIRECT_OCTOBRE
		{
			get
			{
				return this._CA_ACHATS_DIRECT_OCTOBRE;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_DIRECT_OCTOBRE, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DIRECT_NOVEMBRE
		{
			get
			{
				return this._CA_ACHATS_DIRECT_NOVEMBRE;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_DIRECT_NOVEMBRE, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DIRECT_DECEMBRE
		{
			get
			{
				return this._CA_ACHATS_DIRECT_DECEMBRE;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_DIRECT_DECEMBRE, value);
			}
		}

		/// <summary>
		/// CA_ACHATS_DIRECT_TOTAL is again a stored value, not a sum of the twelve CA_ACHATS_DIRECT
		/// month properties.
		/// </summary>
		[Reactive]
		public Double CA_ACHATS_DIRECT_TOTAL
		{
			get
			{
				return this._CA_ACHATS_DIRECT_TOTAL;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_DIRECT_TOTAL, value);
			}
		}

		/// <summary>
		/// The CA_ACHATS_DIRECT _1 series has the same layout and independence as the unsuffixed
		/// one. Writing CA_ACHATS_DIRECT_JANVIER does not affect CA_ACHATS_DIRECT_JANVIER_1.
		/// </summary>
		[Reactive]
		public Double CA_ACHATS_DIRECT_JANVIER_1
		{
			get
			{
				return this._CA_ACHATS_DIRECT_JANVIER_1;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_DIRECT_JANVIER_1, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DIRECT_FEVRIER_1
		{
			get
			{
				return this._CA_ACHATS_DIRECT_FEVRIER_1;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_DIRECT_FEVRIER_1, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DIRECT_MARS_1
		{
			get
			{
				return this._CA_ACHATS_DIRECT_MARS_1;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_DIRECT_MARS_1, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DIRECT_AVRIL_1
		{
			get
			{
				return this._CA_ACHATS_DIRECT_AVRIL_1;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_DIRECT_AVRIL_1, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DIRECT_MAI_1
		{
			get
			{
				return this._CA_ACHATS_DIRECT_MAI_1;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_DIRECT_MAI_1, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DIRECT_JUIN_1
		{
			get
			{
				return this._CA_ACHATS_DIRECT_JUIN_1;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_DIRECT_JUIN_1, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DIRECT_JUILLET_1
		{
			get
			{
				return this._CA_ACHATS_DIRECT_JUILLET_1;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_DIRECT_JUILLET_1, value);
			}
		}

		/// <summary>
		/// Only this property's own field is passed by ref, so an exception raised by a subscriber
		/// during notification cannot alter any other figure in the class.
		/// </summary>
		[Reactive]
		public Double CA_ACHATS_DIRECT_AOUT_1
		{
			get
			{
				return this._CA_ACHATS_DIRECT_AOUT_1;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_DIRECT_AOUT_1, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DIRECT_SEPTEMBRE_1
		{
			get
			{
				return this._CA_ACHATS_DIRECT_SEPTEMBRE_1;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_DIRECT_SEPTEMBRE_1, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DIRECT_OCTOBRE_1
		{
			get
			{
				return this._CA_ACHATS_DIRECT_OCTOBRE_1;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_DIRECT_OCTOBRE_1, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DIRECT_NOVEMBRE_1
		{
			get
			{
				return this._CA_ACHATS_DIRECT_NOVEMBRE_1;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_DIRECT_NOVEMBRE_1, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DIRECT_DECEMBRE_1
		{
			get
			{
				return this._CA_ACHATS_DIRECT_DECEMBRE_1;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_DIRECT_DECEMBRE_1, value);
			}
		}

		/// <summary>
		/// CA_ACHATS_DIRECT_TOTAL_1 is kept apart from CA_ACHATS_DIRECT_TOTAL and from the _1
		/// months. Each total is assigned on its own.
		/// </summary>
		[Reactive]
		public Double CA_ACHATS_DIRECT_TOTAL_1
		{
			get
			{
				return this._CA_ACHATS_DIRECT_TOTAL_1;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_DIRECT_TOTAL_1, value);
			}
		}

		/// <summary>
		/// The CA_ACHATS_DEPOT series runs from CA_ACHATS_DEPOT_JANVIER to CA_ACHATS_DEPOT_JUIN
		/// here, each with its own backing field and the same compare-then-notify setter.
		/// </summary>
		[Reactive]
		public Double CA_ACHATS_DEPOT_JANVIER
		{
			get
			{
				return this._CA_ACHATS_DEPOT_JANVIER;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_DEPOT_JANVIER, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DEPOT_FEVRIER
		{
			get
			{
				return this._CA_ACHATS_DEPOT_FEVRIER;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_DEPOT_FEVRIER, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DEPOT_MARS
		{
			get
			{
				return this._CA_ACHATS_DEPOT_MARS;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_DEPOT_MARS, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DEPOT_AVRIL
		{
			get
			{
				return this._CA_ACHATS_DEPOT_AVRIL;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_DEPOT_AVRIL, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DEPOT_MAI
		{
			get
			{
				return this._CA_ACHATS_DEPOT_MAI;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_DEPOT_MAI, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DEPOT_JUIN
		{
			get
			{
				return this._CA_ACHATS_DEPOT_JUIN;
			}
			set
			{
				// As with every setter in this class, a value equal to the stored one is ignored.
				// Any other value is written first, and the change is raised afterwards under the
				// name CA_ACHATS_DEPOT_JUIN.
				this.RaiseAndSetIfChanged(ref this._CA_ACHATS_DEPOT_JUIN, value);
			}
		}


	}
}
