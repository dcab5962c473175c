using System;

using ReactiveUI;
using ReactiveUI.Fody.Helpers;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Dashboards
{
	public partial class DirectionDashboardPageViewModel : ObservablePageViewModel
	{
		/// <summary>
		/// Each figure below is a plain stored Double with no computation, and nothing in this
		/// class derives one property from another. Setting a month never changes the matching
		/// TOTAL property, so whoever loads the data must set the total too.
		/// </summary>
		[Reactive]
		public Double CA_DEPOT_NOVEMBRE_1
		{
			get
			{
				return this.acuj;
			}
			set
			{
				// RaiseAndSetIfChanged writes the field and raises change notifications only when
				// the new value differs from the old one under the default Double equality.
				// Setting 1250.0 twice therefore notifies the screen once. Because NaN equals NaN
				// under that comparison, assigning NaN again raises nothing either.
				this.RaiseAndSetIfChanged(ref this.acuj, value);
			}
		}

		[Reactive]
		public Double CA_DEPOT_DECEMBRE_1
		{
			get
			{
				return this.acuk;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acuk, value);
			}
		}

		/// <summary>
		/// This yearly total for depot sales has its own field, separate from the monthly fields.
		/// It equals the sum of the twelve months only if the caller sets it that way.
		/// </summary>
		[Reactive]
		public Double CA_DEPOT_TOTAL_1
		{
			get
			{
				return this.acul;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acul, value);
			}
		}

		/// <summary>
		/// From here each figure has a plain-named property and a copy with the suffix _1. The
		/// suffix separates the two years held for each figure, and each copy has its own backing
		/// field. Writing one copy never touches the other.
		/// </summary>
		[Reactive]
		public Double CA_ACHATS_JANVIER
		{
			get
			{
				return this.acum;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acum, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_FEVRIER
		{
			get
			{
				return this.acun;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acun, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_MARS
		{
			get
			{
				return this.acuo;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acuo, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_AVRIL
		{
			get
			{
				return this.acup;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acup, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_MAI
		{
			get
			{
				return this.acuq;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acuq, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_JUIN
		{
			get
			{
				return this.acur;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acur, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_JUILLET
		{
			get
			{
				return this.acus;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acus, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_AOUT
		{
			get
			{
				return this.acut;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acut, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_SEPTEMBRE
		{
			get
			{
				return this.acuu;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acuu, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_OCTOBRE
		{
			get
			{
				return this.acuv;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acuv, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_NOVEMBRE
		{
			get
			{
				return this.acuw;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acuw, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DECEMBRE
		{
			get
			{
				return this.acux;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acux, value);
			}
		}

		/// <summary>
		/// This holds the total-purchases figure for the year as given, not as a sum of the monthly
		/// getters. For example, if twelve months of 100 are set and this is left alone, it stays
		/// at its default of 0.
		/// </summary>
		[Reactive]
		public Double CA_ACHATS_TOTAL
		{
			get
			{
				return this.acuy;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acuy, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_JANVIER_1
		{
			get
			{
				return this.acuz;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acuz, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_FEVRIER_1
		{
			get
			{
				return this.acva;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acva, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_MARS_1
		{
			get
			{
				return this.acvb;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acvb, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_AVRIL_1
		{
			get
			{
				return this.acvc;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acvc, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_MAI_1
		{
			get
			{
				return this.acvd;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acvd, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_JUIN_1
		{
			get
			{
				return this.acve;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acve, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_JUILLET_1
		{
			get
			{
				return this.acvf;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acvf, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_AOUT_1
		{
			get
			{
				return this.acvg;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acvg, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_SEPTEMBRE_1
		{
			get
			{
				return this.acvh;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acvh, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_OCTOBRE_1
		{
			get
			{
				return this.acvi;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acvi, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_NOVEMBRE_1
		{
			get
			{
				return this.acvj;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acvj, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DECEMBRE_1
		{
			get
			{
				return this.acvk;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acvk, value);
			}
		}

		/// <summary>
		/// This total has its own field. It does not follow the twelve _1 months above it unless it
		/// is assigned.
		/// </summary>
		[Reactive]
		public Double CA_ACHATS_TOTAL_1
		{
			get
			{
				return this.acvl;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acvl, value);
			}
		}

		/// <summary>
		/// Direct purchases form a separate series from total purchases. Assigning one never
		/// updates the other, even where the figures are meant to add up.
		/// </summary>
		[Reactive]
		public Double CA_ACHATS_DIRECT_JANVIER
		{
			get
			{
				return this.acvm;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acvm, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DIRECT_FEVRIER
		{
			get
			{
				return this.acvn;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acvn, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DIRECT_MARS
		{
			get
			{
				return this.acvo;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acvo, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DIRECT_AVRIL
		{
			get
			{
				return this.acvp;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acvp, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DIRECT_MAI
		{
			get
			{
				return this.acvq;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acvq, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DIRECT_JUIN
		{
			get
			{
				return this.acvr;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acvr, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DIRECT_JUILLET
		{
			get
			{
				return this.acvs;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acvs, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DIRECT_AOUT
		{
			get
			{
				return this.acvt;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acvt, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DIRECT_SEPTEMBRE
		{
			get
			{
				return this.acvu;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acvu, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DIRECT_OCTOBRE
		{
			get
			{
				return this.acvv;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acvv, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DIRECT_NOVEMBRE
		{
			get
			{
				return this.acvw;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acvw, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DIRECT_DECEMBRE
		{
			get
			{
				return this.acvx;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acvx, value);
			}
		}

		/// <summary>
		/// This total is stored like the other totals, so it is set on its own and not summed from
		/// the months.
		/// </summary>
		[Reactive]
		public Double CA_ACHATS_DIRECT_TOTAL
		{
			get
			{
				return this.acvy;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acvy, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DIRECT_JANVIER_1
		{
			get
			{
				return this.acvz;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acvz, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DIRECT_FEVRIER_1
		{
			get
			{
				return this.acwa;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acwa, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DIRECT_MARS_1
		{
			get
			{
				return this.acwb;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acwb, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DIRECT_AVRIL_1
		{
			get
			{
				return this.acwc;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acwc, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DIRECT_MAI_1
		{
			get
			{
				return this.acwd;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acwd, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DIRECT_JUIN_1
		{
			get
			{
				return this.acwe;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acwe, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DIRECT_JUILLET_1
		{
			get
			{
				return this.acwf;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acwf, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DIRECT_AOUT_1
		{
			get
			{
				return this.acwg;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acwg, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DIRECT_SEPTEMBRE_1
		{
			get
			{
				return this.acwh;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acwh, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DIRECT_OCTOBRE_1
		{
			get
			{
				return this.acwi;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acwi, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DIRECT_NOVEMBRE_1
		{
			get
			{
				return this.acwj;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acwj, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DIRECT_DECEMBRE_1
		{
			get
			{
				return this.acwk;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acwk, value);
			}
		}

		/// <summary>
		/// This total is set on its own and never recomputed from the direct-purchase months of the
		/// same year.
		/// </summary>
		[Reactive]
		public Double CA_ACHATS_DIRECT_TOTAL_1
		{
			get
			{
				return this.acwl;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acwl, value);
			}
		}

		/// <summary>
		/// Depot purchases continue the same pattern. Each property passes its own backing field by
		/// ref, so that field must be different from every other property's field. If two
		/// properties shared a field, setting one would silently change the other and raise a
		/// notification under the wrong name.
		/// </summary>
		[Reactive]
		public Double CA_ACHATS_DEPOT_JANVIER
		{
			get
			{
				// The getter returns the stored field and has no side effects. Reading it in
				// bindings never triggers a notification.
				return this.acwm;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acwm, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DEPOT_FEVRIER
		{
			get
			{
				return this.acwn;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acwn, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DEPOT_MARS
		{
			get
			{
				return this.acwo;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acwo, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DEPOT_AVRIL
		{
			get
			{
				return this.acwp;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acwp, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DEPOT_MAI
		{
			get
			{
				return this.acwq;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acwq, value);
			}
		}

		[Reactive]
		public Double CA_ACHATS_DEPOT_JUIN
		{
			get
			{
				return this.acwr;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref this.acwr, value);
			}
		}


	}
}
